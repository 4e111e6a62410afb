/*
 * Reads protobuf-encoded save data into GameSaveData, ServerGameState and InventoryItem objects,
 * and writes ServerGameState and InventoryItem back out. Each Read loops over field headers until
 * the current message or sub-item ends, routes each field number to one member and skips unknown
 * numbers. The target object is created lazily on the first field and registered with NoteObject
 * right after creation. Nested messages are read between StartSubItem and EndSubItem calls that
 * bracket a recursive Read or Write. Read merges into an object passed in: lists and arrays are
 * appended to, nested objects are updated, and scalars are overwritten.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Maps wire fields to members: 1 InventoryData, 2 IslandModifications, 3 CrewData, 4
	/// PhotoData, 5 BoatMapData, 6 BoatMapData's neighbour BoatData, 7 SeaData, 8
	/// PurchasedClothing, 9 HomeIsland, 10 ActiveDialogueData, 11 PurchasedBoatAccessories, 12
	/// UnlockedCraftingRecipes, 13 Currencies, 14 Fuel, 15 RegularXP, 16 XPLevel, and 17 through 36
	/// as tested below. A null instance yields a new object. A non-null instance is filled in
	/// place, so existing list contents are kept. The method never returns null.
	/// </summary>
	private static GameSaveData Read(GameSaveData instance, ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
		// ends the loop. Each branch consumes the whole value of its field before the next header
		// is read.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			// Fields 1 to 16 are handled by the else branch that pairs with each "field != n"
			// test, from the innermost outward. For example, field 16 lands in the else at the
			// XPLevel read, and field 1 lands in the outermost else at the InventoryData list.
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (field != 6)
								{
									if (field != 7)
									{
										if (field != 8)
										{
											if (field != 9)
											{
												if (field != 10)
												{
													if (field != 11)
													{
														if (field != 12)
														{
															if (field != 13)
															{
																if (field != 14)
																{
																	if (field != 15)
																	{
																		if (field != 16)
																		{
																			// From field 17 onward, each number is tested in
																			// turn, and its branch ends with continue so that
																			// later tests are skipped. Only a number matching
																			// none of 17 to 36 falls through to the SkipField at
																			// the bottom.
																			if (field == 17)
																			{
																				// This guard appears before every member access
																				// because the instance may still be null when the
																				// first field arrives. NoteObject is called directly
																				// after construction so that the reader has the
																				// object registered before any nested data is read
																				// into it.
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				// Plain int fields are read as Int32 and overwrite
																				// any value the instance already had. If the same
																				// field occurs twice, the later value wins.
																				instance.IslandId = source.ReadInt32();
																				continue;
																			}
																			if (field == 18)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				instance.DropRotation = source.ReadInt32();
																				continue;
																			}
																			if (field == 19)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				instance.LastRegeneration = source.ReadInt32();
																				continue;
																			}
																			if (field == 20)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				instance.SaveTimestamp = source.ReadInt32();
																				continue;
																			}
																			if (field == 21)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				// Entries are added to the existing dictionary when
																				// there is one. A fresh dictionary is built only
																				// when the member is null.
																				Dictionary<string, int> eventKeyDictionary = instance.EventKeyDictionary;
																				Dictionary<string, int> oldEventKeyDictionary = eventKeyDictionary;
																				if (eventKeyDictionary == null)
																				{
																					eventKeyDictionary = new Dictionary<string, int>();
																				}
																				// Each map entry is sent as its own length-delimited
																				// sub-message carrying the same field number. The
																				// number is captured here so that TryReadFieldHeader
																				// keeps consuming consecutive entries of field 21
																				// and stops at the first header with a different
																				// number.
																				int fieldNumber = source.FieldNumber;
																				Dictionary<string, int> obj;
																				do
																				{
																					// The entry is decoded by the KeyValuePair overload
																					// of Read, starting from a default pair. The entry
																					// is then added through ICollection.Add, which on
																					// Dictionary throws ArgumentException if the key is
																					// already present, whether it came from an earlier
																					// entry or from the existing dictionary.
																					KeyValuePair<string, int> item = default(KeyValuePair<string, int>);
																					SubItemToken token = ProtoReader.StartSubItem(source);
																					KeyValuePair<string, int> readItem = Read(item, source);
																					ProtoReader.EndSubItem(token, source);
																					((ICollection<KeyValuePair<string, int>>)eventKeyDictionary).Add(readItem);
																				}
																				while (source.TryReadFieldHeader(fieldNumber));
																				// The member is written back only when a new
																				// dictionary was created. An existing dictionary was
																				// mutated in place and needs no reassignment.
																				obj = ((oldEventKeyDictionary != eventKeyDictionary) ? eventKeyDictionary : null);
																				if (obj != null)
																				{
																					instance.EventKeyDictionary = obj;
																				}
																				continue;
																			}
																			if (field == 22)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				instance.ActiveJourneyState = source.ReadInt32();
																				continue;
																			}
																			if (field == 23)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				instance.MaxModificationId = source.ReadInt32();
																				continue;
																			}
																			if (field == 24)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				instance.MaxDialogueId = source.ReadInt32();
																				continue;
																			}
																			if (field == 25)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				instance.MaxItemId = source.ReadInt32();
																				continue;
																			}
																			if (field == 26)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				instance.MaxCrewId = source.ReadInt32();
																				continue;
																			}
																			if (field == 27)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				// The string is assigned only when ReadString
																				// returns non-null, so a null result leaves the
																				// previous title in place.
																				string homeIslandTitle = source.ReadString();
																				if (homeIslandTitle != null)
																				{
																					instance.HomeIslandTitle = homeIslandTitle;
																				}
																				continue;
																			}
																			if (field == 28)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				instance.GameStartTimestamp = source.ReadInt32();
																				continue;
																			}
																			if (field == 29)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				// The same append-in-place pattern is used as for
																				// the dictionary. Values read here are added after
																				// any friends already in the list.
																				List<int> socialFriends = instance.SocialFriends;
																				List<int> oldSocialFriends = socialFriends;
																				if (socialFriends == null)
																				{
																					socialFriends = new List<int>();
																				}
																				// Repeated ints may arrive unpacked, as one Variant
																				// header per value, or packed, as a single
																				// length-delimited block of varints. The wire type
																				// of the current header decides which way to read.
																				WireType wireType = source.WireType;
																				List<int> newSocialFriends;
																				if (wireType != WireType.String)
																				{
																					// Unpacked case: values keep being read while the
																					// next header repeats this field number. For
																					// example, three consecutive field-29 headers add
																					// three ints in one pass.
																					int fieldNumber = source.FieldNumber;
																					do
																					{
																						socialFriends.Add(source.ReadInt32());
																					}
																					while (source.TryReadFieldHeader(fieldNumber));
																				}
																				else
																				{
																					// Packed case: HasSubValue reports whether Variant
																					// data remains inside the length-prefixed block.
																					// EndSubItem then returns the reader to the
																					// enclosing message.
																					SubItemToken token = ProtoReader.StartSubItem(source);
																					while (ProtoReader.HasSubValue(WireType.Variant, source))
																					{
																						socialFriends.Add(source.ReadInt32());
																					}
																					ProtoReader.EndSubItem(token, source);
																				}
																				// Reassign only if a new list replaced a null
																				// member.
																				newSocialFriends = ((oldSocialFriends != socialFriends) ? socialFriends : null);
																				if (newSocialFriends != null)
																				{
																					instance.SocialFriends = newSocialFriends;
																				}
																				continue;
																			}
																			if (field == 30)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				List<ObjectModification> sailingModifications = instance.SailingModifications;
																				List<ObjectModification> oldSailingModifications = sailingModifications;
																				if (sailingModifications == null)
																				{
																					sailingModifications = new List<ObjectModification>();
																				}
																				int fieldNumber = source.FieldNumber;
																				List<ObjectModification> newSailingModifications;
																				do
																				{
																					SubItemToken token = ProtoReader.StartSubItem(source);
																					// Passing null makes the ObjectModification overload
																					// of Read create a fresh element for each entry.
																					// Every repeated sub-message therefore becomes a
																					// separate list item, with nothing merged between
																					// entries.
																					ObjectModification item = Read((ObjectModification)null, source);
																					ProtoReader.EndSubItem(token, source);
																					sailingModifications.Add(item);
																				}
																				while (source.TryReadFieldHeader(fieldNumber));
																				// An existing list was appended to in place, so only
																				// a newly created list needs to be stored.
																				newSailingModifications = ((oldSailingModifications != sailingModifications) ? sailingModifications : null);
																				if (newSailingModifications != null)
																				{
																					instance.SailingModifications = newSailingModifications;
																				}
																				continue;
																			}
																			if (field == 31)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				instance.MaxSailingModificationId = source.ReadInt32();
																				continue;
																			}
																			if (field == 32)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				// PhotoEnergy is stored as a 32-bit float via
																				// ReadSingle. Field 14, Fuel, is read the same way.
																				instance.PhotoEnergy = source.ReadSingle();
																				continue;
																			}
																			if (field == 33)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				// Achievements follow the same pattern as fields 30
																				// and 34. Each element is a separate sub-message,
																				// and elements are appended to any list already
																				// present.
																				List<AchievementCollectedStatus> achievementsCollected = instance.AchievementsCollected;
																				List<AchievementCollectedStatus> oldAchievementsCollected = achievementsCollected;
																				if (achievementsCollected == null)
																				{
																					achievementsCollected = new List<AchievementCollectedStatus>();
																				}
																				int fieldNumber = source.FieldNumber;
																				List<AchievementCollectedStatus> newAchievementsCollected;
																				do
																				{
																					SubItemToken token = ProtoReader.StartSubItem(source);
																					AchievementCollectedStatus item = Read((AchievementCollectedStatus)null, source);
																					ProtoReader.EndSubItem(token, source);
																					achievementsCollected.Add(item);
																				}
																				while (source.TryReadFieldHeader(fieldNumber));
																				newAchievementsCollected = ((oldAchievementsCollected != achievementsCollected) ? achievementsCollected : null);
																				if (newAchievementsCollected != null)
																				{
																					instance.AchievementsCollected = newAchievementsCollected;
																				}
																				continue;
																			}
																			if (field == 34)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				List<CollectionCount> collectedCreatures = instance.CollectedCreatures;
																				List<CollectionCount> oldCollectedCreatures = collectedCreatures;
																				if (collectedCreatures == null)
																				{
																					collectedCreatures = new List<CollectionCount>();
																				}
																				int fieldNumber = source.FieldNumber;
																				List<CollectionCount> newCollectedCreatures;
																				do
																				{
																					SubItemToken token = ProtoReader.StartSubItem(source);
																					CollectionCount item = Read((CollectionCount)null, source);
																					ProtoReader.EndSubItem(token, source);
																					collectedCreatures.Add(item);
																				}
																				while (source.TryReadFieldHeader(fieldNumber));
																				newCollectedCreatures = ((oldCollectedCreatures != collectedCreatures) ? collectedCreatures : null);
																				if (newCollectedCreatures != null)
																				{
																					instance.CollectedCreatures = newCollectedCreatures;
																				}
																				continue;
																			}
																			if (field == 35)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				instance.Reputation = source.ReadInt32();
																				continue;
																			}
																			if (field == 36)
																			{
																				if (instance == null)
																				{
																					instance = new GameSaveData();
																					ProtoReader.NoteObject(instance, source);
																				}
																				// The current HomeIslandMapDiff, possibly null, is
																				// passed into its own Read, so the nested data
																				// merges into the existing object. The member is
																				// replaced only by a non-null result.
																				MasterMapDiffData masterMapDiffData = instance.HomeIslandMapDiff;
																				SubItemToken token = ProtoReader.StartSubItem(source);
																				MasterMapDiffData readMasterMapDiffData = ProtoSerializer.Read(masterMapDiffData, source);
																				ProtoReader.EndSubItem(token, source);
																				if (readMasterMapDiffData != null)
																				{
																					instance.HomeIslandMapDiff = readMasterMapDiffData;
																				}
																				continue;
																			}
																			// An unknown field still forces the instance into
																			// existence before SkipField discards the value. A
																			// message made only of unknown fields therefore
																			// returns an empty GameSaveData rather than null.
																			if (instance == null)
																			{
																				instance = new GameSaveData();
																				ProtoReader.NoteObject(instance, source);
																			}
																			source.SkipField();
																		}
																		else
																		{
																			if (instance == null)
																			{
																				instance = new GameSaveData();
																				ProtoReader.NoteObject(instance, source);
																			}
																			// Field 16 is XPLevel, and field 15 is RegularXP;
																			// both are Int32 values that overwrite.
																			instance.XPLevel = source.ReadInt32();
																		}
																	}
																	else
																	{
																		if (instance == null)
																		{
																			instance = new GameSaveData();
																			ProtoReader.NoteObject(instance, source);
																		}
																		instance.RegularXP = source.ReadInt32();
																	}
																}
																else
																{
																	if (instance == null)
																	{
																		instance = new GameSaveData();
																		ProtoReader.NoteObject(instance, source);
																	}
																	// Field 14, Fuel, is a float read with ReadSingle.
																	instance.Fuel = source.ReadSingle();
																}
															}
															else
															{
																if (instance == null)
																{
																	instance = new GameSaveData();
																	ProtoReader.NoteObject(instance, source);
																}
																// Field 13, Currencies, is an int array. New values
																// are gathered into a temporary list in packed or
																// unpacked form, then joined after the existing
																// array.
																int[] currencies = instance.Currencies;
																List<int> values = new List<int>();
																if (source.WireType != WireType.String)
																{
																	int fieldNumber = source.FieldNumber;
																	do
																	{
																		values.Add(source.ReadInt32());
																	}
																	while (source.TryReadFieldHeader(fieldNumber));
																}
																else
																{
																	SubItemToken token = ProtoReader.StartSubItem(source);
																	while (ProtoReader.HasSubValue(WireType.Variant, source))
																	{
																		values.Add(source.ReadInt32());
																	}
																	ProtoReader.EndSubItem(token, source);
																}
																int oldLength;
																if (currencies == null)
																{
																	oldLength = 0;
																}
																else
																{
																	oldLength = currencies.Length;
																}
																// The result is the old elements followed by the new
																// ones. For example, existing {5, 7} plus read
																// values {1, 2, 3} gives a length of 2 + 3 = 5 and
																// the array {5, 7, 1, 2, 3}. A null existing array
																// counts as length 0, so the result is just the read
																// values.
																int[] merged = new int[oldLength + values.Count];
																if (oldLength != 0)
																{
																	currencies.CopyTo(merged, 0);
																}
																values.CopyTo(merged, oldLength);
																if (merged != null)
																{
																	instance.Currencies = merged;
																}
															}
														}
														else
														{
															if (instance == null)
															{
																instance = new GameSaveData();
																ProtoReader.NoteObject(instance, source);
															}
															// Field 12 merges into the current
															// UnlockedCraftingRecipes object through that type's
															// Read. This is the same sub-item pattern used for
															// fields 4 to 7, 9, 10 and 36.
															UnlockedCraftingRecipesData unlockedCraftingRecipesData = instance.UnlockedCraftingRecipes;
															SubItemToken token = ProtoReader.StartSubItem(source);
															UnlockedCraftingRecipesData readUnlockedCraftingRecipesData = ProtoSerializer.Read(unlockedCraftingRecipesData, source);
															ProtoReader.EndSubItem(token, source);
															if (readUnlockedCraftingRecipesData != null)
															{
																instance.UnlockedCraftingRecipes = readUnlockedCraftingRecipesData;
															}
														}
													}
													else
													{
														if (instance == null)
														{
															instance = new GameSaveData();
															ProtoReader.NoteObject(instance, source);
														}
														// Field 11 appends PurchasedClothingDefinition
														// entries to PurchasedBoatAccessories. It uses the
														// same element type and reading code as field 8, but
														// targets a different list.
														List<PurchasedClothingDefinition> purchasedBoatAccessories = instance.PurchasedBoatAccessories;
														List<PurchasedClothingDefinition> oldPurchasedBoatAccessories = purchasedBoatAccessories;
														if (purchasedBoatAccessories == null)
														{
															purchasedBoatAccessories = new List<PurchasedClothingDefinition>();
														}
														int fieldNumber = source.FieldNumber;
														List<PurchasedClothingDefinition> newPurchasedBoatAccessories;
														do
														{
															SubItemToken token = ProtoReader.StartSubItem(source);
															PurchasedClothingDefinition item = Read((PurchasedClothingDefinition)null, source);
															ProtoReader.EndSubItem(token, source);
															purchasedBoatAccessories.Add(item);
														}
														while (source.TryReadFieldHeader(fieldNumber));
														newPurchasedBoatAccessories = ((oldPurchasedBoatAccessories != purchasedBoatAccessories) ? purchasedBoatAccessories : null);
														if (newPurchasedBoatAccessories != null)
														{
															instance.PurchasedBoatAccessories = newPurchasedBoatAccessories;
														}
													}
												}
												else
												{
													if (instance == null)
													{
														instance = new GameSaveData();
														ProtoReader.NoteObject(instance, source);
													}
													// Field 10 merges into ActiveDialogueData. If the
													// member was null, the nested Read receives null and
													// returns a new object.
													PlayerDialogueData playerDialogueData = instance.ActiveDialogueData;
													SubItemToken token = ProtoReader.StartSubItem(source);
													PlayerDialogueData readPlayerDialogueData = ProtoSerializer.Read(playerDialogueData, source);
													ProtoReader.EndSubItem(token, source);
													if (readPlayerDialogueData != null)
													{
														instance.ActiveDialogueData = readPlayerDialogueData;
													}
												}
											}
											else
											{
												if (instance == null)
												{
													instance = new GameSaveData();
													ProtoReader.NoteObject(instance, source);
												}
												// Field 9 merges into HomeIsland (MasterMapData).
												// Field 36 handles the separate HomeIslandMapDiff.
												MasterMapData masterMapData = instance.HomeIsland;
												SubItemToken token = ProtoReader.StartSubItem(source);
												MasterMapData readMasterMapData = ProtoSerializer.Read(masterMapData, source);
												ProtoReader.EndSubItem(token, source);
												if (readMasterMapData != null)
												{
													instance.HomeIsland = readMasterMapData;
												}
											}
										}
										else
										{
											if (instance == null)
											{
												instance = new GameSaveData();
												ProtoReader.NoteObject(instance, source);
											}
											// Field 8 appends each length-delimited
											// PurchasedClothingDefinition entry to
											// PurchasedClothing.
											List<PurchasedClothingDefinition> purchasedClothing = instance.PurchasedClothing;
											List<PurchasedClothingDefinition> oldPurchasedClothing = purchasedClothing;
											if (purchasedClothing == null)
											{
												purchasedClothing = new List<PurchasedClothingDefinition>();
											}
											int fieldNumber = source.FieldNumber;
											List<PurchasedClothingDefinition> newPurchasedClothing;
											do
											{
												SubItemToken token = ProtoReader.StartSubItem(source);
												PurchasedClothingDefinition item = Read((PurchasedClothingDefinition)null, source);
												ProtoReader.EndSubItem(token, source);
												purchasedClothing.Add(item);
											}
											while (source.TryReadFieldHeader(fieldNumber));
											newPurchasedClothing = ((oldPurchasedClothing != purchasedClothing) ? purchasedClothing : null);
											if (newPurchasedClothing != null)
											{
												instance.PurchasedClothing = newPurchasedClothing;
											}
										}
									}
									else
									{
										if (instance == null)
										{
											instance = new GameSaveData();
											ProtoReader.NoteObject(instance, source);
										}
										// Field 7 merges the nested SeaData message.
										SeaData seaData = instance.SeaData;
										SubItemToken token = ProtoReader.StartSubItem(source);
										SeaData readSeaData = ProtoSerializer.Read(seaData, source);
										ProtoReader.EndSubItem(token, source);
										if (readSeaData != null)
										{
											instance.SeaData = readSeaData;
										}
									}
								}
								else
								{
									if (instance == null)
									{
										instance = new GameSaveData();
										ProtoReader.NoteObject(instance, source);
									}
									// Field 6 merges the nested BoatData message.
									BoatData boatData = instance.BoatData;
									SubItemToken token = ProtoReader.StartSubItem(source);
									BoatData readBoatData = ProtoSerializer.Read(boatData, source);
									ProtoReader.EndSubItem(token, source);
									if (readBoatData != null)
									{
										instance.BoatData = readBoatData;
									}
								}
							}
							else
							{
								if (instance == null)
								{
									instance = new GameSaveData();
									ProtoReader.NoteObject(instance, source);
								}
								// Field 5 merges the nested BoatMapData message, whose type is
								// SerializedMapData.
								SerializedMapData serializedMapData = instance.BoatMapData;
								SubItemToken token = ProtoReader.StartSubItem(source);
								SerializedMapData readSerializedMapData = ProtoSerializer.Read(serializedMapData, source);
								ProtoReader.EndSubItem(token, source);
								if (readSerializedMapData != null)
								{
									instance.BoatMapData = readSerializedMapData;
								}
							}
						}
						else
						{
							if (instance == null)
							{
								instance = new GameSaveData();
								ProtoReader.NoteObject(instance, source);
							}
							// Field 4 merges the nested PhotoData message, whose type is
							// PhotoSetDataSaveState.
							PhotoSetDataSaveState photoSetDataSaveState = instance.PhotoData;
							SubItemToken token = ProtoReader.StartSubItem(source);
							PhotoSetDataSaveState readPhotoSetDataSaveState = ProtoSerializer.Read(photoSetDataSaveState, source);
							ProtoReader.EndSubItem(token, source);
							if (readPhotoSetDataSaveState != null)
							{
								instance.PhotoData = readPhotoSetDataSaveState;
							}
						}
					}
					else
					{
						if (instance == null)
						{
							instance = new GameSaveData();
							ProtoReader.NoteObject(instance, source);
						}
						// Field 3 appends crew entries, each decoded as a fresh CharacterData.
						List<CharacterData> crewData = instance.CrewData;
						List<CharacterData> oldCrewData = crewData;
						if (crewData == null)
						{
							crewData = new List<CharacterData>();
						}
						int fieldNumber = source.FieldNumber;
						List<CharacterData> newCrewData;
						do
						{
							SubItemToken token = ProtoReader.StartSubItem(source);
							CharacterData item = Read((CharacterData)null, source);
							ProtoReader.EndSubItem(token, source);
							crewData.Add(item);
						}
						while (source.TryReadFieldHeader(fieldNumber));
						newCrewData = ((oldCrewData != crewData) ? crewData : null);
						if (newCrewData != null)
						{
							instance.CrewData = newCrewData;
						}
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new GameSaveData();
						ProtoReader.NoteObject(instance, source);
					}
					// Field 2 appends to IslandModifications using the ObjectModification reader,
					// the same one that field 30 uses for SailingModifications.
					List<ObjectModification> islandModifications = instance.IslandModifications;
					List<ObjectModification> oldIslandModifications = islandModifications;
					if (islandModifications == null)
					{
						islandModifications = new List<ObjectModification>();
					}
					int fieldNumber = source.FieldNumber;
					List<ObjectModification> newIslandModifications;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						ObjectModification item = Read((ObjectModification)null, source);
						ProtoReader.EndSubItem(token, source);
						islandModifications.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					newIslandModifications = ((oldIslandModifications != islandModifications) ? islandModifications : null);
					if (newIslandModifications != null)
					{
						instance.IslandModifications = newIslandModifications;
					}
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new GameSaveData();
					ProtoReader.NoteObject(instance, source);
				}
				// Field 1 appends inventory collections. A new list is allocated and assigned only
				// when the member was null.
				List<InventoryCollection> inventoryData = instance.InventoryData;
				List<InventoryCollection> oldInventoryData = inventoryData;
				if (inventoryData == null)
				{
					inventoryData = new List<InventoryCollection>();
				}
				int fieldNumber = source.FieldNumber;
				List<InventoryCollection> newInventoryData;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					InventoryCollection item = Read((InventoryCollection)null, source);
					ProtoReader.EndSubItem(token, source);
					inventoryData.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				newInventoryData = ((oldInventoryData != inventoryData) ? inventoryData : null);
				if (newInventoryData != null)
				{
					instance.InventoryData = newInventoryData;
				}
			}
		}
		// This covers an empty message, where no header was read, and guarantees a non-null
		// result.
		if (instance == null)
		{
			instance = new GameSaveData();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes a ServerGameState as fields 1 to 4, in ascending field order, matching the numbers
	/// that the ServerGameState Read below expects.
	/// </summary>
	private static void Write(ServerGameState instance, ProtoWriter dest)
	{
		// Only the exact ServerGameState type is accepted. Any subclass instance makes
		// ThrowUnexpectedSubtype raise instead of being written as the base type.
		Type type = instance.GetType();
		if (type != typeof(ServerGameState))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ServerGameState), type);
		}
		// Null strings are left out entirely rather than written as empty. On read, an absent
		// field leaves the target's member untouched.
		string gameCenterId = instance.game_center_id;
		if (gameCenterId != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(gameCenterId, dest);
		}
		int saveVersion = instance.save_version;
		// A save_version of 0 is not written. A reader merging into an existing object therefore
		// keeps that object's save_version when the value being sent was 0.
		if (saveVersion != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(saveVersion, dest);
		}
		string userName = instance.user_name;
		if (userName != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(userName, dest);
		}
		GameSaveData scoreJson = instance.score_json;
		if (scoreJson != null)
		{
			// The nested GameSaveData is written as a length-delimited sub-item. StartSubItem and
			// EndSubItem surround the GameSaveData overload of Write so that the length prefix
			// covers exactly its bytes.
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(scoreJson, dest);
			ProtoSerializer.Write(scoreJson, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Reads fields 1 to 4 back into a ServerGameState and skips all others. Like the GameSaveData
	/// reader, it creates the instance on the first field, or at the end if the message was empty.
	/// </summary>
	private static ServerGameState Read(ServerGameState instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							// Unknown field numbers are skipped, but the instance is still created
							// first.
							if (instance == null)
							{
								instance = new ServerGameState();
								ProtoReader.NoteObject(instance, source);
							}
							source.SkipField();
						}
						else
						{
							if (instance == null)
							{
								instance = new ServerGameState();
								ProtoReader.NoteObject(instance, source);
							}
							// The incoming GameSaveData is merged into the existing score_json
							// through the GameSaveData Read above, so its lists are appended to
							// rather than replaced.
							GameSaveData scoreJson = instance.score_json;
							SubItemToken token = ProtoReader.StartSubItem(source);
							GameSaveData gameSaveData = ProtoSerializer.Read(scoreJson, source);
							ProtoReader.EndSubItem(token, source);
							if (gameSaveData != null)
							{
								instance.score_json = gameSaveData;
							}
						}
					}
					else
					{
						if (instance == null)
						{
							instance = new ServerGameState();
							ProtoReader.NoteObject(instance, source);
						}
						// user_name is replaced only by a non-null string.
						string userName = source.ReadString();
						if (userName != null)
						{
							instance.user_name = userName;
						}
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new ServerGameState();
						ProtoReader.NoteObject(instance, source);
					}
					// save_version is a plain overwrite. Repeated occurrences keep the last value.
					instance.save_version = source.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new ServerGameState();
					ProtoReader.NoteObject(instance, source);
				}
				// game_center_id is taken only when ReadString returns non-null.
				string gameCenterId = source.ReadString();
				if (gameCenterId != null)
				{
					instance.game_center_id = gameCenterId;
				}
			}
		}
		// An empty ServerGameState message still yields a new, registered instance.
		if (instance == null)
		{
			instance = new ServerGameState();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes an InventoryItem as fields 1 to 4. Zero ints and a null item_data array produce no
	/// output at all.
	/// </summary>
	private static void Write(InventoryItem instance, ProtoWriter dest)
	{
		Type type = instance.GetType();
		if (type != typeof(InventoryItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(InventoryItem), type);
		}
		int id = instance.id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(id, dest);
		}
		int itemType = instance.item_type;
		if (itemType != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(itemType, dest);
		}
		// item_data is written unpacked, with one Variant header per element. For example, {4, 9}
		// becomes two field-3 entries, and an empty array writes nothing, just like null.
		int[] itemData = instance.item_data;
		if (itemData != null)
		{
			for (int i = 0; i < itemData.Length; i++)
			{
				int value = itemData[i];
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteInt32(value, dest);
			}
		}
		int flags = instance.flags;
		if (flags != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(flags, dest);
		}
	}

	/// <summary>
	/// Reads fields 1 to 4 into an InventoryItem and skips all others. It accepts item_data in both
	/// packed and unpacked form, although the Write above only produces unpacked.
	/// </summary>
	private static InventoryItem Read(InventoryItem instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (instance == null)
							{
								instance = new InventoryItem();
								ProtoReader.NoteObject(instance, source);
							}
							source.SkipField();
						}
						else
						{
							if (instance == null)
							{
								instance = new InventoryItem();
								ProtoReader.NoteObject(instance, source);
							}
							instance.flags = source.ReadInt32();
						}
					}
					else
					{
						if (instance == null)
						{
							instance = new InventoryItem();
							ProtoReader.NoteObject(instance, source);
						}
						// New item_data values are appended after the existing array. For example,
						// an instance holding {1} that reads the field-3 values {4, 9} ends with
						// {1, 4, 9}.
						int[] itemData = instance.item_data;
						List<int> values = new List<int>();
						WireType wireType = source.WireType;
						if (wireType != WireType.String)
						{
							// Consecutive field-3 headers are drained in one pass. A field-3 run
							// that appears later in the stream comes back through the outer loop
							// and is appended again.
							int fieldNumber = source.FieldNumber;
							do
							{
								values.Add(source.ReadInt32());
							}
							while (source.TryReadFieldHeader(fieldNumber));
						}
						else
						{
							SubItemToken token = ProtoReader.StartSubItem(source);
							while (ProtoReader.HasSubValue(WireType.Variant, source))
							{
								values.Add(source.ReadInt32());
							}
							ProtoReader.EndSubItem(token, source);
						}
						int oldLength;
						if (itemData == null)
						{
							oldLength = 0;
						}
						else
						{
							oldLength = itemData.Length;
						}
						// The combined length is the existing length, with null counting as 0,
						// plus the number of values just read.
						int[] merged = new int[oldLength + values.Count];
						if (oldLength != 0)
						{
							itemData.CopyTo(merged, 0);
						}
						values.CopyTo(merged, oldLength);
						if (merged != null)
						{
							instance.item_data = merged;
						}
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new InventoryItem();
						ProtoReader.NoteObject(instance, source);
					}
					// item_type and, above, flags and id are Int32 overwrites. The last occurrence
					// in the stream wins.
					instance.item_type = source.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new InventoryItem();
					ProtoReader.NoteObject(instance, source);
				}
				instance.id = source.ReadInt32();
			}
		}
		// An InventoryItem message with no fields still produces a new instance rather than null.
		if (instance == null)
		{
			instance = new InventoryItem();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
}
