/*
 * Encodes save-data objects to protocol-buffer streams and decodes them, using protobuf-net's
 * ProtoWriter and ProtoReader directly. Each Write emits fields in ascending field-number order.
 * Each Read loops over field headers until ReadFieldHeader returns zero and branches on the field
 * number. Nested messages go through this class's own Write and Read overloads, wrapped in
 * StartSubItem/EndSubItem so each child is length-prefixed. Reads create the target on its first
 * field, or after the loop if the message is empty, so a Read never returns null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Decodes a CraftingSourceGroup with an int on field 1 and a string on field 2. A non-null
	/// instance passed in is filled in place, so fields absent from the stream keep their current
	/// values. A null instance is created on first use and registered with NoteObject before any
	/// value is assigned to it.
	/// </summary>
	private static CraftingSourceGroup Read(CraftingSourceGroup instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			// The nested inequality tests are a switch over field numbers: 1 goes to the final
			// else, 2 to the inner else, and any other number falls through to the skip branch.
			if (field != 1)
			{
				if (field != 2)
				{
					if (instance == null)
					{
						instance = new CraftingSourceGroup();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Unknown field numbers are consumed rather than rejected, which keeps the
					// reader aligned on the next header. Data written by a schema with extra
					// fields still loads, and the extra fields are dropped.
					source.SkipField();
				}
				else
				{
					if (instance == null)
					{
						instance = new CraftingSourceGroup();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					string lockKey = source.ReadString();
					// A null result leaves lock_key untouched, so a value already set on a
					// passed-in instance survives.
					if (lockKey != null)
					{
						instance.lock_key = lockKey;
					}
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new CraftingSourceGroup();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.group = source.ReadInt32();
			}
		}
		// Reached with a null instance only when the stream had no fields at all. An empty message
		// therefore still yields a default object rather than null.
		if (instance == null)
		{
			instance = new CraftingSourceGroup();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Encodes both lists as repeated length-delimited fields, 1 for sea regions and 2 for small
	/// sea objects. A null list and an empty list both write nothing, so a reader cannot tell them
	/// apart.
	/// </summary>
	private static void Write(IslandDataMap instance, ProtoWriter dest)
	{
		// Only the exact type is accepted. An instance of a derived class throws here instead of
		// being silently written with the base-class layout.
		if (instance.GetType() != typeof(IslandDataMap))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(IslandDataMap), instance.GetType());
		}
		List<SeaRegionData> sea_regions = instance.sea_regions;
		if (sea_regions != null)
		{
			using (List<SeaRegionData>.Enumerator enumerator = sea_regions.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					SeaRegionData seaRegionData = enumerator.Current;
					// Each element gets its own field header and length prefix. Three regions
					// produce three separate field-1 records, not one packed block.
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					SubItemToken subItemToken = ProtoWriter.StartSubItem(seaRegionData, dest);
					ProtoSerializer.Write(seaRegionData, dest);
					ProtoWriter.EndSubItem(subItemToken, dest);
				}
			}
		}
		List<SmallSeaObject> small_sea_objects = instance.small_sea_objects;
		if (small_sea_objects != null)
		{
			using (List<SmallSeaObject>.Enumerator enumerator = small_sea_objects.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					SmallSeaObject smallSeaObject = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					SubItemToken subItemToken = ProtoWriter.StartSubItem(smallSeaObject, dest);
					ProtoSerializer.Write(smallSeaObject, dest);
					ProtoWriter.EndSubItem(subItemToken, dest);
				}
			}
		}
	}

	/// <summary>
	/// Decodes an IslandDataMap, appending to any list the instance already holds. Reading into a
	/// populated instance therefore adds to its lists instead of replacing them.
	/// </summary>
	private static IslandDataMap Read(IslandDataMap instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (instance == null)
					{
						instance = new IslandDataMap();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					source.SkipField();
				}
				else
				{
					if (instance == null)
					{
						instance = new IslandDataMap();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// The original reference is kept so the code can tell afterwards whether a new
					// list had to be created.
					List<SmallSeaObject> smallSeaObjects = instance.small_sea_objects;
					List<SmallSeaObject> originalList = smallSeaObjects;
					if (smallSeaObjects == null)
					{
						smallSeaObjects = new List<SmallSeaObject>();
					}
					// TryReadFieldHeader consumes the next header only if it carries the same
					// field number. A run of consecutive field-2 records is read in this single
					// pass. If a field-1 record interrupts the run, the outer loop later re-enters
					// this branch and appends to the same list.
					int fieldNumber = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes the nested Read create a fresh element instead of
						// merging into an existing one.
						SmallSeaObject item = ProtoSerializer.Read((SmallSeaObject)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						smallSeaObjects.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					List<SmallSeaObject> newSmallSeaObjects;
					// The property is assigned only when a new list was created. An existing list
					// was already filled in place.
					if ((newSmallSeaObjects = smallSeaObjects) != null && originalList == newSmallSeaObjects)
					{
						newSmallSeaObjects = null;
					}
					if (newSmallSeaObjects != null)
					{
						instance.small_sea_objects = newSmallSeaObjects;
					}
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new IslandDataMap();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// Same pattern as field 2, for sea regions on field 1.
				List<SeaRegionData> seaRegions = instance.sea_regions;
				List<SeaRegionData> oldSeaRegions = seaRegions;
				if (seaRegions == null)
				{
					seaRegions = new List<SeaRegionData>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					SeaRegionData item = ProtoSerializer.Read((SeaRegionData)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					seaRegions.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				List<SeaRegionData> newSeaRegions;
				if ((newSeaRegions = seaRegions) != null && oldSeaRegions == newSeaRegions)
				{
					newSeaRegions = null;
				}
				if (newSeaRegions != null)
				{
					instance.sea_regions = newSeaRegions;
				}
			}
		}
		if (instance == null)
		{
			instance = new IslandDataMap();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes each level as its own varint under field 1 (unpacked). The Read below accepts this
	/// form and the packed form.
	/// </summary>
	private static void Write(ExperienceLevelData instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(ExperienceLevelData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ExperienceLevelData), instance.GetType());
		}
		List<int> xp_levels = instance.xp_levels;
		if (xp_levels != null)
		{
			using (List<int>.Enumerator enumerator = xp_levels.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					int xpLevel = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
					ProtoWriter.WriteInt32(xpLevel, dest);
				}
			}
		}
	}

	/// <summary>
	/// Decodes the experience levels, appending to any existing xp_levels list.
	/// </summary>
	private static ExperienceLevelData Read(ExperienceLevelData instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (instance == null)
				{
					instance = new ExperienceLevelData();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.SkipField();
			}
			else
			{
				if (instance == null)
				{
					instance = new ExperienceLevelData();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				List<int> xpLevels = instance.xp_levels;
				List<int> originalList = xpLevels;
				if (xpLevels == null)
				{
					xpLevels = new List<int>();
				}
				// Wire type String on an int field means packed encoding. For example, levels 5
				// and 10 packed arrive as one length-delimited record, and HasSubValue keeps
				// yielding varints until the record's end.
				if (source.WireType == WireType.String)
				{
					SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
					{
						xpLevels.Add(source.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
				else
				{
					// Unpacked form: one header per value, with consecutive field-1 headers
					// consumed in a single pass.
					int fieldNumber = source.FieldNumber;
					do
					{
						xpLevels.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				List<int> newXpLevels;
				// As in the other readers, only a newly created list is assigned back to the
				// instance.
				if ((newXpLevels = xpLevels) != null && originalList == newXpLevels)
				{
					newXpLevels = null;
				}
				if (newXpLevels != null)
				{
					instance.xp_levels = newXpLevels;
				}
			}
		}
		if (instance == null)
		{
			instance = new ExperienceLevelData();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Encodes the whole save as fields 1 to 36 in fixed order. Reference-type members that are
	/// null are omitted. Int and float scalars equal to zero are omitted, except Fuel.
	/// </summary>
	private static void Write(GameSaveData instance, ProtoWriter dest)
	{
		// Exact-type check, as in the other writers.
		if (instance.GetType() != typeof(GameSaveData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GameSaveData), instance.GetType());
		}
		// Repeated message fields such as this one write one length-prefixed record per element,
		// each through the element type's own Write overload.
		List<InventoryCollection> inventoryData = instance.InventoryData;
		if (inventoryData != null)
		{
			using (List<InventoryCollection>.Enumerator enumerator = inventoryData.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					InventoryCollection inventoryCollection = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					SubItemToken subItemToken = ProtoWriter.StartSubItem(inventoryCollection, dest);
					ProtoSerializer.Write(inventoryCollection, dest);
					ProtoWriter.EndSubItem(subItemToken, dest);
				}
			}
		}
		List<ObjectModification> islandModifications = instance.IslandModifications;
		if (islandModifications != null)
		{
			foreach (ObjectModification objectModification in islandModifications)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(objectModification, dest);
				ProtoSerializer.Write(objectModification, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		List<CharacterData> crewData = instance.CrewData;
		if (crewData != null)
		{
			foreach (CharacterData characterData in crewData)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(characterData, dest);
				ProtoSerializer.Write(characterData, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		// Single nested messages are written only when present. A null member produces no field,
		// so a reader leaves it at whatever default the object has.
		PhotoSetDataSaveState photoData = instance.PhotoData;
		if (photoData != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			SubItemToken subItemToken = ProtoWriter.StartSubItem(photoData, dest);
			ProtoSerializer.Write(photoData, dest);
			ProtoWriter.EndSubItem(subItemToken, dest);
		}
		SerializedMapData boatMapData = instance.BoatMapData;
		if (boatMapData != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			SubItemToken subItemToken = ProtoWriter.StartSubItem(boatMapData, dest);
			ProtoSerializer.Write(boatMapData, dest);
			ProtoWriter.EndSubItem(subItemToken, dest);
		}
		BoatData boatData = instance.BoatData;
		if (boatData != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			SubItemToken subItemToken = ProtoWriter.StartSubItem(boatData, dest);
			ProtoSerializer.Write(boatData, dest);
			ProtoWriter.EndSubItem(subItemToken, dest);
		}
		SeaData seaData = instance.SeaData;
		if (seaData != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			SubItemToken subItemToken = ProtoWriter.StartSubItem(seaData, dest);
			ProtoSerializer.Write(seaData, dest);
			ProtoWriter.EndSubItem(subItemToken, dest);
		}
		List<PurchasedClothingDefinition> purchasedClothing = instance.PurchasedClothing;
		if (purchasedClothing != null)
		{
			foreach (PurchasedClothingDefinition purchasedClothingDefinition in purchasedClothing)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(purchasedClothingDefinition, dest);
				ProtoSerializer.Write(purchasedClothingDefinition, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		MasterMapData homeIsland = instance.HomeIsland;
		if (homeIsland != null)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
			SubItemToken subItemToken = ProtoWriter.StartSubItem(homeIsland, dest);
			ProtoSerializer.Write(homeIsland, dest);
			ProtoWriter.EndSubItem(subItemToken, dest);
		}
		PlayerDialogueData activeDialogueData = instance.ActiveDialogueData;
		if (activeDialogueData != null)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			SubItemToken subItemToken = ProtoWriter.StartSubItem(activeDialogueData, dest);
			ProtoSerializer.Write(activeDialogueData, dest);
			ProtoWriter.EndSubItem(subItemToken, dest);
		}
		// Boat accessories share the clothing element type and writer but use their own field
		// number, 11, so the two lists stay separate on the wire.
		List<PurchasedClothingDefinition> purchasedBoatAccessories = instance.PurchasedBoatAccessories;
		if (purchasedBoatAccessories != null)
		{
			foreach (PurchasedClothingDefinition purchasedClothingDefinition in purchasedBoatAccessories)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(purchasedClothingDefinition, dest);
				ProtoSerializer.Write(purchasedClothingDefinition, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		UnlockedCraftingRecipesData unlockedCraftingRecipes = instance.UnlockedCraftingRecipes;
		if (unlockedCraftingRecipes != null)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
			SubItemToken subItemToken = ProtoWriter.StartSubItem(unlockedCraftingRecipes, dest);
			ProtoSerializer.Write(unlockedCraftingRecipes, dest);
			ProtoWriter.EndSubItem(subItemToken, dest);
		}
		// The array is written unpacked, one varint per element under field 13. A null array
		// writes nothing.
		int[] currencies = instance.Currencies;
		if (currencies != null)
		{
			for (int i = 0; i < currencies.Length; i++)
			{
				int currency = currencies[i];
				ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
				ProtoWriter.WriteInt32(currency, dest);
			}
		}
		// Fuel is required, so it is written even at zero. The other scalars equal to their default
		// of zero are omitted. A reader therefore has to treat an absent field as zero, not as unknown.
		float fuel = instance.Fuel;
		ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(fuel, dest);
		int regularXP = instance.RegularXP;
		// This zero check is what makes a zero-valued count or id vanish from the stream. Any
		// value other than zero, including negatives, is written.
		if (regularXP != 0)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
			ProtoWriter.WriteInt32(regularXP, dest);
		}
		int xPLevel = instance.XPLevel;
		if (xPLevel != 0)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
			ProtoWriter.WriteInt32(xPLevel, dest);
		}
		int islandId = instance.IslandId;
		if (islandId != 0)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
			ProtoWriter.WriteInt32(islandId, dest);
		}
		int dropRotation = instance.DropRotation;
		if (dropRotation != 0)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
			ProtoWriter.WriteInt32(dropRotation, dest);
		}
		int lastRegeneration = instance.LastRegeneration;
		if (lastRegeneration != 0)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
			ProtoWriter.WriteInt32(lastRegeneration, dest);
		}
		int saveTimestamp = instance.SaveTimestamp;
		if (saveTimestamp != 0)
		{
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
			ProtoWriter.WriteInt32(saveTimestamp, dest);
		}
		// Each dictionary entry becomes its own length-delimited field-21 record holding the key
		// and value. Entries are written in the dictionary's enumeration order.
		Dictionary<string, int> eventKeyDictionary = instance.EventKeyDictionary;
		if (eventKeyDictionary != null)
		{
			foreach (KeyValuePair<string, int> current in eventKeyDictionary)
			{
				ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
				// The sub-item is opened with null rather than the entry. The token still delimits
				// the pair's bytes, so a reader can find where each entry ends.
				SubItemToken subItemToken = ProtoWriter.StartSubItem(null, dest);
				ProtoSerializer.Write(current, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		int activeJourneyState = instance.ActiveJourneyState;
		if (activeJourneyState != 0)
		{
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
			ProtoWriter.WriteInt32(activeJourneyState, dest);
		}
		int maxModificationId = instance.MaxModificationId;
		if (maxModificationId != 0)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
			ProtoWriter.WriteInt32(maxModificationId, dest);
		}
		int maxDialogueId = instance.MaxDialogueId;
		if (maxDialogueId != 0)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.Variant, dest);
			ProtoWriter.WriteInt32(maxDialogueId, dest);
		}
		int maxItemId = instance.MaxItemId;
		if (maxItemId != 0)
		{
			ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
			ProtoWriter.WriteInt32(maxItemId, dest);
		}
		int maxCrewId = instance.MaxCrewId;
		if (maxCrewId != 0)
		{
			ProtoWriter.WriteFieldHeader(26, WireType.Variant, dest);
			ProtoWriter.WriteInt32(maxCrewId, dest);
		}
		string homeIslandTitle = instance.HomeIslandTitle;
		// Only null is omitted. An empty title is still written, as a zero-length string.
		if (homeIslandTitle != null)
		{
			ProtoWriter.WriteFieldHeader(27, WireType.String, dest);
			ProtoWriter.WriteString(homeIslandTitle, dest);
		}
		int gameStartTimestamp = instance.GameStartTimestamp;
		if (gameStartTimestamp != 0)
		{
			ProtoWriter.WriteFieldHeader(28, WireType.Variant, dest);
			ProtoWriter.WriteInt32(gameStartTimestamp, dest);
		}
		List<int> socialFriends = instance.SocialFriends;
		if (socialFriends != null)
		{
			// Friend ids are written unpacked, one field-29 header per int.
			foreach (int socialFriend in socialFriends)
			{
				ProtoWriter.WriteFieldHeader(29, WireType.Variant, dest);
				ProtoWriter.WriteInt32(socialFriend, dest);
			}
		}
		List<ObjectModification> sailingModifications = instance.SailingModifications;
		if (sailingModifications != null)
		{
			foreach (ObjectModification objectModification in sailingModifications)
			{
				ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(objectModification, dest);
				ProtoSerializer.Write(objectModification, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		int maxSailingModificationId = instance.MaxSailingModificationId;
		if (maxSailingModificationId != 0)
		{
			ProtoWriter.WriteFieldHeader(31, WireType.Variant, dest);
			ProtoWriter.WriteInt32(maxSailingModificationId, dest);
		}
		float photoEnergy = instance.PhotoEnergy;
		// The comparison follows float rules: negative zero equals 0f and is omitted, while NaN
		// compares unequal and is written.
		if (photoEnergy != 0f)
		{
			ProtoWriter.WriteFieldHeader(32, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(photoEnergy, dest);
		}
		List<AchievementCollectedStatus> achievementsCollected = instance.AchievementsCollected;
		if (achievementsCollected != null)
		{
			foreach (AchievementCollectedStatus achievementCollectedStatus in achievementsCollected)
			{
				ProtoWriter.WriteFieldHeader(33, WireType.String, dest);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(achievementCollectedStatus, dest);
				ProtoSerializer.Write(achievementCollectedStatus, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		List<CollectionCount> collectedCreatures = instance.CollectedCreatures;
		if (collectedCreatures != null)
		{
			foreach (CollectionCount collectionCount in collectedCreatures)
			{
				ProtoWriter.WriteFieldHeader(34, WireType.String, dest);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(collectionCount, dest);
				ProtoSerializer.Write(collectionCount, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		int reputation = instance.Reputation;
		if (reputation != 0)
		{
			ProtoWriter.WriteFieldHeader(35, WireType.Variant, dest);
			ProtoWriter.WriteInt32(reputation, dest);
		}
		// Field 36 is the last one written. The ascending field order is kept throughout the
		// method.
		MasterMapDiffData homeIslandMapDiff = instance.HomeIslandMapDiff;
		if (homeIslandMapDiff != null)
		{
			ProtoWriter.WriteFieldHeader(36, WireType.String, dest);
			SubItemToken subItemToken = ProtoWriter.StartSubItem(homeIslandMapDiff, dest);
			ProtoSerializer.Write(homeIslandMapDiff, dest);
			ProtoWriter.EndSubItem(subItemToken, dest);
		}
	}
}
