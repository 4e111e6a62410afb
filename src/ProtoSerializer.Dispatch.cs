/*
 * Maps each type the model knows to an integer key, then uses that key to send serialization and
 * deserialization to typed Write and Read overloads. GetKeyImpl finds a type's position in
 * knownTypes. Serialize and Deserialize then switch on that position and cast the boxed object to
 * the matching type. Some cases, such as the KeyValuePair pairs, go through ReadBoxed helpers that
 * replace a null box with a default value before reading. The key numbers in both switches must
 * stay in line with the order of knownTypes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Returns the zero-based position of type in knownTypes, or -1 when it is absent, as
	/// IList.IndexOf does. That position is the key both switches below use. Inserting a type in
	/// the middle of knownTypes shifts every later key and forces the cases to be renumbered.
	/// Example: if PlatformAssetBundleData sits at position 3, this returns 3, and case 3 of each
	/// switch casts to that type.
	/// </summary>
	protected override int GetKeyImpl(Type type) { return ((IList)knownTypes).IndexOf(type); }

	/// <summary>
	/// Links Deserialize, which only has an object, to the typed pair reader. Unboxing a null
	/// object into a struct such as KeyValuePair throws, so a null value is replaced by default
	/// before reading. The returned pair is boxed again as object.
	/// </summary>
	internal static object ReadBoxedAssetBundleEntry(object value, ProtoReader reader)
	{
		if (value != null) { return Read((KeyValuePair<string, PlatformAssetBundleData>)value, reader); }
		// default gives a pair whose key and value are both null, so the typed reader always
		// receives a usable struct.
		return Read(default(KeyValuePair<string, PlatformAssetBundleData>), reader);
	}

	/// <summary>
	/// Same null-to-default pattern for the nested ItemBehaviour type, used by key 146. A null
	/// starting value still yields a read result instead of a failed cast.
	/// </summary>
	internal static object ReadBoxedItemBehaviour(object value, ProtoReader reader)
	{
		if (value != null) { return Read((InventoryItemDefinition.ItemBehaviour)value, reader); }
		return Read(default(InventoryItemDefinition.ItemBehaviour), reader);
	}

	/// <summary>
	/// Used by key 147. The default string-to-string pair has both parts null before any field is
	/// read.
	/// </summary>
	internal static object ReadBoxedStringEntry(object value, ProtoReader reader)
	{
		if (value != null) { return Read((KeyValuePair<string, string>)value, reader); }
		return Read(default(KeyValuePair<string, string>), reader);
	}

	/// <summary>
	/// Used by key 150. The default string-to-int pair starts with a null key and 0 as its value
	/// before the typed Read sees any field.
	/// </summary>
	internal static object ReadBoxedIntEntry(object value, ProtoReader reader)
	{
		if (value != null) { return Read((KeyValuePair<string, int>)value, reader); }
		return Read(default(KeyValuePair<string, int>), reader);
	}

	/// <summary>
	/// Used by key 151. A null box becomes default(SeaObjectType) before the typed Read is called.
	/// </summary>
	internal static object ReadBoxedSeaObjectType(object value, ProtoReader reader)
	{
		if (value != null) { return Read((SeaObjectType)value, reader); }
		return Read(default(SeaObjectType), reader);
	}

	/// <summary>
	/// Used by key 152. The default string-to-float pair starts with a null key and 0.0 as its
	/// value.
	/// </summary>
	internal static object ReadBoxedFloatEntry(object value, ProtoReader reader)
	{
		if (value != null) { return Read((KeyValuePair<string, float>)value, reader); }
		return Read(default(KeyValuePair<string, float>), reader);
	}

	/// <summary>
	/// Used by key 154. Reads a type nested in DialogueSet, with a null box replaced by the type's
	/// default.
	/// </summary>
	internal static object ReadBoxedDialogueSetType(object value, ProtoReader reader)
	{
		if (value != null) { return Read((DialogueSet.DialogueSetType)value, reader); }
		return Read(default(DialogueSet.DialogueSetType), reader);
	}

	/// <summary>
	/// Used by key 155. Same null-to-default handling for the type nested in NoticeData.
	/// </summary>
	internal static object ReadBoxedNoticeType(object value, ProtoReader reader)
	{
		if (value != null) { return Read((NoticeData.NoticeType)value, reader); }
		return Read(default(NoticeData.NoticeType), reader);
	}

	/// <summary>
	/// Used by key 156. Same null-to-default handling for SaveTransactionType.
	/// </summary>
	internal static object ReadBoxedSaveTransactionType(object value, ProtoReader reader)
	{
		if (value != null) { return Read((SaveTransactionType)value, reader); }
		return Read(default(SaveTransactionType), reader);
	}

	/// <summary>
	/// Used by key 157. Same null-to-default handling for TransactionPacketSendStatus.
	/// </summary>
	internal static object ReadBoxedTransactionPacketSendStatus(object value, ProtoReader reader)
	{
		if (value != null) { return Read((TransactionPacketSendStatus)value, reader); }
		return Read(default(TransactionPacketSendStatus), reader);
	}

	/// <summary>
	/// Used by key 158. Same null-to-default handling for the Status type nested in
	/// CachedPhotoData.
	/// </summary>
	internal static object ReadBoxedPhotoStatus(object value, ProtoReader reader)
	{
		if (value != null) { return Read((CachedPhotoData.Status)value, reader); }
		return Read(default(CachedPhotoData.Status), reader);
	}

	/// <summary>
	/// Used by key 160. Unboxes into the string-to-RewardDataSet pair read just below; a null box
	/// starts from a pair with null key and null value.
	/// </summary>
	internal static object ReadBoxedRewardEntry(object value, ProtoReader reader)
	{
		if (value != null) { return Read((KeyValuePair<string, RewardDataSet>)value, reader); }
		return Read(default(KeyValuePair<string, RewardDataSet>), reader);
	}

	/// <summary>
	/// Reads one string-to-RewardDataSet pair encoded as a protobuf message. Field 1 is the key
	/// string and field 2 is a length-prefixed RewardDataSet. Reading starts from the passed pair's
	/// key and value, so fields absent from the stream keep those values. An empty message returns
	/// the input pair unchanged.
	/// </summary>
	private static KeyValuePair<string, RewardDataSet> Read(KeyValuePair<string, RewardDataSet> entry, ProtoReader reader)
	{
		// KeyValuePair is immutable, so its parts are copied into locals, updated field by field,
		// and combined into a new pair at the end.
		string key = entry.Key;
		RewardDataSet value = entry.Value;
		int field;
		// ReadFieldHeader returns the next field number, or 0 at the end of the current message or
		// sub-item, which ends the loop. Fields may arrive in any order or repeat. For a repeated
		// key field the last one wins: key fields "a" then "b" leave key "b".
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				string readKey = reader.ReadString();
				// A null string from the reader keeps the previous key rather than clearing it.
				if (readKey != null) { key = readKey; }
				break;
			}
			case 2:
			{
				// Field 2 is length-delimited. StartSubItem limits the reader to the nested bytes
				// so the RewardDataSet reader stops at its own end, and EndSubItem restores the
				// outer limit. Without this pairing, the outer loop would resume at the wrong
				// position.
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// The current value is handed to the typed reader as its starting object, so a
				// repeated field 2 is read with the previous result available.
				RewardDataSet rewardDataSet = Read(value, reader);
				ProtoReader.EndSubItem(token, reader);
				// A null result leaves the earlier value in place instead of erasing it.
				if (rewardDataSet != null) { value = rewardDataSet; }
				break;
			}
			// Unknown field numbers are skipped, so data carrying extra fields still reads; only
			// fields 1 and 2 affect the result.
			default:
				reader.SkipField();
				break;
			}
		}

		// entry is a local copy of the caller's struct, so reassigning it leaves the caller's pair
		// untouched. The rebuilt pair is visible only through the return value.
		entry = new KeyValuePair<string, RewardDataSet>(key, value);
		return entry;
	}

	/// <summary>
	/// Writes value with the typed Write overload that key selects; key is the number GetKeyImpl
	/// gave to value's type. The runtime type of value must match the key, or the cast throws
	/// InvalidCastException before anything is written.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		switch (key)
		{
		// Keys outside 0 to 160, including -1 for a type missing from knownTypes, write nothing
		// and return silently.
		default: return;
		case 0: Write((TrinityInstalledApp)value, dest); return;
		case 1: Write((TrinityInstalledAppList)value, dest); return;
		case 2: Write((AssetBundleData)value, dest); return;
		case 3: Write((PlatformAssetBundleData)value, dest); return;
		case 4: Write((AssetBundleDataItem)value, dest); return;
		case 5: Write((RaceAccessorySet)value, dest); return;
		case 6: Write((AccessoryVariation)value, dest); return;
		case 7: Write((AccessoryDefinition)value, dest); return;
		case 8: Write((AccessoryAssetDefinition)value, dest); return;
		case 9: Write((AccessoryAsset)value, dest); return;
		case 10: Write((RaceAccessoryDefinition)value, dest); return;
		case 11: Write((InventoryItemDefinition)value, dest); return;
		case 12: Write((InventoryItemDefinitions)value, dest); return;
		case 13: Write((ItemTagDefinition)value, dest); return;
		case 14: Write((IslandObjectData)value, dest); return;
		case 15: Write((WorldObjectVariationsData)value, dest); return;
		case 16: Write((TranslationData)value, dest); return;
		case 17: Write((DropItemDefinition)value, dest); return;
		case 18: Write((ItemDropSetWorldVariation)value, dest); return;
		case 19: Write((ItemDropSet)value, dest); return;
		case 20: Write((ItemDropSets)value, dest); return;
		case 21: Write((WallpaperData)value, dest); return;
		case 22: Write((DecorationsData)value, dest); return;
		// Keys 145 to 160 mix KeyValuePair pairs, nested types and types declared on their own.
		// Each cast here must name the same type as the case with the same number in Deserialize,
		// or the data will not read back.
		case 23: Write((CreatureProbabilityDefinition)value, dest); return;
		case 24: Write((CreatureSetWorldVariation)value, dest); return;
		case 25: Write((CreatureSet)value, dest); return;
		case 26: Write((CreatureData)value, dest); return;
		case 27: Write((CreatureDefinition)value, dest); return;
		case 28: Write((CraftingCombination)value, dest); return;
		case 29: Write((CraftingSet)value, dest); return;
		case 30: Write((CraftingCombinationData)value, dest); return;
		case 31: Write((CombinationSourceData)value, dest); return;
		case 32: Write((CraftingSourceGroup)value, dest); return;
		case 33: Write((IslandDataMap)value, dest); return;
		case 34: Write((ExperienceLevelData)value, dest); return;
		case 35: Write((GameSaveData)value, dest); return;
		case 36: Write((ServerGameState)value, dest); return;
		case 37: Write((InventoryItem)value, dest); return;
		case 38: Write((InventoryCollection)value, dest); return;
		case 39: Write((ObjectModification)value, dest); return;
		case 40: Write((CharacterSkill)value, dest); return;
		case 41: Write((CharacterData)value, dest); return;
		case 42: Write((PhotoDataSaveState)value, dest); return;
		case 43: Write((PhotoObjectData)value, dest); return;
		case 44: Write((PhotoSetDataSaveState)value, dest); return;
		case 45: Write((SerializedMapData)value, dest); return;
		case 46: Write((MasterMapData)value, dest); return;
		case 47: Write((GridItemPropertyList)value, dest); return;
		case 48: Write((GridItemProperty)value, dest); return;
		case 49: Write((CharacterDefinition)value, dest); return;
		case 50: Write((CharacterAccessoryDefinition)value, dest); return;
		case 51: Write((BoatData)value, dest); return;
		case 52: Write((BoatAccessoriesData)value, dest); return;
		case 53: Write((BoatAssetCategoryDefinition)value, dest); return;
		case 54: Write((BoatAssetDefinition)value, dest); return;
		case 55: Write((BoatDefinition)value, dest); return;
		case 56: Write((BoatAccessoryDefinition)value, dest); return;
		case 57: Write((SeaRegionData)value, dest); return;
		case 58: Write((SeaObjectData)value, dest); return;
		case 59: Write((VisitedSeaObjectData)value, dest); return;
		case 60: Write((PurchasedClothingDefinition)value, dest); return;
		case 61: Write((MiniGameData)value, dest); return;
		case 62: Write((MiniGameBoostData)value, dest); return;
		case 63: Write((InventorySizeData)value, dest); return;
		case 64: Write((IAPProductData)value, dest); return;
		case 65: Write((GlobalSettingsData)value, dest); return;
		case 66: Write((SecurityData)value, dest); return;
		case 67: Write((DialogueData)value, dest); return;
		case 68: Write((DialogueTarget)value, dest); return;
		case 69: Write((DialogueCondition)value, dest); return;
		case 70: Write((DialogueSet)value, dest); return;
		case 71: Write((ProceduralDialogueTemplate)value, dest); return;
		case 72: Write((ProceduralDialoguePool)value, dest); return;
		case 73: Write((AllDialogueData)value, dest); return;
		case 74: Write((DialoguePropertyList)value, dest); return;
		case 75: Write((PlayerDialogueData)value, dest); return;
		case 76: Write((ConditionsPropertyList)value, dest); return;
		case 77: Write((AccessoryTag)value, dest); return;
		case 78: Write((ServerHandShakeData)value, dest); return;
		case 79: Write((IslandAssetData)value, dest); return;
		case 80: Write((IslandAssetList)value, dest); return;
		case 81: Write((UnlockedCraftingRecipesData)value, dest); return;
		case 82: Write((UnlockedCraftingCategoryData)value, dest); return;
		case 83: Write((NoticeData)value, dest); return;
		case 84: Write((NoticeboardDataSet)value, dest); return;
		case 85: Write((SailingPathAsset)value, dest); return;
		case 86: Write((Vec3Data)value, dest); return;
		case 87: Write((SailingPath)value, dest); return;
		case 88: Write((AllSailingPathData)value, dest); return;
		case 89: Write((SmallSeaObject)value, dest); return;
		case 90: Write((SocialIslandFriendData)value, dest); return;
		case 91: Write((SaveTransaction)value, dest); return;
		case 92: Write((SaveTransactionQueue)value, dest); return;
		case 93: Write((SaveTransactionData)value, dest); return;
		case 94: Write((TransactionPacketStatus)value, dest); return;
		case 95: Write((TransactionPacketStatusList)value, dest); return;
		case 96: Write((AllTransactionProto)value, dest); return;
		case 97: Write((BehaviourDefinitionList)value, dest); return;
		case 98: Write((BehaviourDefinition)value, dest); return;
		case 99: Write((CachedFriendData)value, dest); return;
		case 100: Write((CachedFriendDataList)value, dest); return;
		case 101: Write((CourseObjectItem)value, dest); return;
		case 102: Write((CourseObjectBlock)value, dest); return;
		case 103: Write((CourseDifficulty)value, dest); return;
		case 104: Write((CourseDefinition)value, dest); return;
		case 105: Write((AllCourseDefinitions)value, dest); return;
		case 106: Write((CachedPhotoData)value, dest); return;
		case 107: Write((CachedPhotoDataSet)value, dest); return;
		case 108: Write((IslandVisitorData)value, dest); return;
		case 109: Write((IslandVisitorDataContainer)value, dest); return;
		case 110: Write((AchievementsDataSet)value, dest); return;
		case 111: Write((AchievementReward)value, dest); return;
		case 112: Write((AchievementData)value, dest); return;
		case 113: Write((AchievementCollectedStatus)value, dest); return;
		case 114: Write((ThemesData)value, dest); return;
		case 115: Write((ThemeData)value, dest); return;
		case 116: Write((ThemeBuilding)value, dest); return;
		case 117: Write((ThemeZoneData)value, dest); return;
		case 118: Write((FloorTileSetData)value, dest); return;
		case 119: Write((ForSaleItemDefinitions)value, dest); return;
		case 120: Write((ForSaleObjectDefinitionSource)value, dest); return;
		case 121: Write((ForSaleObjectCategoryDefinition)value, dest); return;
		case 122: Write((ForSaleDefinition)value, dest); return;
		case 123: Write((CollectionCount)value, dest); return;
		case 124: Write((MasterMapDiffData)value, dest); return;
		case 125: Write((MapSubsectionDiffData)value, dest); return;
		case 126: Write((MapTileDiff)value, dest); return;
		case 127: Write((AddedSubsectionDiffData)value, dest); return;
		case 128: Write((MapTileTerrainDiff)value, dest); return;
		case 129: Write((TemplateData)value, dest); return;
		case 130: Write((BuildingAvailabilityData)value, dest); return;
		case 131: Write((IslandAssetTargetSet)value, dest); return;
		case 132: Write((IAPProductDetailsData)value, dest); return;
		case 133: Write((FeaturedIsland)value, dest); return;
		case 134: Write((DailyRewardData)value, dest); return;
		case 135: Write((DailyRewardSingleDayReward)value, dest); return;
		case 136: Write((RewardDataSet)value, dest); return;
		case 137: Write((AllPrizeData)value, dest); return;
		case 138: Write((PrizePool)value, dest); return;
		case 139: Write((PrizeGroup)value, dest); return;
		case 140: Write((PrizeSet)value, dest); return;
		case 141: Write((PrizeDefinition)value, dest); return;
		case 142: Write((MandateData)value, dest); return;
		case 143: Write((MandateCollection)value, dest); return;
		case 144: Write((AllMandatesData)value, dest); return;
		// The pair is unboxed into a copy of the struct before it is passed to its Write overload.
		case 145: Write((KeyValuePair<string, PlatformAssetBundleData>)value, dest); return;
		case 146: Write((InventoryItemDefinition.ItemBehaviour)value, dest); return;
		case 147: Write((KeyValuePair<string, string>)value, dest); return;
		case 148: Write((WorldFloorSetsData)value, dest); return;
		case 149: Write((SeaData)value, dest); return;
		case 150: Write((KeyValuePair<string, int>)value, dest); return;
		case 151: Write((SeaObjectType)value, dest); return;
		case 152: Write((KeyValuePair<string, float>)value, dest); return;
		case 153: Write((InventorySizeCollection)value, dest); return;
		case 154: Write((DialogueSet.DialogueSetType)value, dest); return;
		case 155: Write((NoticeData.NoticeType)value, dest); return;
		case 156: Write((SaveTransactionType)value, dest); return;
		case 157: Write((TransactionPacketSendStatus)value, dest); return;
		case 158: Write((CachedPhotoData.Status)value, dest); return;
		case 159: Write((MapZoneData)value, dest); return;
		case 160: Write((KeyValuePair<string, RewardDataSet>)value, dest); return;
		}
	}

	/// <summary>
	/// Reads an object of the type given by key from source, starting from value, which may be null
	/// or an existing instance, and returns the result boxed as object. A direct cast passes null
	/// through for reference types. Keys 145 to 147, 150 to 152, 154 to 158 and 160 instead go
	/// through the ReadBoxed helpers, which deal with a null value before unboxing.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source)
	{
		switch (key)
		{
		// Unknown keys, including -1, return null without reading anything from source.
		default: return null;
		case 0: return Read((TrinityInstalledApp)value, source);
		case 1: return Read((TrinityInstalledAppList)value, source);
		case 2: return Read((AssetBundleData)value, source);
		case 3: return Read((PlatformAssetBundleData)value, source);
		case 4: return Read((AssetBundleDataItem)value, source);
		case 5: return Read((RaceAccessorySet)value, source);
		case 6: return Read((AccessoryVariation)value, source);
		case 7: return Read((AccessoryDefinition)value, source);
		case 8: return Read((AccessoryAssetDefinition)value, source);
		case 9: return Read((AccessoryAsset)value, source);
		case 10: return Read((RaceAccessoryDefinition)value, source);
		case 11: return Read((InventoryItemDefinition)value, source);
		case 12: return Read((InventoryItemDefinitions)value, source);
		case 13: return Read((ItemTagDefinition)value, source);
		case 14: return Read((IslandObjectData)value, source);
		case 15: return Read((WorldObjectVariationsData)value, source);
		case 16: return Read((TranslationData)value, source);
		case 17: return Read((DropItemDefinition)value, source);
		case 18: return Read((ItemDropSetWorldVariation)value, source);
		case 19: return Read((ItemDropSet)value, source);
		case 20: return Read((ItemDropSets)value, source);
		case 21: return Read((WallpaperData)value, source);
		case 22: return Read((DecorationsData)value, source);
		case 23: return Read((CreatureProbabilityDefinition)value, source);
		case 24: return Read((CreatureSetWorldVariation)value, source);
		case 25: return Read((CreatureSet)value, source);
		case 26: return Read((CreatureData)value, source);
		case 27: return Read((CreatureDefinition)value, source);
		case 28: return Read((CraftingCombination)value, source);
		case 29: return Read((CraftingSet)value, source);
		case 30: return Read((CraftingCombinationData)value, source);
		case 31: return Read((CombinationSourceData)value, source);
		case 32: return Read((CraftingSourceGroup)value, source);
		case 33: return Read((IslandDataMap)value, source);
		case 34: return Read((ExperienceLevelData)value, source);
		case 35: return Read((GameSaveData)value, source);
		case 36: return Read((ServerGameState)value, source);
		case 37: return Read((InventoryItem)value, source);
		case 38: return Read((InventoryCollection)value, source);
		case 39: return Read((ObjectModification)value, source);
		case 40: return Read((CharacterSkill)value, source);
		case 41: return Read((CharacterData)value, source);
		case 42: return Read((PhotoDataSaveState)value, source);
		case 43: return Read((PhotoObjectData)value, source);
		case 44: return Read((PhotoSetDataSaveState)value, source);
		case 45: return Read((SerializedMapData)value, source);
		case 46: return Read((MasterMapData)value, source);
		case 47: return Read((GridItemPropertyList)value, source);
		case 48: return Read((GridItemProperty)value, source);
		case 49: return Read((CharacterDefinition)value, source);
		case 50: return Read((CharacterAccessoryDefinition)value, source);
		case 51: return Read((BoatData)value, source);
		case 52: return Read((BoatAccessoriesData)value, source);
		case 53: return Read((BoatAssetCategoryDefinition)value, source);
		case 54: return Read((BoatAssetDefinition)value, source);
		case 55: return Read((BoatDefinition)value, source);
		case 56: return Read((BoatAccessoryDefinition)value, source);
		case 57: return Read((SeaRegionData)value, source);
		case 58: return Read((SeaObjectData)value, source);
		case 59: return Read((VisitedSeaObjectData)value, source);
		case 60: return Read((PurchasedClothingDefinition)value, source);
		case 61: return Read((MiniGameData)value, source);
		case 62: return Read((MiniGameBoostData)value, source);
		case 63: return Read((InventorySizeData)value, source);
		case 64: return Read((IAPProductData)value, source);
		case 65: return Read((GlobalSettingsData)value, source);
		case 66: return Read((SecurityData)value, source);
		case 67: return Read((DialogueData)value, source);
		case 68: return Read((DialogueTarget)value, source);
		case 69: return Read((DialogueCondition)value, source);
		case 70: return Read((DialogueSet)value, source);
		case 71: return Read((ProceduralDialogueTemplate)value, source);
		case 72: return Read((ProceduralDialoguePool)value, source);
		case 73: return Read((AllDialogueData)value, source);
		case 74: return Read((DialoguePropertyList)value, source);
		case 75: return Read((PlayerDialogueData)value, source);
		case 76: return Read((ConditionsPropertyList)value, source);
		case 77: return Read((AccessoryTag)value, source);
		case 78: return Read((ServerHandShakeData)value, source);
		case 79: return Read((IslandAssetData)value, source);
		case 80: return Read((IslandAssetList)value, source);
		case 81: return Read((UnlockedCraftingRecipesData)value, source);
		case 82: return Read((UnlockedCraftingCategoryData)value, source);
		case 83: return Read((NoticeData)value, source);
		case 84: return Read((NoticeboardDataSet)value, source);
		case 85: return Read((SailingPathAsset)value, source);
		case 86: return Read((Vec3Data)value, source);
		case 87: return Read((SailingPath)value, source);
		case 88: return Read((AllSailingPathData)value, source);
		case 89: return Read((SmallSeaObject)value, source);
		case 90: return Read((SocialIslandFriendData)value, source);
		case 91: return Read((SaveTransaction)value, source);
		case 92: return Read((SaveTransactionQueue)value, source);
		case 93: return Read((SaveTransactionData)value, source);
		case 94: return Read((TransactionPacketStatus)value, source);
		case 95: return Read((TransactionPacketStatusList)value, source);
		case 96: return Read((AllTransactionProto)value, source);
		case 97: return Read((BehaviourDefinitionList)value, source);
		case 98: return Read((BehaviourDefinition)value, source);
		case 99: return Read((CachedFriendData)value, source);
		case 100: return Read((CachedFriendDataList)value, source);
		case 101: return Read((CourseObjectItem)value, source);
		case 102: return Read((CourseObjectBlock)value, source);
		case 103: return Read((CourseDifficulty)value, source);
		case 104: return Read((CourseDefinition)value, source);
		case 105: return Read((AllCourseDefinitions)value, source);
		case 106: return Read((CachedPhotoData)value, source);
		case 107: return Read((CachedPhotoDataSet)value, source);
		case 108: return Read((IslandVisitorData)value, source);
		case 109: return Read((IslandVisitorDataContainer)value, source);
		case 110: return Read((AchievementsDataSet)value, source);
		case 111: return Read((AchievementReward)value, source);
		case 112: return Read((AchievementData)value, source);
		case 113: return Read((AchievementCollectedStatus)value, source);
		case 114: return Read((ThemesData)value, source);
		case 115: return Read((ThemeData)value, source);
		case 116: return Read((ThemeBuilding)value, source);
		case 117: return Read((ThemeZoneData)value, source);
		case 118: return Read((FloorTileSetData)value, source);
		case 119: return Read((ForSaleItemDefinitions)value, source);
		case 120: return Read((ForSaleObjectDefinitionSource)value, source);
		case 121: return Read((ForSaleObjectCategoryDefinition)value, source);
		case 122: return Read((ForSaleDefinition)value, source);
		case 123: return Read((CollectionCount)value, source);
		case 124: return Read((MasterMapDiffData)value, source);
		case 125: return Read((MapSubsectionDiffData)value, source);
		case 126: return Read((MapTileDiff)value, source);
		case 127: return Read((AddedSubsectionDiffData)value, source);
		case 128: return Read((MapTileTerrainDiff)value, source);
		case 129: return Read((TemplateData)value, source);
		case 130: return Read((BuildingAvailabilityData)value, source);
		case 131: return Read((IslandAssetTargetSet)value, source);
		case 132: return Read((IAPProductDetailsData)value, source);
		case 133: return Read((FeaturedIsland)value, source);
		case 134: return Read((DailyRewardData)value, source);
		case 135: return Read((DailyRewardSingleDayReward)value, source);
		case 136: return Read((RewardDataSet)value, source);
		case 137: return Read((AllPrizeData)value, source);
		case 138: return Read((PrizePool)value, source);
		case 139: return Read((PrizeGroup)value, source);
		case 140: return Read((PrizeSet)value, source);
		case 141: return Read((PrizeDefinition)value, source);
		case 142: return Read((MandateData)value, source);
		case 143: return Read((MandateCollection)value, source);
		case 144: return Read((AllMandatesData)value, source);
		// Key 145 goes through its boxed helper, so a null starting value becomes an empty pair
		// rather than an unboxing failure.
		case 145: return ReadBoxedAssetBundleEntry(value, source);
		case 146: return ReadBoxedItemBehaviour(value, source);
		case 147: return ReadBoxedStringEntry(value, source);
		// Keys 148, 149, 153 and 159 sit among the boxed cases but cast directly, like keys 0 to
		// 144.
		case 148: return Read((WorldFloorSetsData)value, source);
		case 149: return Read((SeaData)value, source);
		case 150: return ReadBoxedIntEntry(value, source);
		case 151: return ReadBoxedSeaObjectType(value, source);
		case 152: return ReadBoxedFloatEntry(value, source);
		case 153: return Read((InventorySizeCollection)value, source);
		case 154: return ReadBoxedDialogueSetType(value, source);
		case 155: return ReadBoxedNoticeType(value, source);
		case 156: return ReadBoxedSaveTransactionType(value, source);
		case 157: return ReadBoxedTransactionPacketSendStatus(value, source);
		case 158: return ReadBoxedPhotoStatus(value, source);
		case 159: return Read((MapZoneData)value, source);
		// Key 160 reaches the RewardDataSet pair reader defined above through its boxed helper, so
		// the result is that pair boxed as object.
		case 160: return ReadBoxedRewardEntry(value, source);
		}
	}
}
