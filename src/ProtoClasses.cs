/*
 * Declares protobuf-net message contracts for game data: definition tables for accessories, boats,
 * characters, crafting, creatures, dialogue, achievements and rewards, plus saved and cached
 * state. Each class holds public fields, and ProtoMember binds each field to a wire field number.
 * Messages nest by holding other contracts as single members, arrays, lists or string-keyed
 * dictionaries, so serializing a top-level container such as AllTransactionProto or CreatureData
 * also writes everything it reaches. The only behaviour is CraftingCombinationData.GetCraftingSet,
 * a lookup over sets that have already been deserialized. On the wire, field numbers identify
 * data, not names, so existing numbers must never be reused or reassigned.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

/// <summary>
/// ProtoContract opts the class into protobuf-net serialization, and only members marked
/// ProtoMember are written, each under its number. A field can be renamed freely. Changing its
/// number makes previously stored data land in the wrong member or be skipped.
/// </summary>
[ProtoContract]
public class AccessoryAsset
{
	[ProtoMember(1)]
	public int category;

	[ProtoMember(2)]
	public string name;

	[ProtoMember(3)]
	public AccessoryAssetDefinition[] assets;
}

[ProtoContract]
public class AccessoryAssetDefinition
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string title_key;

	[ProtoMember(3)]
	public string asset;

	[ProtoMember(4)]
	public int cost;

	[ProtoMember(5)]
	public int currency;

	[ProtoMember(6)]
	public int rig;

	[ProtoMember(7)]
	public float bodyscale;

	[ProtoMember(8)]
	public float yoffset;

	[ProtoMember(9)]
	public float xscale;

	[ProtoMember(10)]
	public int tool_hold_type;

	[ProtoMember(11)]
	public int[] tags;

	[ProtoMember(12)]
	public int level;

	[ProtoMember(13)]
	public int group;

	/// <summary>
	/// These false initializers match the C# default and the value protobuf-net omits when writing,
	/// so an unset flag and a stored false read back identically.
	/// </summary>
	[ProtoMember(14)]
	public bool race_variations = false;

	[ProtoMember(15)]
	public bool gender_variations = false;

	[ProtoMember(16)]
	public bool takeover = false;

	[ProtoMember(17)]
	public int bodyshape;

	[ProtoMember(18)]
	public int hex_version;

	[ProtoMember(19)]
	public int[] power_tags;
}

[ProtoContract]
public class AccessoryDefinition
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int sex;

	[ProtoMember(3)]
	public int age;

	[ProtoMember(4)]
	public int colour;

	[ProtoMember(5)]
	public int probability;

	[ProtoMember(6)]
	public string path_prefix;

	[ProtoMember(7)]
	public int bodysize;
}

[ProtoContract]
public class AccessoryTag
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string title;
}

[ProtoContract]
public class AccessoryVariation
{
	[ProtoMember(1)]
	public int index;

	[ProtoMember(2)]
	public string title_key;

	[ProtoMember(3)]
	public int only_for_sex;

	[ProtoMember(4)]
	public int only_for_age;

	[ProtoMember(5)]
	public int probability;

	[ProtoMember(6)]
	public int category;

	[ProtoMember(7)]
	public AccessoryDefinition[] accessories;
}

[ProtoContract]
public class AchievementCollectedStatus
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int collected_index;
}

[ProtoContract]
public class AchievementData
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int requirement_type;

	[ProtoMember(3)]
	public int[] requirement_data;

	[ProtoMember(4)]
	public string title;

	[ProtoMember(5)]
	public int icon_index;

	[ProtoMember(6)]
	public int icon_type;

	[ProtoMember(7)]
	public string event_key;

	/// <summary>
	/// The list is stored under its own number, separate from the requirement_data array. Nothing
	/// in these classes keeps the two in step.
	/// </summary>
	[ProtoMember(8)]
	public List<int> requirements;

	[ProtoMember(9)]
	public List<AchievementReward> rewards;
}

[ProtoContract]
public class AchievementReward
{
	[ProtoMember(1)]
	public int reward_type;

	[ProtoMember(2)]
	public int[] reward_data;
}

[ProtoContract]
public class AchievementsDataSet
{
	[ProtoMember(1)]
	public List<AchievementData> achievements;
}

[ProtoContract]
public class AddedSubsectionDiffData
{
	[ProtoMember(1)]
	public int refuid;

	[ProtoMember(2)]
	public int assetid;
}

[ProtoContract]
public class AllCourseDefinitions
{
	/// <summary>
	/// protobuf-net runs field initializers before reading and appends decoded items to the
	/// existing list. This initializer therefore yields an empty list, not null, when the data has
	/// no course definitions.
	/// </summary>
	[ProtoMember(1)]
	public List<CourseDefinition> CourseDefinitions = new List<CourseDefinition>();
}

[ProtoContract]
public class AllDialogueData
{
	[ProtoMember(1)]
	public List<ProceduralDialoguePool> DialoguePools = new List<ProceduralDialoguePool>();
}

[ProtoContract]
public class AllMandatesData
{
	/// <summary>
	/// This list has no initializer, so it is null after reading data with no collections, and
	/// callers must check it before iterating.
	/// </summary>
	[ProtoMember(1)]
	public List<MandateCollection> mandate_collections;
}

[ProtoContract]
public class AllPrizeData
{
	[ProtoMember(1)]
	public List<PrizePool> prize_pools;

	[ProtoMember(2)]
	public List<PrizeGroup> prize_groups;
}

[ProtoContract]
public class AllSailingPathData
{
	[ProtoMember(1)]
	public List<SailingPath> sailing_paths;
}

[ProtoContract]
public class AllTransactionProto
{
	/// <summary>
	/// Three independent sub-messages. Any of them is null when absent from the data, so one
	/// message can carry any subset of the three.
	/// </summary>
	[ProtoMember(1)]
	public ServerGameState gameState;

	[ProtoMember(2)]
	public SaveTransactionData saveTransactionData;

	[ProtoMember(3)]
	public GameSaveData gameSaveData;
}

[ProtoContract]
public class AssetBundleData
{
	/// <summary>
	/// protobuf-net writes a dictionary as repeated key/value entries, here a string key paired
	/// with a nested message value.
	/// </summary>
	[ProtoMember(1)]
	public Dictionary<string, PlatformAssetBundleData> platform_asset_bundle_data;
}

[ProtoContract]
public class AssetBundleDataItem
{
	[ProtoMember(1)]
	public string bundle_name;

	[ProtoMember(2)]
	public string char1_hash;

	[ProtoMember(3)]
	public List<string> resource_full_paths;
}

[ProtoContract]
public class BehaviourDefinition
{
	[ProtoMember(1)]
	public int BehaviourType;

	[ProtoMember(2)]
	public List<DialogueCondition> BehaviourConditions;

	[ProtoMember(3)]
	public List<GridItemProperty> BehaviourProperties;
}

[ProtoContract]
public class BehaviourDefinitionList
{
	[ProtoMember(1)]
	public List<BehaviourDefinition> BehaviourDefinitions;

	[ProtoMember(2)]
	public int uid;
}

[ProtoContract]
public class BoatAccessoriesData
{
	[ProtoMember(1)]
	public BoatDefinition[] boat_definitions;

	[ProtoMember(2)]
	public BoatAssetCategoryDefinition[] boat_assets;
}

[ProtoContract]
public class BoatAccessoryDefinition
{
	[ProtoMember(1)]
	public int category;

	[ProtoMember(2)]
	public int[] available;
}

[ProtoContract]
public class BoatAssetCategoryDefinition
{
	[ProtoMember(1)]
	public int category;

	[ProtoMember(2)]
	public string name;

	[ProtoMember(3)]
	public BoatAssetDefinition[] assets;
}

[ProtoContract]
public class BoatAssetDefinition
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string asset;

	[ProtoMember(3)]
	public int[] colours;

	[ProtoMember(4)]
	public string title_key;

	[ProtoMember(5)]
	public int cost;

	[ProtoMember(6)]
	public int boat;

	/// <summary>
	/// An explicit zero is the same value an absent member decodes to, so these initializers do not
	/// change what a read produces.
	/// </summary>
	[ProtoMember(7)]
	public int currency = 0;

	[ProtoMember(8)]
	public int level = 0;
}

[ProtoContract]
public class BoatData
{
	[ProtoMember(1)]
	public int boat_id;

	[ProtoMember(2)]
	public int[] boat_accessories;

	[ProtoMember(3)]
	public float hitpoints;
}

[ProtoContract]
public class BoatDefinition
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string asset;

	[ProtoMember(3)]
	public string title_key;

	[ProtoMember(4)]
	public int cost;

	[ProtoMember(5)]
	public int currency;

	[ProtoMember(6)]
	public int crew_capacity;

	[ProtoMember(7)]
	public int pet_capacity;

	[ProtoMember(8)]
	public int race;

	[ProtoMember(9)]
	public int level;

	[ProtoMember(10)]
	public int crafting_capacity;

	[ProtoMember(11)]
	public int furniture_capacity;

	/// <summary>
	/// Every entry pairs a category number with an int array, both encoded as a nested message. The
	/// array is null when that entry was written without values.
	/// </summary>
	[ProtoMember(12)]
	public BoatAccessoryDefinition[] available_customisation;

	[ProtoMember(13)]
	public string default_boat_map_path;

	[ProtoMember(14)]
	public int max_hitpoints;
}

[ProtoContract]
public class BuildingAvailabilityData
{
	[ProtoMember(1)]
	public int asset_id;

	[ProtoMember(2)]
	public int cost;

	[ProtoMember(3)]
	public List<DialogueCondition> conditions;

	[ProtoMember(4)]
	public List<int> construction_materials;

	[ProtoMember(5)]
	public int construction_time;

	[ProtoMember(6)]
	public bool mission_only;

	[ProtoMember(7)]
	public int source;
}

[ProtoContract]
public class CachedFriendData
{
	[ProtoMember(1)]
	public long user_id;

	[ProtoMember(2)]
	public string facebook_id;

	[ProtoMember(3)]
	public string gamecenter_id;

	[ProtoMember(4)]
	public string image_url;
}

[ProtoContract]
public class CachedFriendDataList
{
	[ProtoMember(1)]
	public List<CachedFriendData> cached_friends;
}

[ProtoContract]
public class CachedPhotoData
{
	/// <summary>
	/// The enum is written as its underlying integer, so each member's meaning depends on its
	/// position. Inserting a member before NeedsDownload would change the stored value of every
	/// member after it and misread existing caches.
	/// </summary>
	public enum Status
	{
		Idle,
		NeedsUpload,
		NeedsDownload
	}

	[ProtoMember(1)]
	public long id;

	/// <summary>
	/// Idle is the enum's zero value, so a record read back without this member, or written while
	/// Idle, comes back as Idle.
	/// </summary>
	[ProtoMember(2)]
	public Status ActiveStatus = Status.Idle;
}

[ProtoContract]
public class CachedPhotoDataSet
{
	[ProtoMember(1)]
	public List<CachedPhotoData> PhotoCacheData = new List<CachedPhotoData>();
}

[ProtoContract]
public class CharacterAccessoryDefinition
{
	[ProtoMember(1)]
	public int variation;

	[ProtoMember(2)]
	public int accessory;
}

[ProtoContract]
public class CharacterData
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string name;

	/// <summary>
	/// The initializer guarantees a non-null skills list after reading, even for a character stored
	/// with no skills. Decoded skills are appended to it.
	/// </summary>
	[ProtoMember(3)]
	public List<CharacterSkill> skills = new List<CharacterSkill>();

	[ProtoMember(4)]
	public CharacterDefinition avatar_definition;

	[ProtoMember(5)]
	public int island;

	[ProtoMember(6)]
	public int uid;

	[ProtoMember(7)]
	public bool captain;

	[ProtoMember(8)]
	public float hitpoints;

	[ProtoMember(9)]
	public int max_hitpoints;

	[ProtoMember(10)]
	public bool temporary;

	[ProtoMember(11)]
	public bool retired;

	[ProtoMember(12)]
	public int expire_timestamp;

	[ProtoMember(13)]
	public int status;

	/// <summary>
	/// Like uid and island, this is a plain int. An absent value reads as 0, so nothing in the
	/// message distinguishes 0 from a missing value.
	/// </summary>
	[ProtoMember(14)]
	public int home_uid;
}

[ProtoContract]
public class CharacterDefinition
{
	[ProtoMember(1)]
	public int race;

	[ProtoMember(2)]
	public int age;

	[ProtoMember(3)]
	public int sex;

	[ProtoMember(4)]
	public int colour;

	[ProtoMember(5)]
	public CharacterAccessoryDefinition[] accessories;

	[ProtoMember(6)]
	public int bodyshape;
}

[ProtoContract]
public class CharacterSkill
{
	[ProtoMember(1)]
	public int type;

	[ProtoMember(2)]
	public int level;

	[ProtoMember(3)]
	public int experience;
}

[ProtoContract]
public class CollectionCount
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int count;
}

[ProtoContract]
public class CombinationSourceData
{
	[ProtoMember(1)]
	public int source;

	[ProtoMember(2)]
	public CraftingSourceGroup[] groups;
}

[ProtoContract]
public class ConditionsPropertyList
{
	[ProtoMember(1)]
	public List<DialogueCondition> DialogueConditions;

	[ProtoMember(2)]
	public int uid;
}

[ProtoContract]
public class CourseDefinition
{
	[ProtoMember(1)]
	public List<CourseDifficulty> Difficulties = new List<CourseDifficulty>();

	[ProtoMember(2)]
	public int CourseType;
}

[ProtoContract]
public class CourseDifficulty
{
	[ProtoMember(1)]
	public int Difficulty;

	[ProtoMember(2)]
	public List<CourseObjectBlock> ObjectBlocks = new List<CourseObjectBlock>();

	/// <summary>
	/// The dictionary starts empty and receives decoded pairs on read. A key missing from the data
	/// is simply absent, so an indexer lookup throws KeyNotFoundException, while TryGetValue does
	/// not.
	/// </summary>
	[ProtoMember(3)]
	public Dictionary<string, float> FloatData = new Dictionary<string, float>();
}

[ProtoContract]
public class CourseObjectBlock
{
	[ProtoMember(1)]
	public List<CourseObjectItem> ObjectItems = new List<CourseObjectItem>();

	[ProtoMember(2)]
	public float Probability;
}

[ProtoContract]
public class CourseObjectItem
{
	[ProtoMember(1)]
	public int id = 0;

	/// <summary>
	/// Left null when no positions were stored. The array's length comes entirely from the data.
	/// </summary>
	[ProtoMember(2)]
	public float[] Position;
}

[ProtoContract]
public class CraftingCombination
{
	[ProtoMember(1)]
	public int[] inputs;

	[ProtoMember(2)]
	public int output;

	[ProtoMember(3)]
	public int time;

	[ProtoMember(4)]
	public int level;

	[ProtoMember(5)]
	public bool recipe;

	[ProtoMember(6)]
	public int cost;

	[ProtoMember(7)]
	public int currency;

	[ProtoMember(8)]
	public int group;

	[ProtoMember(9)]
	public int source;
}

[ProtoContract]
public class CraftingCombinationData
{
	[ProtoMember(1)]
	public CraftingSet[] crafting_combinations;

	/// <summary>
	/// Finds a set by comparing each element's index field, not its array position. For example,
	/// with sets whose index values are 3 and 7, GetCraftingSet(7) returns the second element and
	/// GetCraftingSet(1) returns null.
	/// </summary>
	public CraftingSet GetCraftingSet(int index)
	{
		// The scan is linear and returns the first match, so if two sets share an index, the later
		// one is never returned. crafting_combinations must be non-null and free of null elements,
		// or the loop throws NullReferenceException.
		for (int i = 0; i < crafting_combinations.Length; i++)
		{
			if (crafting_combinations[i].index == index)
			{
				return crafting_combinations[i];
			}
		}

		// Null signals that no set carries the requested index, and callers must handle it.
		return null;
	}
}

[ProtoContract]
public class CraftingSet
{
	[ProtoMember(1)]
	public int index;

	[ProtoMember(2)]
	public CraftingCombination[] combinations;

	[ProtoMember(3)]
	public string title;

	[ProtoMember(4)]
	public CombinationSourceData[] source_details;
}

[ProtoContract]
public class CraftingSourceGroup
{
	[ProtoMember(1)]
	public int group;

	[ProtoMember(2)]
	public string lock_key;
}

[ProtoContract]
public class CreatureData
{
	[ProtoMember(1)]
	public CreatureSet[] creature_sets;

	[ProtoMember(2)]
	public CreatureDefinition[] creature_definitions;
}

[ProtoContract]
public class CreatureDefinition
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string title;

	[ProtoMember(3)]
	public string prefab;

	[ProtoMember(4)]
	public int item;

	[ProtoMember(5)]
	public int level;

	[ProtoMember(6)]
	public List<DialogueCondition> conditions;

	[ProtoMember(7)]
	public float rarity;
}

[ProtoContract]
public class CreatureProbabilityDefinition
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public float[] p;
}

[ProtoContract]
public class CreatureSet
{
	[ProtoMember(1)]
	public int creature_set_id;

	[ProtoMember(2)]
	public string creature_set_title;

	[ProtoMember(3)]
	public CreatureSetWorldVariation[] world_variations;
}

[ProtoContract]
public class CreatureSetWorldVariation
{
	[ProtoMember(1)]
	public int world_id;

	[ProtoMember(2)]
	public CreatureProbabilityDefinition[] creatures;
}

[ProtoContract]
public class DailyRewardData
{
	[ProtoMember(1)]
	public List<DailyRewardSingleDayReward> days;

	/// <summary>
	/// The keys are strings, and each maps to a nested RewardDataSet message. The field is null if
	/// the data held no entries.
	/// </summary>
	[ProtoMember(2)]
	public Dictionary<string, RewardDataSet> reward_data_sets;
}

[ProtoContract]
public class DailyRewardSingleDayReward
{
	[ProtoMember(1)]
	public List<AchievementReward> reward_choices;

	[ProtoMember(2)]
	public int cost_to_buy_back;

	/// <summary>
	/// protobuf-net skips zero-valued members when writing by default and applies this initializer
	/// before reading. An absent value therefore reads back as -1, and a value set to 0 is not
	/// written and also reads back as -1.
	/// </summary>
	[ProtoMember(3)]
	public int purchase_product_type = -1;

	/// <summary>
	/// Zero here is both the initializer and the value omitted on write, so an unset value and a
	/// stored 0 decode the same way.
	/// </summary>
	[ProtoMember(4)]
	public int currency_to_buy_back = 0;
}

[ProtoContract]
public class DecorationsData
{
	[ProtoMember(1)]
	public List<WallpaperData> walls;

	[ProtoMember(2)]
	public List<TemplateData> building_templates;

	[ProtoMember(3)]
	public List<WorldFloorSetsData> floor_world_data;
}

[ProtoContract]
public class DialogueCondition
{
	[ProtoMember(1)]
	public int Condition;

	[ProtoMember(2)]
	public int Comparison;

	[ProtoMember(3)]
	public string ConditionStringData;

	/// <summary>
	/// Integer arguments sit beside ConditionStringData with no fixed count. A condition with no
	/// int data reads back with this array null.
	/// </summary>
	[ProtoMember(4)]
	public int[] ConditionIntData;
}

[ProtoContract]
public class DialogueData
{
	[ProtoMember(1)]
	public List<DialogueCondition> Conditions = new List<DialogueCondition>();

	/// <summary>
	/// Initializing to 0 matches the value an absent member decodes to. Only the requirement and
	/// result lists without initializers can come back null.
	/// </summary>
	[ProtoMember(2)]
	public int DialogueRequirement = 0;

	[ProtoMember(3)]
	public List<int> DialogueRequirementData;

	[ProtoMember(4)]
	public List<string> DialogueRequirementStringData;

	[ProtoMember(5)]
	public int DialogueResult;

	[ProtoMember(6)]
	public List<int> DialogueResultData;

	[ProtoMember(7)]
	public List<string> DialogueResultStringData;

	[ProtoMember(8)]
	public int MissionClass;

	[ProtoMember(9)]
	public List<string> IntroText = new List<string>();

	[ProtoMember(10)]
	public List<string> RepeatIntroText = new List<string>();

	[ProtoMember(11)]
	public List<string> SuccessText = new List<string>();

	[ProtoMember(12)]
	public List<string> RepeatSuccessText = new List<string>();

	[ProtoMember(13)]
	public List<string> RequestRejectedText = new List<string>();

	[ProtoMember(14)]
	public List<string> RequestNotMetText = new List<string>();

	[ProtoMember(15)]
	public int time_expire;

	/// <summary>
	/// SourceObject is a single nested message and is null if not stored. TargetObjects is
	/// initialized so it is always a list, possibly empty, after reading.
	/// </summary>
	[ProtoMember(16)]
	public DialogueTarget SourceObject;

	[ProtoMember(17)]
	public List<DialogueTarget> TargetObjects = new List<DialogueTarget>();

	[ProtoMember(18)]
	public int xp;

	[ProtoMember(19)]
	public int Emotion;

	/// <summary>
	/// RewardGiven and Accepted are persisted per dialogue. A value of false is not written and
	/// reads back as false.
	/// </summary>
	[ProtoMember(20)]
	public bool RewardGiven;

	[ProtoMember(21)]
	public bool Accepted;

	[ProtoMember(22)]
	public int id;

	[ProtoMember(23)]
	public int time_added;

	[ProtoMember(24)]
	public int priority;

	[ProtoMember(25)]
	public string CharName;
}

[ProtoContract]
public class DialoguePropertyList
{
	[ProtoMember(1)]
	public List<DialogueSet> DialogueSets;

	[ProtoMember(2)]
	public int uid;
}

[ProtoContract]
public class DialogueSet
{
	/// <summary>
	/// Stored as an integer like Status above. RandomPool is the zero value, so it is the result
	/// whenever SetType is absent from the data.
	/// </summary>
	public enum DialogueSetType
	{
		RandomPool,
		ConsumableSequence
	}

	[ProtoMember(1)]
	public List<DialogueCondition> Conditions = new List<DialogueCondition>();

	[ProtoMember(2)]
	public List<DialogueData> ManualDialogue = new List<DialogueData>();

	/// <summary>
	/// These strings are kept alongside ManualDialogue in the same set, and both lists start empty
	/// rather than null.
	/// </summary>
	[ProtoMember(3)]
	public List<string> ProceduralContentPools = new List<string>();

	[ProtoMember(4)]
	public DialogueSetType SetType = DialogueSetType.RandomPool;

	/// <summary>
	/// Priority is a plain int with no initializer, so a set stored without it reads as 0.
	/// </summary>
	[ProtoMember(5)]
	public int Priority;
}

[ProtoContract]
public class DialogueTarget
{
	[ProtoMember(1)]
	public int IslandId;

	[ProtoMember(2)]
	public bool completed;

	[ProtoMember(3)]
	public int uid;
}

[ProtoContract]
public class DropItemDefinition
{
	[ProtoMember(1)]
	public int id;

	/// <summary>
	/// The float array has the same shape as in CreatureProbabilityDefinition and is null when no
	/// values were stored.
	/// </summary>
	[ProtoMember(2)]
	public float[] p;
}

[ProtoContract]
public class ExperienceLevelData
{
	/// <summary>
	/// This list has no initializer, so it is null when the data holds no entries. Its order is
	/// exactly the order in which the values were written.
	/// </summary>
	[ProtoMember(1)]
	public List<int> xp_levels;
}
