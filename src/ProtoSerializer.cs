/*
 * Serializes and deserializes a fixed set of game data types in the protobuf wire format, using a
 * hand-written Write and Read pair for each message type on top of protobuf-net's ProtoWriter and
 * ProtoReader. Each Write emits field headers and values, leaving out nulls, zeros and false, and
 * wraps nested messages in StartSubItem and EndSubItem calls so they are written length-delimited.
 * Each Read loops over field headers until the reader reports zero, creates its object on first
 * use, registers it with NoteObject and skips unknown fields. Repeated fields append to an
 * existing List or Dictionary, and arrays are rebuilt by concatenating old and new entries. The
 * constructor fills knownTypes once with the message types, some closed KeyValuePair types and
 * some nested types.
 */
using ProtoBuf.Meta;
using ProtoBuf;
using System;
using System.Collections.Generic;
public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Readonly, so the list built in the constructor is the only value it ever holds; entries
	/// include closed KeyValuePair types such as the string-to-PlatformAssetBundleData pair that
	/// AssetBundleData's dictionary is written as.
	/// </summary>
	private readonly Type[] knownTypes;
	public ProtoSerializer()
	{
		knownTypes = new Type[]
		{
			typeof(TrinityInstalledApp),
			typeof(TrinityInstalledAppList),
			typeof(AssetBundleData),
			typeof(PlatformAssetBundleData),
			typeof(AssetBundleDataItem),
			typeof(RaceAccessorySet),
			typeof(AccessoryVariation),
			typeof(AccessoryDefinition),
			typeof(AccessoryAssetDefinition),
			typeof(AccessoryAsset),
			typeof(RaceAccessoryDefinition),
			typeof(InventoryItemDefinition),
			typeof(InventoryItemDefinitions),
			typeof(ItemTagDefinition),
			typeof(IslandObjectData),
			typeof(WorldObjectVariationsData),
			typeof(TranslationData),
			typeof(DropItemDefinition),
			typeof(ItemDropSetWorldVariation),
			typeof(ItemDropSet),
			typeof(ItemDropSets),
			typeof(WallpaperData),
			typeof(DecorationsData),
			typeof(CreatureProbabilityDefinition),
			typeof(CreatureSetWorldVariation),
			typeof(CreatureSet),
			typeof(CreatureData),
			typeof(CreatureDefinition),
			typeof(CraftingCombination),
			typeof(CraftingSet),
			typeof(CraftingCombinationData),
			typeof(CombinationSourceData),
			typeof(CraftingSourceGroup),
			typeof(IslandDataMap),
			typeof(ExperienceLevelData),
			typeof(GameSaveData),
			typeof(ServerGameState),
			typeof(InventoryItem),
			typeof(InventoryCollection),
			typeof(ObjectModification),
			typeof(CharacterSkill),
			typeof(CharacterData),
			typeof(PhotoDataSaveState),
			typeof(PhotoObjectData),
			typeof(PhotoSetDataSaveState),
			typeof(SerializedMapData),
			typeof(MasterMapData),
			typeof(GridItemPropertyList),
			typeof(GridItemProperty),
			typeof(CharacterDefinition),
			typeof(CharacterAccessoryDefinition),
			typeof(BoatData),
			typeof(BoatAccessoriesData),
			typeof(BoatAssetCategoryDefinition),
			typeof(BoatAssetDefinition),
			typeof(BoatDefinition),
			typeof(BoatAccessoryDefinition),
			typeof(SeaRegionData),
			typeof(SeaObjectData),
			typeof(VisitedSeaObjectData),
			typeof(PurchasedClothingDefinition),
			typeof(MiniGameData),
			typeof(MiniGameBoostData),
			typeof(InventorySizeData),
			typeof(IAPProductData),
			typeof(GlobalSettingsData),
			typeof(SecurityData),
			typeof(DialogueData),
			typeof(DialogueTarget),
			typeof(DialogueCondition),
			typeof(DialogueSet),
			typeof(ProceduralDialogueTemplate),
			typeof(ProceduralDialoguePool),
			typeof(AllDialogueData),
			typeof(DialoguePropertyList),
			typeof(PlayerDialogueData),
			typeof(ConditionsPropertyList),
			typeof(AccessoryTag),
			typeof(ServerHandShakeData),
			typeof(IslandAssetData),
			typeof(IslandAssetList),
			typeof(UnlockedCraftingRecipesData),
			typeof(UnlockedCraftingCategoryData),
			typeof(NoticeData),
			typeof(NoticeboardDataSet),
			typeof(SailingPathAsset),
			typeof(Vec3Data),
			typeof(SailingPath),
			typeof(AllSailingPathData),
			typeof(SmallSeaObject),
			typeof(SocialIslandFriendData),
			typeof(SaveTransaction),
			typeof(SaveTransactionQueue),
			typeof(SaveTransactionData),
			typeof(TransactionPacketStatus),
			typeof(TransactionPacketStatusList),
			typeof(AllTransactionProto),
			typeof(BehaviourDefinitionList),
			typeof(BehaviourDefinition),
			typeof(CachedFriendData),
			typeof(CachedFriendDataList),
			typeof(CourseObjectItem),
			typeof(CourseObjectBlock),
			typeof(CourseDifficulty),
			typeof(CourseDefinition),
			typeof(AllCourseDefinitions),
			typeof(CachedPhotoData),
			typeof(CachedPhotoDataSet),
			typeof(IslandVisitorData),
			typeof(IslandVisitorDataContainer),
			typeof(AchievementsDataSet),
			typeof(AchievementReward),
			typeof(AchievementData),
			typeof(AchievementCollectedStatus),
			typeof(ThemesData),
			typeof(ThemeData),
			typeof(ThemeBuilding),
			typeof(ThemeZoneData),
			typeof(FloorTileSetData),
			typeof(ForSaleItemDefinitions),
			typeof(ForSaleObjectDefinitionSource),
			typeof(ForSaleObjectCategoryDefinition),
			typeof(ForSaleDefinition),
			typeof(CollectionCount),
			typeof(MasterMapDiffData),
			typeof(MapSubsectionDiffData),
			typeof(MapTileDiff),
			typeof(AddedSubsectionDiffData),
			typeof(MapTileTerrainDiff),
			typeof(TemplateData),
			typeof(BuildingAvailabilityData),
			typeof(IslandAssetTargetSet),
			typeof(IAPProductDetailsData),
			typeof(FeaturedIsland),
			typeof(DailyRewardData),
			typeof(DailyRewardSingleDayReward),
			typeof(RewardDataSet),
			typeof(AllPrizeData),
			typeof(PrizePool),
			typeof(PrizeGroup),
			typeof(PrizeSet),
			typeof(PrizeDefinition),
			typeof(MandateData),
			typeof(MandateCollection),
			typeof(AllMandatesData),
			typeof(KeyValuePair<string, PlatformAssetBundleData>),
			typeof(InventoryItemDefinition.ItemBehaviour),
			typeof(KeyValuePair<string, string>),
			typeof(WorldFloorSetsData),
			typeof(SeaData),
			typeof(KeyValuePair<string, int>),
			typeof(SeaObjectType),
			typeof(KeyValuePair<string, float>),
			typeof(InventorySizeCollection),
			typeof(DialogueSet.DialogueSetType),
			typeof(NoticeData.NoticeType),
			typeof(SaveTransactionType),
			typeof(TransactionPacketSendStatus),
			typeof(CachedPhotoData.Status),
			typeof(MapZoneData),
			typeof(KeyValuePair<string, RewardDataSet>)
		};
	}
	/// <summary>
	/// Writes urlScheme as field 1 and appCode as field 2, both strings, and isInstalled as a
	/// varint field 3. For example, urlScheme set, appCode null and isInstalled false produce only
	/// a field 1 entry. Read then leaves the other members at whatever the object already holds.
	/// </summary>
	private static void Write(TrinityInstalledApp obj, ProtoWriter writer)
	{
		// Only the exact type is accepted, because this method writes only this type's own three
		// fields; a derived instance would lose its extra members, so ThrowUnexpectedSubtype
		// raises instead.
		if (obj.GetType() != typeof(TrinityInstalledApp))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TrinityInstalledApp), obj.GetType());
		}
		if (obj.urlScheme != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(obj.urlScheme, writer);
		}
		if (obj.appCode != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(obj.appCode, writer);
		}
		// False is the default and is never written, so only true values reach the stream.
		bool isInstalled = obj.isInstalled;
		if (isInstalled)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isInstalled, writer);
		}
	}
	/// <summary>
	/// obj is either null, in which case a new instance is made, or an existing instance whose
	/// members are overwritten by the fields found. The loop ends when ReadFieldHeader returns zero
	/// at the end of the message or sub-item. Every branch creates the object first and notes it
	/// with the reader before consuming a value.
	/// </summary>
	private static TrinityInstalledApp Read(TrinityInstalledApp obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new TrinityInstalledApp(), reader);
				}
				string urlScheme = reader.ReadString();
				// A null result leaves the current urlScheme unchanged rather than clearing it.
				if (urlScheme != null)
				{
					obj.urlScheme = urlScheme;
				}
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new TrinityInstalledApp(), reader);
				}
				string appCode = reader.ReadString();
				if (appCode != null)
				{
					obj.appCode = appCode;
				}
			}
			else if (field == 3)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new TrinityInstalledApp(), reader);
				}
				// If field 3 appears more than once, the last value read wins.
				obj.isInstalled = reader.ReadBoolean();
			}
			else
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new TrinityInstalledApp(), reader);
				}
				// Unrecognised field numbers are consumed and dropped, so data that carries extra
				// fields still loads.
				reader.SkipField();
			}
		}
		// A message with no fields still yields a fresh default instance, so callers never get
		// null back.
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new TrinityInstalledApp(), reader);
		}
		return obj;
	}
	/// <summary>
	/// Each list element becomes its own field 1 entry holding a nested TrinityInstalledApp
	/// message. A null list writes nothing, and an empty list also writes nothing, so both read
	/// back as whatever installedApps already holds.
	/// </summary>
	private static void Write(TrinityInstalledAppList obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(TrinityInstalledAppList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TrinityInstalledAppList), obj.GetType());
		}
		if (obj.installedApps != null)
		{
			foreach (TrinityInstalledApp current in obj.installedApps)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// StartSubItem opens the length-delimited body and EndSubItem closes it with the
				// token it returned; the nested Write must sit between them in that order.
				SubItemToken subItemToken = ProtoWriter.StartSubItem(current, writer);
				Write(current, writer);
				ProtoWriter.EndSubItem(subItemToken, writer);
			}
		}
	}
	/// <summary>
	/// Reads repeated field 1 entries into installedApps, appending to any list the object already
	/// has instead of replacing it.
	/// </summary>
	private static TrinityInstalledAppList Read(TrinityInstalledAppList obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new TrinityInstalledAppList(), reader);
				}
				// oldInstalledApps keeps the original reference so the code can later tell whether
				// a new list had to be allocated.
				List<TrinityInstalledApp> installedApps = obj.installedApps;
				List<TrinityInstalledApp> oldInstalledApps = installedApps;
				if (installedApps == null)
				{
					installedApps = new List<TrinityInstalledApp>();
				}
				// Consecutive field 1 entries are read in one pass. TryReadFieldHeader consumes
				// the next header only when it matches fieldNumber and otherwise leaves it for the
				// outer loop. For example, fields 1, 1, 5 add two items here, and field 5 is then
				// skipped by the outer loop.
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
					// Null is passed so every element is read into a fresh TrinityInstalledApp,
					// never into one already in the list.
					TrinityInstalledApp item = Read((TrinityInstalledApp)null, reader);
					ProtoReader.EndSubItem(subItemToken, reader);
					installedApps.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// The list is assigned back only when it was newly created; an existing list has
				// already been filled in place.
				List<TrinityInstalledApp> newInstalledApps = (oldInstalledApps == installedApps) ? null : installedApps;
				if (newInstalledApps != null)
				{
					obj.installedApps = newInstalledApps;
				}
			}
			else
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new TrinityInstalledAppList(), reader);
				}
				reader.SkipField();
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new TrinityInstalledAppList(), reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes each dictionary entry as a field 1 entry holding a nested key/value message, produced
	/// by the KeyValuePair overload of Write. Entries are value types, so null is given to
	/// StartSubItem instead of the entry. A null dictionary writes nothing.
	/// </summary>
	private static void Write(AssetBundleData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(AssetBundleData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AssetBundleData), obj.GetType());
		}
		if (obj.platform_asset_bundle_data != null)
		{
			foreach (KeyValuePair<string, PlatformAssetBundleData> current in obj.platform_asset_bundle_data)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(null, writer);
				Write(current, writer);
				ProtoWriter.EndSubItem(subItemToken, writer);
			}
		}
	}
	private static AssetBundleData Read(AssetBundleData obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AssetBundleData(), reader);
				}
				Dictionary<string, PlatformAssetBundleData> platformAssetBundleData = obj.platform_asset_bundle_data;
				Dictionary<string, PlatformAssetBundleData> oldPlatformAssetBundleData = platformAssetBundleData;
				if (platformAssetBundleData == null)
				{
					platformAssetBundleData = new Dictionary<string, PlatformAssetBundleData>();
				}
				// Each entry starts as a pair with a null key and default value, which the
				// KeyValuePair Read fills in. It is then added through ICollection Add, which
				// throws ArgumentException for a key already present, including a key already in a
				// dictionary that obj held before reading.
				int fieldNumber = reader.FieldNumber;
				do
				{
					KeyValuePair<string, PlatformAssetBundleData> keyValuePair = new KeyValuePair<string, PlatformAssetBundleData>(null, default(PlatformAssetBundleData));
					SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
					KeyValuePair<string, PlatformAssetBundleData> value = Read(keyValuePair, reader);
					ProtoReader.EndSubItem(subItemToken, reader);
					((ICollection<KeyValuePair<string, PlatformAssetBundleData>>)platformAssetBundleData).Add(value);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// As with the lists, the field is reassigned only when the dictionary was newly
				// allocated.
				Dictionary<string, PlatformAssetBundleData> newPlatformAssetBundleData = (oldPlatformAssetBundleData == platformAssetBundleData) ? null : platformAssetBundleData;
				if (newPlatformAssetBundleData != null)
				{
					obj.platform_asset_bundle_data = newPlatformAssetBundleData;
				}
			}
			else
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AssetBundleData(), reader);
				}
				reader.SkipField();
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new AssetBundleData(), reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes bundle_data_items as repeated field 1 entries, each a nested AssetBundleDataItem
	/// message, in list order.
	/// </summary>
	private static void Write(PlatformAssetBundleData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PlatformAssetBundleData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlatformAssetBundleData), obj.GetType());
		}
		if (obj.bundle_data_items != null)
		{
			foreach (AssetBundleDataItem current in obj.bundle_data_items)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(current, writer);
				Write(current, writer);
				ProtoWriter.EndSubItem(subItemToken, writer);
			}
		}
	}
	/// <summary>
	/// Reads field 1 entries into bundle_data_items. It uses the same pattern as the
	/// TrinityInstalledApp list: it appends to an existing list, allocates one only when it is
	/// null, and reads a fresh item for each entry.
	/// </summary>
	private static PlatformAssetBundleData Read(PlatformAssetBundleData obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new PlatformAssetBundleData(), reader);
				}
				List<AssetBundleDataItem> bundleDataItems = obj.bundle_data_items;
				List<AssetBundleDataItem> oldBundleDataItems = bundleDataItems;
				if (bundleDataItems == null)
				{
					bundleDataItems = new List<AssetBundleDataItem>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
					AssetBundleDataItem item = Read((AssetBundleDataItem)null, reader);
					ProtoReader.EndSubItem(subItemToken, reader);
					bundleDataItems.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				List<AssetBundleDataItem> newBundleDataItems = (oldBundleDataItems == bundleDataItems) ? null : bundleDataItems;
				if (newBundleDataItems != null)
				{
					obj.bundle_data_items = newBundleDataItems;
				}
			}
			else
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new PlatformAssetBundleData(), reader);
				}
				reader.SkipField();
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new PlatformAssetBundleData(), reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes bundle_name and char1_hash as string fields 1 and 2 when they are not null. Each path
	/// in resource_full_paths is written as its own field 3 string, in order, so a list of three
	/// paths produces three field 3 entries.
	/// </summary>
	private static void Write(AssetBundleDataItem obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(AssetBundleDataItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AssetBundleDataItem), obj.GetType());
		}
		if (obj.bundle_name != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(obj.bundle_name, writer);
		}
		if (obj.char1_hash != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(obj.char1_hash, writer);
		}
		if (obj.resource_full_paths != null)
		{
			foreach (string current in obj.resource_full_paths)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(current, writer);
			}
		}
	}
	private static AssetBundleDataItem Read(AssetBundleDataItem obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AssetBundleDataItem(), reader);
				}
				string bundleName = reader.ReadString();
				if (bundleName != null)
				{
					obj.bundle_name = bundleName;
				}
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AssetBundleDataItem(), reader);
				}
				string char1Hash = reader.ReadString();
				if (char1Hash != null)
				{
					obj.char1_hash = char1Hash;
				}
			}
			else if (field == 3)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AssetBundleDataItem(), reader);
				}
				// Paths read here are appended after any paths the object already holds, and the
				// list is reassigned only when it was null before.
				List<string> resourceFullPaths = obj.resource_full_paths;
				List<string> oldResourceFullPaths = resourceFullPaths;
				if (resourceFullPaths == null)
				{
					resourceFullPaths = new List<string>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					// Unlike fields 1 and 2, no null check is made before adding the string read.
					resourceFullPaths.Add(reader.ReadString());
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				List<string> newResourceFullPaths = (oldResourceFullPaths == resourceFullPaths) ? null : resourceFullPaths;
				if (newResourceFullPaths != null)
				{
					obj.resource_full_paths = newResourceFullPaths;
				}
			}
			else
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AssetBundleDataItem(), reader);
				}
				reader.SkipField();
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new AssetBundleDataItem(), reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes race as field 1 only when non-zero. Non-null entries of accessories are written as
	/// nested field 2 messages, followed by path_suffix as field 3 and name as field 4. Null array
	/// slots are skipped, so [a, null, b] writes two entries and reads back as an array of length
	/// 2.
	/// </summary>
	private static void Write(RaceAccessorySet obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(RaceAccessorySet))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(RaceAccessorySet), obj.GetType());
		}
		int race = obj.race;
		if (race != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(race, writer);
		}
		if (obj.accessories != null)
		{
			AccessoryVariation[] accessories = obj.accessories;
			for (int i = 0; i < accessories.Length; i++)
			{
				AccessoryVariation accessoryVariation = accessories[i];
				if (accessoryVariation != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken subItemToken = ProtoWriter.StartSubItem(accessoryVariation, writer);
					Write(accessoryVariation, writer);
					ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
		}
		if (obj.path_suffix != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(obj.path_suffix, writer);
		}
		if (obj.name != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(obj.name, writer);
		}
	}
	/// <summary>
	/// Reads a RaceAccessorySet. Scalar fields overwrite the current values, with the last
	/// occurrence winning, and field 2 entries are appended to the accessories array.
	/// </summary>
	private static RaceAccessorySet Read(RaceAccessorySet obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new RaceAccessorySet(), reader);
				}
				obj.race = reader.ReadInt32();
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new RaceAccessorySet(), reader);
				}
				// An array cannot grow in place, so the new items are first collected in a list
				// and then copied after the old ones into a new array. For example, an existing
				// array of length 2 plus three items read gives length 5, with the old items at 0
				// to 1 and the new ones at 2 to 4.
				AccessoryVariation[] accessories = obj.accessories;
				AccessoryVariation[] merged;
				List<AccessoryVariation> values = new List<AccessoryVariation>();
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
					AccessoryVariation item = Read((AccessoryVariation)null, reader);
					ProtoReader.EndSubItem(subItemToken, reader);
					values.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				int oldLength = (accessories != null) ? accessories.Length : 0;
				merged = new AccessoryVariation[oldLength + values.Count];
				if (oldLength != 0)
				{
					accessories.CopyTo(merged, 0);
				}
				values.CopyTo(merged, oldLength);
				if (merged != null)
				{
					obj.accessories = merged;
				}
			}
			else if (field == 3)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new RaceAccessorySet(), reader);
				}
				string pathSuffix = reader.ReadString();
				if (pathSuffix != null)
				{
					obj.path_suffix = pathSuffix;
				}
			}
			else if (field == 4)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new RaceAccessorySet(), reader);
				}
				string name = reader.ReadString();
				if (name != null)
				{
					obj.name = name;
				}
			}
			else
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new RaceAccessorySet(), reader);
				}
				reader.SkipField();
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new RaceAccessorySet(), reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes six int members as varint fields 1 to 6, each only when non-zero, then each non-null
	/// AccessoryDefinition in accessories as a nested field 7 message. A variation whose ints are
	/// all zero and whose accessories are null or all null writes an empty message, which reads
	/// back as a default instance.
	/// </summary>
	private static void Write(AccessoryVariation obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(AccessoryVariation))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AccessoryVariation), obj.GetType());
		}
		int index = obj.index;
		if (index != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(index, writer);
		}
		if (obj.title_key != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(obj.title_key, writer);
		}
		int onlyForSex = obj.only_for_sex;
		if (onlyForSex != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(onlyForSex, writer);
		}
		int onlyForAge = obj.only_for_age;
		if (onlyForAge != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(onlyForAge, writer);
		}
		int probability = obj.probability;
		if (probability != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(probability, writer);
		}
		int category = obj.category;
		if (category != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(category, writer);
		}
		if (obj.accessories != null)
		{
			AccessoryDefinition[] accessories = obj.accessories;
			for (int i = 0; i < accessories.Length; i++)
			{
				AccessoryDefinition accessoryDefinition = accessories[i];
				if (accessoryDefinition != null)
				{
					ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
					SubItemToken subItemToken = ProtoWriter.StartSubItem(accessoryDefinition, writer);
					Write(accessoryDefinition, writer);
					ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
		}
	}
	/// <summary>
	/// Reads an AccessoryVariation. Fields 1 to 6 overwrite the int members directly, and field 7
	/// entries are read one by one into fresh AccessoryDefinition objects.
	/// </summary>
	private static AccessoryVariation Read(AccessoryVariation obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AccessoryVariation(), reader);
				}
				obj.index = reader.ReadInt32();
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AccessoryVariation(), reader);
				}
				string titleKey = reader.ReadString();
				if (titleKey != null)
				{
					obj.title_key = titleKey;
				}
			}
			else if (field == 3)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AccessoryVariation(), reader);
				}
				obj.only_for_sex = reader.ReadInt32();
			}
			else if (field == 4)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AccessoryVariation(), reader);
				}
				obj.only_for_age = reader.ReadInt32();
			}
			else if (field == 5)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AccessoryVariation(), reader);
				}
				obj.probability = reader.ReadInt32();
			}
			else if (field == 6)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AccessoryVariation(), reader);
				}
				obj.category = reader.ReadInt32();
			}
			else if (field == 7)
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AccessoryVariation(), reader);
				}
				// Field 7 uses the same merge as RaceAccessorySet accessories: the old array
				// length plus the new item count gives the size of a new array, old items first.
				// An absent array counts as length 0.
				AccessoryDefinition[] accessories = obj.accessories;
				AccessoryDefinition[] merged;
				List<AccessoryDefinition> values = new List<AccessoryDefinition>();
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
					AccessoryDefinition item = Read((AccessoryDefinition)null, reader);
					ProtoReader.EndSubItem(subItemToken, reader);
					values.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				int oldLength = (accessories != null) ? accessories.Length : 0;
				merged = new AccessoryDefinition[oldLength + values.Count];
				if (oldLength != 0)
				{
					accessories.CopyTo(merged, 0);
				}
				values.CopyTo(merged, oldLength);
				if (merged != null)
				{
					obj.accessories = merged;
				}
			}
			else
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new AccessoryVariation(), reader);
				}
				// Skipping unknown fields here means an older reader can load variations that
				// carry field numbers beyond 7.
				reader.SkipField();
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new AccessoryVariation(), reader);
		}
		return obj;
	}
}
