/*
 * Defines the kinds of save change and a protobuf record for one change, holding its type, a
 * timestamp, generic int, float and string argument arrays, typed argument objects for character,
 * dialogue, photo and map data, and a checksum. A new transaction has every array and object
 * argument null and every int zero until set.
 */
using ProtoBuf;

/// <summary>
/// Stored by underlying integer value, so new types belong at the end; inserting or reordering
/// entries would change the meaning of transactions already saved.
/// </summary>
public enum SaveTransactionType {
	AddInventoryItem,
	RemoveInventoryItem,
	ModifyCurrency,
	SetFuelLevel,
	ModifyXp,
	SetXpLevel,
	SetEventKey,
	AddModification,
	RemoveModification,
	ModifyModification,
	SetActiveSeaObject,
	SetActiveJourneyState,
	UnlockSeaRegion,
	VisitSeaObject,
	SetSocialIslandFriend,
	UnlockCraftingRecipe,
	ModifyPurchasedClothingCount,
	ModifyPurchasedBoatAccessory,
	SetBoatType,
	SetCharName,
	SetCharAccessory,
	AddChar,
	RemoveChar,
	SetRetired,
	AddPhoto,
	RemovePhoto,
	AddDialogue,
	RemoveDialogue,
	SetDialogueTargetCompleted,
	SetAccepted,
	SetRewardGiven,
	AddGridItem,
	RemoveGridItem,
	MoveGridItem,
	SetWallpaper,
	SetGridHeight,
	SetGridTerrain,
	SetObjectProperty,
	AddSubsection,
	SetHomeIslandName,
	ReplaceChar,
	SetDialogueSourceCompleted,
	SetActiveMissionId,
	AddSailingObjectModification,
	RemoveSailingObjectModification,
	SetCharacterHitPoints,
	SetBoatHitPoints,
	SetRegenerationTime,
	SetBoatAccessory,
	SetCharacterSkillExperience,
	SetCharacterSkillLevel,
	SetPhotoEnergy,
	SetCharacterStatus,
	SetAchievementCollectionStatus,
	SetCreatureCollected,
	SetReputation,
	SetGridItemDiff,
	RemoveGridItemDiff,
	SetPropertyDiff,
	AddSubsectionDiff,
	SetWallpaperDiff,
	SetGridTerrainDiff,
	AddInventoryCollection,
	ModifyInventoryCollection
}

[ProtoContract]
public class SaveTransaction {
	[ProtoMember(1)]
	public SaveTransactionType TransactionType;
	
	[ProtoMember(2)]
	public int timestamp;
	
	[ProtoMember(3)]
	public int[] IntArgs;
	
	[ProtoMember(4)]
	public float[] FloatArgs;
	
	[ProtoMember(5)]
	public string[] StringArgs;

	[ProtoMember(6)]
	public CharacterData CharDataArg;

	[ProtoMember(7)]
	public DialogueData DialogueDataArg;
	
	[ProtoMember(8)]
	public PhotoDataSaveState PhotoDataSaveStateArg;
	
	[ProtoMember(9)]
	public SerializedMapData SerializedMapDataArg;

	/// <summary>
	/// A plain field; nothing in this class computes or checks it.
	/// </summary>
	[ProtoMember(10)]
	public int checksum;
}
