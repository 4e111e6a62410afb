/*
 * Write and Read overloads encode these boat and sea types with protobuf-net, writing fields in
 * ascending tag order and accepting them back in any order. Writers emit only non-default values
 * (non-zero ints, non-null strings and arrays, true booleans), so a default field costs no bytes
 * and decodes back to its default. Readers take an optional existing instance and merge into it:
 * scalars overwrite and repeated fields append. Nested messages are framed with
 * StartSubItem/EndSubItem tokens and recurse into the overload that matches the argument's static
 * type.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Writes fields 1 to 14 into the current message. value must be non-null, since GetType is
	/// called on it first. An instance whose exact type is a subclass goes to
	/// ThrowUnexpectedSubtype rather than being written with only its base-class fields.
	/// </summary>
	private static void Write(BoatDefinition value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(BoatDefinition))
		{
			ThrowUnexpectedSubtype(typeof(BoatDefinition), value.GetType());
		}
		// Zero ints are skipped: a boat with id 0 writes no field 1, and a freshly read instance
		// keeps id 0, so the round trip still holds.
		if (value.id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.id, writer);
		}
		if (value.asset != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(value.asset, writer);
		}
		if (value.title_key != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(value.title_key, writer);
		}
		if (value.cost != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.cost, writer);
		}
		if (value.currency != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.currency, writer);
		}
		if (value.crew_capacity != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.crew_capacity, writer);
		}
		if (value.pet_capacity != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.pet_capacity, writer);
		}
		if (value.race != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.race, writer);
		}
		if (value.level != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.level, writer);
		}
		if (value.crafting_capacity != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.crafting_capacity, writer);
		}
		if (value.furniture_capacity != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.furniture_capacity, writer);
		}
		// Each accessory becomes its own length-prefixed field 12 entry. Null entries are dropped,
		// so an array {a, null, b} reads back as {a, b}.
		if (value.available_customisation != null)
		{
			foreach (BoatAccessoryDefinition accessory in value.available_customisation)
			{
				if (accessory == null)
				{
					continue;
				}
				ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
				// The token from StartSubItem must reach EndSubItem after the nested Write, which
				// settles the sub-message length. These calls must nest in this order.
				SubItemToken token = ProtoWriter.StartSubItem(accessory, writer);
				Write(accessory, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		if (value.default_boat_map_path != null)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
			ProtoWriter.WriteString(value.default_boat_map_path, writer);
		}
		if (value.max_hitpoints != 0)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.max_hitpoints, writer);
		}
	}

	/// <summary>
	/// Decodes fields until ReadFieldHeader returns zero at the end of the current message or
	/// sub-item. It merges into value when one is passed in and returns the result.
	/// </summary>
	private static BoatDefinition Read(BoatDefinition value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			// The instance is created lazily on the first field and registered with NoteObject at
			// once, before any of its fields or nested items are read.
			if (value == null)
			{
				value = new BoatDefinition();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				case 1:
					value.id = reader.ReadInt32();
					break;
				case 2:
					// If ReadString yields null, the previous value is kept instead of being
					// cleared.
					value.asset = reader.ReadString() ?? value.asset;
					break;
				case 3:
					value.title_key = reader.ReadString() ?? value.title_key;
					break;
				case 4:
					value.cost = reader.ReadInt32();
					break;
				case 5:
					value.currency = reader.ReadInt32();
					break;
				case 6:
					value.crew_capacity = reader.ReadInt32();
					break;
				case 7:
					value.pet_capacity = reader.ReadInt32();
					break;
				case 8:
					value.race = reader.ReadInt32();
					break;
				case 9:
					value.level = reader.ReadInt32();
					break;
				case 10:
					value.crafting_capacity = reader.ReadInt32();
					break;
				case 11:
					value.furniture_capacity = reader.ReadInt32();
					break;
				// Consecutive field 12 entries are gathered in one do-while. TryReadFieldHeader
				// consumes the next header only when it carries the same tag, so the loop stops at
				// any other field without losing it.
				case 12:
				{
					List<BoatAccessoryDefinition> items = new List<BoatAccessoryDefinition>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						BoatAccessoryDefinition item = Read((BoatAccessoryDefinition)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					} while (reader.TryReadFieldHeader(fieldNumber));
					// New items are appended to any existing array rather than replacing it. For
					// example, an existing array of 2 plus 3 read items gives a new array of
					// length 5, with the old two first.
					BoatAccessoryDefinition[] existing = value.available_customisation;
					int offset = existing == null ? 0 : existing.Length;
					BoatAccessoryDefinition[] merged = new BoatAccessoryDefinition[offset + items.Count];
					if (offset != 0)
					{
						existing.CopyTo(merged, 0);
					}
					items.CopyTo(merged, offset);
					value.available_customisation = merged;
					break;
				}
				case 13:
					value.default_boat_map_path = reader.ReadString() ?? value.default_boat_map_path;
					break;
				case 14:
					value.max_hitpoints = reader.ReadInt32();
					break;
				// Unknown tags are skipped, so data carrying extra fields still loads.
				default:
					reader.SkipField();
					break;
			}
		}
		// When no field arrives and no instance was passed in, a fresh registered instance is
		// returned instead of null.
		if (value == null)
		{
			value = new BoatDefinition();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes category, then each int of available as a separate varint field 2. An empty array
	/// therefore writes nothing and reads back as null on a new instance.
	/// </summary>
	private static void Write(BoatAccessoryDefinition value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(BoatAccessoryDefinition))
		{
			ThrowUnexpectedSubtype(typeof(BoatAccessoryDefinition), value.GetType());
		}
		if (value.category != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.category, writer);
		}
		if (value.available != null)
		{
			foreach (int available in value.available)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(available, writer);
			}
		}
	}

	private static BoatAccessoryDefinition Read(BoatAccessoryDefinition value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new BoatAccessoryDefinition();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				case 1:
					value.category = reader.ReadInt32();
					break;
				case 2:
				{
					List<int> items = new List<int>();
					// Accepts both encodings of a repeated int. One is a packed length-delimited
					// block (WireType.String), read until HasSubValue reports no more varints. The
					// other is a run of individual varint fields with the same tag.
					if (reader.WireType == WireType.String)
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							items.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						int fieldNumber = reader.FieldNumber;
						do
						{
							items.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					// The same append rule as for accessories applies. A packed block followed
					// later by separate entries all ends up in one array, in arrival order.
					int[] existing = value.available;
					int offset = existing == null ? 0 : existing.Length;
					int[] merged = new int[offset + items.Count];
					if (offset != 0)
					{
						existing.CopyTo(merged, 0);
					}
					items.CopyTo(merged, offset);
					value.available = merged;
					break;
				}
				default:
					reader.SkipField();
					break;
			}
		}
		if (value == null)
		{
			value = new BoatAccessoryDefinition();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// grid_position goes out as one varint field 4 per coordinate, and each sea object as a
	/// length-prefixed field 5.
	/// </summary>
	private static void Write(SeaRegionData value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(SeaRegionData))
		{
			ThrowUnexpectedSubtype(typeof(SeaRegionData), value.GetType());
		}
		if (value.id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.id, writer);
		}
		if (value.title != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(value.title, writer);
		}
		if (value.world_id != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.world_id, writer);
		}
		if (value.grid_position != null)
		{
			foreach (int coordinate in value.grid_position)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(coordinate, writer);
			}
		}
		if (value.sea_objects != null)
		{
			foreach (SeaObjectData seaObject in value.sea_objects)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(seaObject, writer);
				Write(seaObject, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	private static SeaRegionData Read(SeaRegionData value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new SeaRegionData();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				case 1:
					value.id = reader.ReadInt32();
					break;
				case 2:
					value.title = reader.ReadString() ?? value.title;
					break;
				case 3:
					value.world_id = reader.ReadInt32();
					break;
				// Packed or separate entries are both accepted, as in the accessory reader. For
				// example, existing {3} plus a packed {7, 9} gives {3, 7, 9}.
				case 4:
				{
					List<int> items = new List<int>();
					if (reader.WireType == WireType.String)
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							items.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						int fieldNumber = reader.FieldNumber;
						do
						{
							items.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					int[] existing = value.grid_position;
					int offset = existing == null ? 0 : existing.Length;
					int[] merged = new int[offset + items.Count];
					if (offset != 0)
					{
						existing.CopyTo(merged, 0);
					}
					items.CopyTo(merged, offset);
					value.grid_position = merged;
					break;
				}
				// Unlike the array fields, an existing list is extended in place, so other holders
				// of that list see the additions. A new list is assigned only when the field was
				// null.
				case 5:
				{
					List<SeaObjectData> original = value.sea_objects;
					List<SeaObjectData> list = original ?? new List<SeaObjectData>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						SeaObjectData item = Read((SeaObjectData)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					} while (reader.TryReadFieldHeader(fieldNumber));
					if (list != original)
					{
						value.sea_objects = list;
					}
					break;
				}
				default:
					reader.SkipField();
					break;
			}
		}
		if (value == null)
		{
			value = new SeaRegionData();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// pos is emitted as one Fixed32 float field 2 per component, and boat_data is nested through
	/// the BoatData Write overload.
	/// </summary>
	private static void Write(SeaObjectData value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(SeaObjectData))
		{
			ThrowUnexpectedSubtype(typeof(SeaObjectData), value.GetType());
		}
		if (value.id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.id, writer);
		}
		if (value.pos != null)
		{
			foreach (float coordinate in value.pos)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(coordinate, writer);
			}
		}
		if (value.scale != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.scale, writer);
		}
		if (value.boat_data != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(value.boat_data, writer);
			Write(value.boat_data, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// A false active writes nothing, so it round-trips as false.
		if (value.active)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(value.active, writer);
		}
		if (value.file != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(value.file, writer);
		}
		if (value.title != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			ProtoWriter.WriteString(value.title, writer);
		}
		if (value.world_id != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.world_id, writer);
		}
		if (value.prefab != null)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			ProtoWriter.WriteString(value.prefab, writer);
		}
		// The enum is written as its int value only when non-zero. Values outside 0 through the
		// value of SeaObjectObstacle are passed to ThrowEnumException instead of being written.
		SeaObjectType objectType = value.object_type;
		if (objectType != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			int typeValue = (int)objectType;
			if (typeValue >= 0 && typeValue <= (int)SeaObjectType.SeaObjectObstacle)
			{
				ProtoWriter.WriteInt32(typeValue, writer);
			}
			else
			{
				ProtoWriter.ThrowEnumException(writer, objectType);
			}
		}
	}

	private static SeaObjectData Read(SeaObjectData value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new SeaObjectData();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				case 1:
					value.id = reader.ReadInt32();
					break;
				case 2:
				{
					List<float> items = new List<float>();
					// Floats arrive either packed as Fixed32 values inside one length-delimited
					// block or as separate Fixed32 fields with tag 2. Both forms append to pos.
					if (reader.WireType == WireType.String)
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
						{
							items.Add(reader.ReadSingle());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						int fieldNumber = reader.FieldNumber;
						do
						{
							items.Add(reader.ReadSingle());
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					float[] existing = value.pos;
					int offset = existing == null ? 0 : existing.Length;
					float[] merged = new float[offset + items.Count];
					if (offset != 0)
					{
						existing.CopyTo(merged, 0);
					}
					items.CopyTo(merged, offset);
					value.pos = merged;
					break;
				}
				case 3:
					value.scale = reader.ReadInt32();
					break;
				// The current boat_data is passed to the BoatData Read overload so its fields
				// merge into it. The field is replaced only by a non-null result.
				case 4:
				{
					BoatData current = value.boat_data;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					BoatData boatData = Read(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if (boatData != null)
					{
						value.boat_data = boatData;
					}
					break;
				}
				case 5:
					value.active = reader.ReadBoolean();
					break;
				case 6:
					value.file = reader.ReadString() ?? value.file;
					break;
				case 7:
					value.title = reader.ReadString() ?? value.title;
					break;
				case 8:
					value.world_id = reader.ReadInt32();
					break;
				case 9:
					value.prefab = reader.ReadString() ?? value.prefab;
					break;
				// Mirrors the writer's range check: an int outside 0 through SeaObjectObstacle is
				// handed to ThrowEnumException before the cast is reached.
				case 10:
				{
					int typeValue = reader.ReadInt32();
					if (typeValue < 0 || typeValue > (int)SeaObjectType.SeaObjectObstacle)
					{
						reader.ThrowEnumException(typeof(SeaObjectType), typeValue);
					}
					value.object_type = (SeaObjectType)typeValue;
					break;
				}
				default:
					reader.SkipField();
					break;
			}
		}
		if (value == null)
		{
			value = new SeaObjectData();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes id and nr_of_visits as varint fields 1 and 2, skipping zeros. A record with both zero
	/// is an empty message, which Read still turns into a new instance.
	/// </summary>
	private static void Write(VisitedSeaObjectData value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(VisitedSeaObjectData))
		{
			ThrowUnexpectedSubtype(typeof(VisitedSeaObjectData), value.GetType());
		}
		if (value.id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.id, writer);
		}
		if (value.nr_of_visits != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.nr_of_visits, writer);
		}
	}

	private static VisitedSeaObjectData Read(VisitedSeaObjectData value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new VisitedSeaObjectData();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				case 1:
					value.id = reader.ReadInt32();
					break;
				case 2:
					value.nr_of_visits = reader.ReadInt32();
					break;
				default:
					reader.SkipField();
					break;
			}
		}
		if (value == null)
		{
			value = new VisitedSeaObjectData();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes category, id and amount as varint fields 1 to 3, each omitted when zero. For example,
	/// category 2, id 0, amount 1 emits only fields 1 and 3.
	/// </summary>
	private static void Write(PurchasedClothingDefinition value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(PurchasedClothingDefinition))
		{
			ThrowUnexpectedSubtype(typeof(PurchasedClothingDefinition), value.GetType());
		}
		if (value.category != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.category, writer);
		}
		if (value.id != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.id, writer);
		}
		if (value.amount != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value.amount, writer);
		}
	}
}
