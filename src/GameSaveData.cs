/*
 * Root protobuf message for a saved game, collecting inventory, crew, photos, boat and sea state,
 * the home island map and its diff, object modifications, currencies, id counters and timestamps.
 * protobuf-net matches fields by tag number, not declaration order, so the out-of-sequence tags
 * here work and must stay unchanged for older saves to load. When a tag is absent from the stream,
 * the field keeps its initializer value.
 */
using ProtoBuf;

using System.Collections.Generic;

[ProtoContract]
public class GameSaveData
{
	/// <summary>
	/// Initialized so the list exists even when no modifications were saved; SailingModifications
	/// is set up the same way.
	/// </summary>
	[ProtoMember(2)]
	public List<ObjectModification> IslandModifications = new List<ObjectModification>();

	[ProtoMember(1)]
	public List<InventoryCollection> InventoryData;

	/// <summary>
	/// IsRequired writes the value even at zero, which protobuf-net would otherwise skip as its
	/// default, so a saved zero loads as zero and not as the initializer's 25.
	/// </summary>
	[ProtoMember(14, IsRequired = true)]
	public float Fuel = 25f;

	[ProtoMember(15)]
	public int RegularXP = 0;

	[ProtoMember(16)]
	public int XPLevel = 0;

	/// <summary>
	/// A saved -1 round-trips, but a saved 0 equals the implicit default, is not written, and loads
	/// back as -1.
	/// </summary>
	[ProtoMember(17)]
	public int IslandId = -1;

	[ProtoMember(18)]
	public int DropRotation = 0;

	[ProtoMember(3)]
	public List<CharacterData> CrewData;

	[ProtoMember(4)]
	public PhotoSetDataSaveState PhotoData;

	[ProtoMember(5)]
	public SerializedMapData BoatMapData;

	[ProtoMember(6)]
	public BoatData BoatData;

	[ProtoMember(7)]
	public SeaData SeaData;

	[ProtoMember(8)]
	public List<PurchasedClothingDefinition> PurchasedClothing;

	[ProtoMember(9)]
	public MasterMapData HomeIsland;

	/// <summary>
	/// Starts at 1, and a saved 0 is skipped and reloads as 1; MaxItemId, MaxCrewId, MaxDialogueId
	/// and MaxSailingModificationId follow the same rule.
	/// </summary>
	[ProtoMember(23)]
	public int MaxModificationId = 1;

	[ProtoMember(25)]
	public int MaxItemId = 1;

	[ProtoMember(26)]
	public int MaxCrewId = 1;

	[ProtoMember(10)]
	public PlayerDialogueData ActiveDialogueData;

	[ProtoMember(24)]
	public int MaxDialogueId = 1;

	[ProtoMember(11)]
	public List<PurchasedClothingDefinition> PurchasedBoatAccessories;

	[ProtoMember(12)]
	public UnlockedCraftingRecipesData UnlockedCraftingRecipes;

	[ProtoMember(13)]
	public int[] Currencies;

	[ProtoMember(19)]
	public int LastRegeneration;

	[ProtoMember(21)]
	public Dictionary<string, int> EventKeyDictionary;

	[ProtoMember(22)]
	public int ActiveJourneyState = 0;

	[ProtoMember(20)]
	public int SaveTimestamp;

	[ProtoMember(27)]
	public string HomeIslandTitle;

	[ProtoMember(28)]
	public int GameStartTimestamp;

	[ProtoMember(29)]
	public List<int> SocialFriends;

	[ProtoMember(30)]
	public List<ObjectModification> SailingModifications = new List<ObjectModification>();

	[ProtoMember(31)]
	public int MaxSailingModificationId = 1;

	[ProtoMember(32)]
	public float PhotoEnergy;

	[ProtoMember(33)]
	public List<AchievementCollectedStatus> AchievementsCollected;

	[ProtoMember(34)]
	public List<CollectionCount> CollectedCreatures;

	[ProtoMember(35)]
	public int Reputation;

	[ProtoMember(36)]
	public MasterMapDiffData HomeIslandMapDiff;
}
