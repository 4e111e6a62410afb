public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Builds an AllMandatesData from the reader's current message. It reads field headers until
	/// ReadFieldHeader returns zero or less, which marks the end of the message. The instance is
	/// created only when the first header arrives, or at the end if none arrives, and each new
	/// instance is registered with NoteObject before its contents are read. Field 1 holds the
	/// repeated MandateCollection entries, and every other field number is skipped. Empty input
	/// still yields a new empty instance, so the method never returns null.
	/// </summary>
	private static AllMandatesData Read(AllMandatesData value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (value == null) {
					value = new AllMandatesData();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
			} else {
				if (value == null) {
					value = new AllMandatesData();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// The original list reference is kept so that the field is assigned only when a
				// new list had to be allocated; an existing list is appended to rather than
				// replaced.
				System.Collections.Generic.List<MandateCollection> mandateCollections = value.mandate_collections;
				System.Collections.Generic.List<MandateCollection> oldMandateCollections = mandateCollections;
				if (mandateCollections == null) {
					mandateCollections = new System.Collections.Generic.List<MandateCollection>();
				}
				// The do/while loop drains consecutive field-1 entries in one pass, because
				// TryReadFieldHeader consumes the next header only when it carries the same
				// number. For example, three field-1 entries in a row add three items here. A
				// field-1 entry that appears again after a different field re-enters this branch
				// and appends to the same list.
				int fieldNumber = source.FieldNumber;
				do {
					// StartSubItem and EndSubItem bracket the length-prefixed nested message so
					// that the inner Read stops at its end. Passing null makes the inner Read
					// build a new MandateCollection for each entry.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					MandateCollection item = Read((MandateCollection)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					mandateCollections.Add(item);
				} while (source.TryReadFieldHeader(fieldNumber));
				if (oldMandateCollections != mandateCollections) {
					value.mandate_collections = mandateCollections;
				}
			}
		}
		// This branch is reached only when no header was read at all.
		if (value == null) {
			value = new AllMandatesData();
			ProtoBuf.ProtoReader.NoteObject(value, source);
			return value;
		}
		return value;
	}

	/// <summary>
	/// Writes one string-to-PlatformAssetBundleData map entry as a small message, with the key as
	/// field 1 and the value as field 2. A null key or a null value is left out entirely rather
	/// than written as empty.
	/// </summary>
	private static void Write(System.Collections.Generic.KeyValuePair<string, PlatformAssetBundleData> kvp, ProtoBuf.ProtoWriter dest) {
		string key = kvp.Key;
		if (key != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(key, dest);
		}
		PlatformAssetBundleData value = kvp.Value;
		if (value != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			// The nested write is wrapped in a sub-item so that the value goes out as a
			// length-delimited block that the reader can bracket again.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Rebuilds a map entry by starting from the incoming pair's key and value, so any field absent
	/// from the input keeps what the caller passed in. A KeyValuePair cannot be changed in place,
	/// so a new pair is built and returned at the end. Unknown field numbers are skipped.
	/// </summary>
	private static System.Collections.Generic.KeyValuePair<string , PlatformAssetBundleData> Read(System.Collections.Generic.KeyValuePair<string , PlatformAssetBundleData> kvp, ProtoBuf.ProtoReader source) {
		string key = kvp.Key;
		PlatformAssetBundleData value = kvp.Value;
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				// read string
				string readKey = source.ReadString();
				if (readKey != null) {
					key = readKey;
				}
				break;
			case 2:
				// read object
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
				// The current value is handed to the nested Read as its target. A repeated field 2
				// therefore reaches that reader with the object produced by the earlier occurrence
				// instead of null.
				PlatformAssetBundleData obj = Read(value, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (obj != null) {
					value = obj;
				}
				break;
			default:
				source.SkipField();
				break;
			}
		}
		kvp = new System.Collections.Generic.KeyValuePair<string, PlatformAssetBundleData>(key, value);
		return kvp;
	}

	/// <summary>
	/// Maps each member to a fixed wire integer: Standard to 0, Insect to 1 and SmallAnimal to 2.
	/// The value is always written as field 1 with Varint wire type. Any other value of the enum
	/// goes to ThrowEnumException instead of being written.
	/// </summary>
	private static void Write(InventoryItemDefinition.ItemBehaviour enumValue, ProtoBuf.ProtoWriter dest) {
		// write field header
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		// write value
		if (enumValue == InventoryItemDefinition.ItemBehaviour.Standard) {
			ProtoBuf.ProtoWriter.WriteInt32(0, dest);
		} else if (enumValue == InventoryItemDefinition.ItemBehaviour.Insect) {
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		} else if (enumValue == InventoryItemDefinition.ItemBehaviour.SmallAnimal) {
			ProtoBuf.ProtoWriter.WriteInt32(2, dest);
		} else {
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, enumValue);
		}
	}

	/// <summary>
	/// Decodes the integer back through the same table that Write uses. The incoming value
	/// parameter is not consulted, so the result depends only on the wire integer.
	/// </summary>
	private static InventoryItemDefinition.ItemBehaviour Read(InventoryItemDefinition.ItemBehaviour value, ProtoBuf.ProtoReader source) {
		int wireValue = source.ReadInt32();
		InventoryItemDefinition.ItemBehaviour result;
		if (wireValue == 0) {
			result = InventoryItemDefinition.ItemBehaviour.Standard;
		} else if (wireValue == 1) {
			result = InventoryItemDefinition.ItemBehaviour.Insect;
		} else if (wireValue == 2) {
			result = InventoryItemDefinition.ItemBehaviour.SmallAnimal;
		} else {
			// Wire integers outside 0 to 2 are passed to the reader's enum exception helper
			// instead of being cast.
			source.ThrowEnumException(typeof(InventoryItemDefinition.ItemBehaviour), wireValue);
			// This assignment satisfies C#'s definite-assignment rule, because the compiler cannot
			// know that the helper call does not return normally.
			result = default(InventoryItemDefinition.ItemBehaviour);
		}
		return result;
	}

	/// <summary>
	/// Writes a string-to-string map entry with the key as field 1 and the value as field 2, both
	/// length-delimited. Each part is left out when it is null.
	/// </summary>
	private static void Write(System.Collections.Generic.KeyValuePair<string, string> kvp, ProtoBuf.ProtoWriter dest) {
		string key = kvp.Key;
		if (key != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(key, dest);
		}
		string value = kvp.Value;
		if (value != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(value, dest);
		}
	}

	/// <summary>
	/// Starts from the incoming pair, so a missing key or value keeps the caller's value. When a
	/// field number repeats, the later string replaces the earlier one. Unknown fields are skipped.
	/// </summary>
	private static System.Collections.Generic.KeyValuePair<string , string> Read(System.Collections.Generic.KeyValuePair<string , string> kvp, ProtoBuf.ProtoReader source) {
		string key = kvp.Key;
		string value = kvp.Value;
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				// read string
				string readKey = source.ReadString();
				if (readKey != null) {
					key = readKey;
				}
				break;
			case 2:
				// read string
				string readValue = source.ReadString();
				if (readValue != null) {
					value = readValue;
				}
				break;
			default:
				source.SkipField();
				break;
			}
		}
		kvp = new System.Collections.Generic.KeyValuePair<string, string>(key, value);
		return kvp;
	}

	/// <summary>
	/// The exact-type check rejects subclasses, because this writer emits only the three fields
	/// known for WorldFloorSetsData.
	/// </summary>
	private static void Write(WorldFloorSetsData value, ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(WorldFloorSetsData)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WorldFloorSetsData), value.GetType());
		}
		// write int32
		int worldId = value.worldId;
		// A zero worldId is not written; on read, the field then keeps whatever the newly
		// constructed object holds.
		if (worldId != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(worldId, dest);
		}
		// write repeated
		System.Collections.Generic.List<FloorTileSetData> indoorFloorSets = value.indoorFloorSets;
		if (indoorFloorSets != null) {
			// Each element becomes its own field-2 entry holding a length-delimited nested
			// message, so the list is written as repeated fields rather than as one block. The
			// outdoor list below follows the same pattern under field 3.
			foreach (FloorTileSetData item in indoorFloorSets) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// write repeated
		System.Collections.Generic.List<FloorTileSetData> outdoorFloorSets = value.outdoorFloorSets;
		if (outdoorFloorSets != null) {
			foreach (FloorTileSetData item in outdoorFloorSets) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	/// <summary>
	/// Dispatches on field number through nested ifs: 1 is worldId, 2 is indoorFloorSets, 3 is
	/// outdoorFloorSets, and anything else is skipped. Each branch creates and registers the
	/// instance on first use. Both lists are appended to when they already exist.
	/// </summary>
	private static WorldFloorSetsData Read(WorldFloorSetsData value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (value == null) {
							value = new WorldFloorSetsData();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.SkipField();
					} else {
						if (value == null) {
							value = new WorldFloorSetsData();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						System.Collections.Generic.List<FloorTileSetData> outdoorFloorSets = value.outdoorFloorSets;
						System.Collections.Generic.List<FloorTileSetData> oldOutdoorFloorSets = outdoorFloorSets;
						if (outdoorFloorSets == null) {
							outdoorFloorSets = new System.Collections.Generic.List<FloorTileSetData>();
						}
						// The same drain loop as in the other readers: consecutive field-3 entries
						// are read in one pass, and each becomes a new FloorTileSetData built from
						// null.
						int fieldNumber = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							FloorTileSetData item = Read((FloorTileSetData)null, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							outdoorFloorSets.Add(item);
						} while (source.TryReadFieldHeader(fieldNumber));
						if (oldOutdoorFloorSets != outdoorFloorSets) {
							value.outdoorFloorSets = outdoorFloorSets;
						}
					}
				} else {
					if (value == null) {
						value = new WorldFloorSetsData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					System.Collections.Generic.List<FloorTileSetData> indoorFloorSets = value.indoorFloorSets;
					System.Collections.Generic.List<FloorTileSetData> oldIndoorFloorSets = indoorFloorSets;
					if (indoorFloorSets == null) {
						indoorFloorSets = new System.Collections.Generic.List<FloorTileSetData>();
					}
					// The indoor list is read the same way under field 2, appending to any list
					// already present on the object.
					int fieldNumber = source.FieldNumber;
					do {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						FloorTileSetData item = Read((FloorTileSetData)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						indoorFloorSets.Add(item);
					} while (source.TryReadFieldHeader(fieldNumber));
					if (oldIndoorFloorSets != indoorFloorSets) {
						value.indoorFloorSets = indoorFloorSets;
					}
				}
			} else {
				if (value == null) {
					value = new WorldFloorSetsData();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// When field 1 appears more than once, the last value read is the one kept.
				value.worldId = source.ReadInt32();
			}
		}
		if (value == null) {
			value = new WorldFloorSetsData();
			ProtoBuf.ProtoReader.NoteObject(value, source);
			return value;
		}
		return value;
	}

	/// <summary>
	/// Rejects subclasses with the same exact-type check, then writes active_regions unpacked,
	/// giving every integer its own field-1 Varint header. Both object lists are written as
	/// repeated length-delimited entries, under fields 2 and 3.
	/// </summary>
	private static void Write(SeaData value, ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(SeaData)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SeaData), value.GetType());
		}
		// write int32
		int[] active_regions = value.active_regions;
		if (active_regions != null) {
			foreach (int activeRegion in active_regions) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(activeRegion, dest);
			}
		}
		// write repeated
		System.Collections.Generic.List<VisitedSeaObjectData> visited_sea_objects = value.visited_sea_objects;
		if (visited_sea_objects != null) {
			foreach (VisitedSeaObjectData item in visited_sea_objects) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// write repeated
		System.Collections.Generic.List<SocialIslandFriendData> social_island_friends = value.social_island_friends;
		if (social_island_friends != null) {
			foreach (SocialIslandFriendData item in social_island_friends) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	/// <summary>
	/// Reads SeaData using the same dispatch pattern as WorldFloorSetsData. Field 1 is an int array
	/// rather than a list, so incoming values are gathered into a temporary list first and then
	/// merged into the array. Fields 2 and 3 append nested objects to their lists, and other fields
	/// are skipped.
	/// </summary>
	private static SeaData Read(SeaData value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (value == null) {
							value = new SeaData();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.SkipField();
					} else {
						if (value == null) {
							value = new SeaData();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						System.Collections.Generic.List<SocialIslandFriendData> socialIslandFriends = value.social_island_friends;
						System.Collections.Generic.List<SocialIslandFriendData> oldSocialIslandFriends = socialIslandFriends;
						if (socialIslandFriends == null) {
							socialIslandFriends = new System.Collections.Generic.List<SocialIslandFriendData>();
						}
						int fieldNumber = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken friendToken = ProtoBuf.ProtoReader.StartSubItem(source);
							SocialIslandFriendData friend = Read((SocialIslandFriendData)null, source);
							ProtoBuf.ProtoReader.EndSubItem(friendToken, source);
							socialIslandFriends.Add(friend);
						} while (source.TryReadFieldHeader(fieldNumber));
						if (oldSocialIslandFriends != socialIslandFriends) {
							value.social_island_friends = socialIslandFriends;
						}
					}
				} else {
					if (value == null) {
						value = new SeaData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					System.Collections.Generic.List<VisitedSeaObjectData> visitedSeaObjects = value.visited_sea_objects;
					System.Collections.Generic.List<VisitedSeaObjectData> oldVisitedSeaObjects = visitedSeaObjects;
					if (visitedSeaObjects == null) {
						visitedSeaObjects = new System.Collections.Generic.List<VisitedSeaObjectData>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						ProtoBuf.SubItemToken visitedToken = ProtoBuf.ProtoReader.StartSubItem(source);
						VisitedSeaObjectData visited = Read((VisitedSeaObjectData)null, source);
						ProtoBuf.ProtoReader.EndSubItem(visitedToken, source);
						visitedSeaObjects.Add(visited);
					} while (source.TryReadFieldHeader(fieldNumber));
					if (oldVisitedSeaObjects != visitedSeaObjects) {
						value.visited_sea_objects = visitedSeaObjects;
					}
				}
			} else {
				if (value == null) {
					value = new SeaData();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int[] activeRegions = value.active_regions;
				int[] merged;
				// read array
				System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
				if (source.WireType != ProtoBuf.WireType.String) {
					int fieldNumber = source.FieldNumber;
					do {
						values.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(fieldNumber));
				} else {
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
						values.Add(source.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
				// New values are appended to any existing array instead of replacing it. For
				// example, an existing [1, 2] followed by a read of [5] gives a length of 2 + 1
				// and the result [1, 2, 5]. With no existing array, the read values alone become
				// the array.
				int oldLength = activeRegions == null ? 0 : activeRegions.Length;
				if (oldLength == 0) {
					merged = values.ToArray();
				} else {
					merged = new int[oldLength + values.Count];
					activeRegions.CopyTo(merged, 0);
					values.CopyTo(merged, oldLength);
				}
				if (merged != null) {
					value.active_regions = merged;
				}
			}
		}
		if (value == null) {
			value = new SeaData();
			ProtoBuf.ProtoReader.NoteObject(value, source);
			return value;
		}
		return value;
	}

	/// <summary>
	/// Writes a string-to-int map entry. The key is left out when null, but the value is always
	/// written as field 2, even when it is zero.
	/// </summary>
	private static void Write(System.Collections.Generic.KeyValuePair<string, int> kvp, ProtoBuf.ProtoWriter dest) {
		string key = kvp.Key;
		if (key != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(key, dest);
		}
		int value = kvp.Value;
		// write int32
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(value, dest);
	}

	/// <summary>
	/// Starts from the incoming pair. A string in field 1 replaces the key, an int in field 2
	/// replaces the value, and when a field repeats the last occurrence wins.
	/// </summary>
	private static System.Collections.Generic.KeyValuePair<string , int> Read(System.Collections.Generic.KeyValuePair<string , int> kvp, ProtoBuf.ProtoReader source) {
		string key = kvp.Key;
		int value = kvp.Value;
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				// read string
				string readKey = source.ReadString();
				if (readKey != null) {
					key = readKey;
				}
				break;
			case 2:
				// read int32
				value = source.ReadInt32();
				break;
			default:
				source.SkipField();
				break;
			}
		}
		kvp = new System.Collections.Generic.KeyValuePair<string, int>(key, value);
		return kvp;
	}

	/// <summary>
	/// Maps SeaObjectType members to the wire integers 0 through 5 in the order Island, Monster,
	/// Ship, Birds, SocialIsland, Obstacle. The value goes out as field 1 with Varint wire type,
	/// and any other value goes to ThrowEnumException.
	/// </summary>
	private static void Write(SeaObjectType enumValue, ProtoBuf.ProtoWriter dest) {
		// write field header
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		// write value
		if (enumValue == SeaObjectType.SeaObjectIsland) {
			ProtoBuf.ProtoWriter.WriteInt32(0, dest);
		} else if (enumValue == SeaObjectType.SeaObjectMonster) {
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		} else if (enumValue == SeaObjectType.SeaObjectShip) {
			ProtoBuf.ProtoWriter.WriteInt32(2, dest);
		} else if (enumValue == SeaObjectType.SeaObjectBirds) {
			ProtoBuf.ProtoWriter.WriteInt32(3, dest);
		} else if (enumValue == SeaObjectType.SeaObjectSocialIsland) {
			ProtoBuf.ProtoWriter.WriteInt32(4, dest);
		} else if (enumValue == SeaObjectType.SeaObjectObstacle) {
			ProtoBuf.ProtoWriter.WriteInt32(5, dest);
		} else {
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, enumValue);
		}
	}

	/// <summary>
	/// Reverses the table in Write: for example, a wire integer of 4 gives SeaObjectSocialIsland.
	/// Integers outside 0 to 5 go to the enum exception helper, and the incoming value is ignored.
	/// </summary>
	private static SeaObjectType Read(SeaObjectType value, ProtoBuf.ProtoReader source) {
		int wireValue = source.ReadInt32();
		SeaObjectType result;
		if (wireValue == 0) {
			result = SeaObjectType.SeaObjectIsland;
		} else if (wireValue == 1) {
			result = SeaObjectType.SeaObjectMonster;
		} else if (wireValue == 2) {
			result = SeaObjectType.SeaObjectShip;
		} else if (wireValue == 3) {
			result = SeaObjectType.SeaObjectBirds;
		} else if (wireValue == 4) {
			result = SeaObjectType.SeaObjectSocialIsland;
		} else if (wireValue == 5) {
			result = SeaObjectType.SeaObjectObstacle;
		} else {
			source.ThrowEnumException(typeof(SeaObjectType), wireValue);
			result = default(SeaObjectType);
		}
		return result;
	}

	/// <summary>
	/// The float value is always written as field 2 with Fixed32 wire type, which takes four bytes
	/// regardless of its magnitude, even when it is zero. The key is left out when it is null.
	/// </summary>
	private static void Write(System.Collections.Generic.KeyValuePair<string, float> kvp, ProtoBuf.ProtoWriter dest) {
		string key = kvp.Key;
		if (key != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(key, dest);
		}
		float value = kvp.Value;
		// write float
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(value, dest);
	}

	/// <summary>
	/// Reads the float from field 2 with ReadSingle, matching the Fixed32 encoding used by Write.
	/// Missing fields keep the incoming pair's values, and unknown fields are skipped.
	/// </summary>
	private static System.Collections.Generic.KeyValuePair<string , float> Read(System.Collections.Generic.KeyValuePair<string , float> kvp, ProtoBuf.ProtoReader source) {
		string key = kvp.Key;
		float value = kvp.Value;
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				// read string
				string readKey = source.ReadString();
				if (readKey != null) {
					key = readKey;
				}
				break;
			case 2:
				// read float
				value = source.ReadSingle();
				break;
			default:
				source.SkipField();
				break;
			}
		}
		kvp = new System.Collections.Generic.KeyValuePair<string, float>(key, value);
		return kvp;
	}

	/// <summary>
	/// After the exact-type check, writes id as field 1 when it is not null, then each
	/// InventorySizeData as its own length-delimited field-2 entry.
	/// </summary>
	private static void Write(InventorySizeCollection value, ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(InventorySizeCollection)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(InventorySizeCollection), value.GetType());
		}
		// write string
		string id = value.id;
		if (id != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(id, dest);
		}
		// write repeated
		System.Collections.Generic.List<InventorySizeData> inventory_data = value.inventory_data;
		if (inventory_data != null) {
			foreach (InventorySizeData item in inventory_data) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	/// <summary>
	/// Field 1 sets id and field 2 appends nested InventorySizeData entries to the existing list,
	/// or to a new list when there is none. Other fields are skipped. The instance is created
	/// lazily and registered with NoteObject, as in the other readers.
	/// </summary>
	private static InventorySizeCollection Read(InventorySizeCollection value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (field != 2) {
					if (value == null) {
						value = new InventorySizeCollection();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.SkipField();
				} else {
					if (value == null) {
						value = new InventorySizeCollection();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					System.Collections.Generic.List<InventorySizeData> inventoryData = value.inventory_data;
					System.Collections.Generic.List<InventorySizeData> oldInventoryData = inventoryData;
					if (inventoryData == null) {
						inventoryData = new System.Collections.Generic.List<InventorySizeData>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						InventorySizeData item = Read((InventorySizeData)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						inventoryData.Add(item);
					} while (source.TryReadFieldHeader(fieldNumber));
					if (oldInventoryData != inventoryData) {
						value.inventory_data = inventoryData;
					}
				}
			} else {
				if (value == null) {
					value = new InventorySizeCollection();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// read string
				string id = source.ReadString();
				// A null result leaves any id the object already holds unchanged.
				if (id != null) {
					value.id = id;
				}
			}
		}
		if (value == null) {
			value = new InventorySizeCollection();
			ProtoBuf.ProtoReader.NoteObject(value, source);
			return value;
		}
		return value;
	}

	/// <summary>
	/// Wire values are 0 for RandomPool and 1 for ConsumableSequence. Any other value throws on write.
	/// </summary>
	private static void Write(DialogueSet.DialogueSetType enumValue, ProtoBuf.ProtoWriter dest) {
		// write field header
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		// write value
		if (enumValue == DialogueSet.DialogueSetType.RandomPool) {
			ProtoBuf.ProtoWriter.WriteInt32(0, dest);
		} else if (enumValue == DialogueSet.DialogueSetType.ConsumableSequence) {
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		} else {
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, enumValue);
		}
	}

	/// <summary>
	/// Decodes 0 to RandomPool and 1 to ConsumableSequence, the same table Write uses. Any other
	/// integer goes to the enum exception helper, and the incoming value is not consulted.
	/// </summary>
	private static DialogueSet.DialogueSetType Read(DialogueSet.DialogueSetType value, ProtoBuf.ProtoReader source) {
		int wireValue = source.ReadInt32();
		DialogueSet.DialogueSetType result;
		if (wireValue == 0) {
			result = DialogueSet.DialogueSetType.RandomPool;
		} else if (wireValue == 1) {
			result = DialogueSet.DialogueSetType.ConsumableSequence;
		} else {
			source.ThrowEnumException(typeof(DialogueSet.DialogueSetType), wireValue);
			result = default(DialogueSet.DialogueSetType);
		}
		return result;
	}

	/// <summary>
	/// Maps the seven NoticeType members to the wire integers 0 through 6: TextOnly, ImageOnly,
	/// ImageWithCaption, ItemWithCaption, then the three WithQuest variants. The value goes out as
	/// field 1 with Varint wire type, and any other value goes to ThrowEnumException.
	/// </summary>
	private static void Write(NoticeData.NoticeType enumValue, ProtoBuf.ProtoWriter dest) {
		// write field header
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		// write value
		if (enumValue == NoticeData.NoticeType.TextOnly) {
			ProtoBuf.ProtoWriter.WriteInt32(0, dest);
		} else if (enumValue == NoticeData.NoticeType.ImageOnly) {
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		} else if (enumValue == NoticeData.NoticeType.ImageWithCaption) {
			ProtoBuf.ProtoWriter.WriteInt32(2, dest);
		} else if (enumValue == NoticeData.NoticeType.ItemWithCaption) {
			ProtoBuf.ProtoWriter.WriteInt32(3, dest);
		} else if (enumValue == NoticeData.NoticeType.TextOnlyWithQuest) {
			ProtoBuf.ProtoWriter.WriteInt32(4, dest);
		} else if (enumValue == NoticeData.NoticeType.ImageOnlyWithQuest) {
			ProtoBuf.ProtoWriter.WriteInt32(5, dest);
		} else if (enumValue == NoticeData.NoticeType.ImageWithCaptionWithQuest) {
			ProtoBuf.ProtoWriter.WriteInt32(6, dest);
		} else {
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, enumValue);
		}
	}

	/// <summary>
	/// Reverses the NoticeType table: for example, a wire integer of 5 gives ImageOnlyWithQuest.
	/// Integers outside 0 to 6 go to the enum exception helper, and the default assignment that
	/// follows only satisfies definite assignment.
	/// </summary>
	private static NoticeData.NoticeType Read(NoticeData.NoticeType value, ProtoBuf.ProtoReader source) {
		int wireValue = source.ReadInt32();
		NoticeData.NoticeType result;
		if (wireValue == 0) {
			result = NoticeData.NoticeType.TextOnly;
		} else if (wireValue == 1) {
			result = NoticeData.NoticeType.ImageOnly;
		} else if (wireValue == 2) {
			result = NoticeData.NoticeType.ImageWithCaption;
		} else if (wireValue == 3) {
			result = NoticeData.NoticeType.ItemWithCaption;
		} else if (wireValue == 4) {
			result = NoticeData.NoticeType.TextOnlyWithQuest;
		} else if (wireValue == 5) {
			result = NoticeData.NoticeType.ImageOnlyWithQuest;
		} else if (wireValue == 6) {
			result = NoticeData.NoticeType.ImageWithCaptionWithQuest;
		} else {
			source.ThrowEnumException(typeof(NoticeData.NoticeType), wireValue);
			result = default(NoticeData.NoticeType);
		}
		return result;
	}
}
