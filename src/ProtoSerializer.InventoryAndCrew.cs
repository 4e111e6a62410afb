/*
 * Five message types (InventoryCollection, ObjectModification, CharacterSkill, CharacterData,
 * PhotoDataSaveState) are converted to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader. Each type has a Write/Read overload pair. Write emits fields in
 * ascending field-number order and wraps each nested message in StartSubItem/EndSubItem. Read
 * loops over field headers, creates the target object lazily and registers it with NoteObject, and
 * merges into an instance passed in. Nested items are handled by calling the matching overload, so
 * these methods work only within an active writer or reader session and inside the correct
 * sub-item scope.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes fields 1, 2 and 3, then the repeated field 4, then field 5. Each int is written only
	/// when non-zero, so a reader sees that field as absent.
	/// </summary>
	private static void Write(global::InventoryCollection obj, ProtoWriter writer) {
		// Only fields of the exact declared type are written, so a derived instance is rejected
		// here rather than having its extra state silently dropped.
		if(obj.GetType() != typeof(global::InventoryCollection)) TypeModel.ThrowUnexpectedSubtype(typeof(global::InventoryCollection), obj.GetType());
		int field = obj.id;
		// An omitted zero does not reset a value on the reading side: if Read merges into an
		// existing object whose id is 5, the 5 survives.
		if(field != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field, writer);
		}
		field = obj.capacity_do_not_use;
		if(field != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field, writer);
		}
		field = obj.storage_type;
		if(field != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field, writer);
		}
		// Each item becomes its own length-delimited field-4 record (unpacked). A null list and an
		// empty list both produce no bytes, so a reader cannot tell them apart.
		List<global::InventoryItem> items = obj.items;
		if(items != null) {
			foreach (global::InventoryItem rpt in items)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				// StartSubItem opens a length-prefixed scope that EndSubItem closes with the
				// matching token. The two calls must stay paired around the nested Write.
				SubItemToken token = ProtoWriter.StartSubItem(rpt, writer);
				ProtoSerializer.Write(rpt, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		field = obj.size_index;
		if(field != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field, writer);
		}
	}
	/// <summary>
	/// obj is either null or an existing instance to merge into. The loop ends when ReadFieldHeader
	/// returns 0, which happens at the end of the stream or of the current sub-item.
	/// </summary>
	private static global::InventoryCollection Read(global::InventoryCollection obj, ProtoReader reader) {
		int field = 0;
		while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
			case 1: {
				// The null check is repeated in every case so that whichever field arrives first
				// creates the object. NoteObject runs immediately after construction so the reader
				// knows the new instance before any nested reads.
				if(obj == null) { obj = new global::InventoryCollection(); ProtoReader.NoteObject(obj, reader); }
				obj.id = reader.ReadInt32();
				break;
			}
			case 2: {
				if(obj == null) { obj = new global::InventoryCollection(); ProtoReader.NoteObject(obj, reader); }
				obj.capacity_do_not_use = reader.ReadInt32();
				break;
			}
			case 3: {
				if(obj == null) { obj = new global::InventoryCollection(); ProtoReader.NoteObject(obj, reader); }
				obj.storage_type = reader.ReadInt32();
				break;
			}
			case 4: {
				if(obj == null) { obj = new global::InventoryCollection(); ProtoReader.NoteObject(obj, reader); }
				// The inner do/while consumes consecutive field-4 records, because
				// TryReadFieldHeader advances only when the next header has the same number. A
				// later, separate run of field 4 re-enters this case and appends to the same list.
				// For example, fields 4,4,5,4 read two items, then size_index, then a third item.
				List<global::InventoryItem> items = obj.items;
				List<global::InventoryItem> original = items;
				if(items == null) items = new List<global::InventoryItem>();
				int fieldNumber = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes the nested Read build a fresh InventoryItem for each
					// element instead of merging elements together.
					global::InventoryItem item = ProtoSerializer.Read((global::InventoryItem)null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				} while(reader.TryReadFieldHeader(fieldNumber));
				// An existing list is appended to in place and is not reassigned. Only a newly
				// created list is stored, so items already on a merge target are kept ahead of the
				// incoming ones.
				List<global::InventoryItem> assigned = original==items ? null : items;
				if(assigned!=null) obj.items = assigned;
				break;
			}
			case 5: {
				if(obj == null) { obj = new global::InventoryCollection(); ProtoReader.NoteObject(obj, reader); }
				obj.size_index = reader.ReadInt32();
				break;
			}
			// Field numbers not listed above are skipped, so data carrying extra fields still
			// loads.
			default: {
				if(obj == null) { obj = new global::InventoryCollection(); ProtoReader.NoteObject(obj, reader); }
				reader.SkipField();
				break;
			}
		}
		// A message with no fields still yields a new default instance, never null.
		if(obj == null) { obj = new global::InventoryCollection(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Unlike the other Write methods here, every scalar field is written even when zero, so a
	/// reader always overwrites all seven values. data_array goes out unpacked as field 6: for
	/// example, [3,0,7] produces three separate field-6 records.
	/// </summary>
	private static void Write(global::ObjectModification obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::ObjectModification)) TypeModel.ThrowUnexpectedSubtype(typeof(global::ObjectModification), obj.GetType());
		int field = obj.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field, writer);
		field = obj.island_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field, writer);
		field = obj.uid;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field, writer);
		field = obj.time_created;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field, writer);
		field = obj.time_expire;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field, writer);
		// A null or empty array writes nothing.
		int[] dataArray = obj.data_array;
		if(dataArray != null) {
			foreach (int value in dataArray)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}
		}
		field = obj.modification_type;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field, writer);
	}
	private static global::ObjectModification Read(global::ObjectModification obj, ProtoReader reader) {
		int field = 0;
		while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
			case 1: {
				if(obj == null) { obj = new global::ObjectModification(); ProtoReader.NoteObject(obj, reader); }
				obj.id = reader.ReadInt32();
				break;
			}
			case 2: {
				if(obj == null) { obj = new global::ObjectModification(); ProtoReader.NoteObject(obj, reader); }
				obj.island_id = reader.ReadInt32();
				break;
			}
			case 3: {
				if(obj == null) { obj = new global::ObjectModification(); ProtoReader.NoteObject(obj, reader); }
				obj.uid = reader.ReadInt32();
				break;
			}
			case 4: {
				if(obj == null) { obj = new global::ObjectModification(); ProtoReader.NoteObject(obj, reader); }
				obj.time_created = reader.ReadInt32();
				break;
			}
			case 5: {
				if(obj == null) { obj = new global::ObjectModification(); ProtoReader.NoteObject(obj, reader); }
				obj.time_expire = reader.ReadInt32();
				break;
			}
			// Both encodings of field 6 are accepted. One form is individual Variant records, as
			// Write produces. The other is a packed block: a single length-delimited record
			// holding back-to-back varints.
			case 6: {
				if(obj == null) { obj = new global::ObjectModification(); ProtoReader.NoteObject(obj, reader); }
				int[] dataArray = obj.data_array;
				int[] merged;
				List<int> values = new List<int>();
				int index;
				// The String wire type is what marks the packed form. Any other wire type is read
				// value by value, gathering consecutive field-6 records.
				if(reader.WireType != WireType.String) {
					index = reader.FieldNumber;
					do {
						values.Add(reader.ReadInt32());
					} while(reader.TryReadFieldHeader(index));
				} else {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// HasSubValue keeps returning true until the packed block's bytes are used up.
					while(ProtoReader.HasSubValue(WireType.Variant, reader)) {
						values.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				// Incoming values are appended after the existing ones into a newly allocated
				// array. For example, existing [1,2] plus incoming [5] gives oldLength 2, merged
				// length 3, and the result [1,2,5]. index is reused here as the copy offset.
				int oldLength = dataArray==null ? 0 : dataArray.Length;
				index = oldLength;
				merged = new int[oldLength + values.Count];
				// The copy is skipped when oldLength is 0, which also keeps a null dataArray from
				// being dereferenced.
				if(index!=0) dataArray.CopyTo(merged, 0);
				values.CopyTo(merged, index);
				if(merged!=null) obj.data_array = merged;
				break;
			}
			case 7: {
				if(obj == null) { obj = new global::ObjectModification(); ProtoReader.NoteObject(obj, reader); }
				obj.modification_type = reader.ReadInt32();
				break;
			}
			default: {
				if(obj == null) { obj = new global::ObjectModification(); ProtoReader.NoteObject(obj, reader); }
				reader.SkipField();
				break;
			}
		}
		if(obj == null) { obj = new global::ObjectModification(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Writes three ints as fields 1 to 3, omitting any that are zero.
	/// </summary>
	private static void Write(global::CharacterSkill obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::CharacterSkill)) TypeModel.ThrowUnexpectedSubtype(typeof(global::CharacterSkill), obj.GetType());
		int field = obj.type;
		if(field != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field, writer);
		}
		field = obj.level;
		if(field != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field, writer);
		}
		field = obj.experience;
		if(field != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field, writer);
		}
	}
	/// <summary>
	/// Fills type, level and experience, merging into obj when it is given, and skips any other
	/// field numbers.
	/// </summary>
	private static global::CharacterSkill Read(global::CharacterSkill obj, ProtoReader reader) {
		int field = 0;
		while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
			case 1: {
				if(obj == null) { obj = new global::CharacterSkill(); ProtoReader.NoteObject(obj, reader); }
				obj.type = reader.ReadInt32();
				break;
			}
			case 2: {
				if(obj == null) { obj = new global::CharacterSkill(); ProtoReader.NoteObject(obj, reader); }
				obj.level = reader.ReadInt32();
				break;
			}
			case 3: {
				if(obj == null) { obj = new global::CharacterSkill(); ProtoReader.NoteObject(obj, reader); }
				obj.experience = reader.ReadInt32();
				break;
			}
			default: {
				if(obj == null) { obj = new global::CharacterSkill(); ProtoReader.NoteObject(obj, reader); }
				reader.SkipField();
				break;
			}
		}
		if(obj == null) { obj = new global::CharacterSkill(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Writes fields 1 to 14 in order, mixing int, string, repeated message, single nested message,
	/// bool and float. Zero, false and null values are left out.
	/// </summary>
	private static void Write(global::CharacterData obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::CharacterData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::CharacterData), obj.GetType());
		int intField = obj.id;
		if(intField != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intField, writer);
		}
		// Only null is omitted, so an empty name is still written and read back as empty.
		string name = obj.name;
		if(name!=null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		List<global::CharacterSkill> skills = obj.skills;
		if(skills != null) {
			foreach (global::CharacterSkill rpt in skills)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(rpt, writer);
				ProtoSerializer.Write(rpt, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// avatar_definition is a single nested message in field 4, written length-prefixed like
		// the skills entries.
		global::CharacterDefinition definition = obj.avatar_definition;
		if(definition!=null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken definitionToken = ProtoWriter.StartSubItem(definition, writer);
			ProtoSerializer.Write(definition, writer);
			ProtoWriter.EndSubItem(definitionToken, writer);
		}
		intField = obj.island;
		if(intField != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intField, writer);
		}
		intField = obj.uid;
		if(intField != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intField, writer);
		}
		// A bool is written only when true, so false and absent look the same on the wire.
		bool boolField = obj.captain;
		if(boolField) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(boolField, writer);
		}
		// The float goes out as a fixed 4-byte value. Because -0f == 0f in C#, a negative zero is
		// omitted too.
		float floatField = obj.hitpoints;
		if(floatField != 0f) {
			ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(floatField, writer);
		}
		intField = obj.max_hitpoints;
		if(intField != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intField, writer);
		}
		boolField = obj.temporary;
		if(boolField) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(boolField, writer);
		}
		boolField = obj.retired;
		if(boolField) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(boolField, writer);
		}
		intField = obj.expire_timestamp;
		if(intField != 0) {
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intField, writer);
		}
		intField = obj.status;
		if(intField != 0) {
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intField, writer);
		}
		intField = obj.home_uid;
		if(intField != 0) {
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intField, writer);
		}
	}
	/// <summary>
	/// Merges fields into obj, or into a new CharacterData, and skips unknown field numbers. The
	/// skills list follows the same append-in-place rule as the inventory items.
	/// </summary>
	private static global::CharacterData Read(global::CharacterData obj, ProtoReader reader) {
		int field = 0;
		while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
			case 1: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				obj.id = reader.ReadInt32();
				break;
			}
			case 2: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				// A null result leaves the existing name unchanged rather than clearing it.
				string name = reader.ReadString();
				if(name!=null) obj.name = name;
				break;
			}
			case 3: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				List<global::CharacterSkill> skills = obj.skills;
				List<global::CharacterSkill> original = skills;
				if(skills == null) skills = new List<global::CharacterSkill>();
				int fieldNumber = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::CharacterSkill item = ProtoSerializer.Read((global::CharacterSkill)null, reader);
					ProtoReader.EndSubItem(token, reader);
					skills.Add(item);
				} while(reader.TryReadFieldHeader(fieldNumber));
				List<global::CharacterSkill> assigned = original==skills ? null : skills;
				if(assigned!=null) obj.skills = assigned;
				break;
			}
			case 4: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				// Passing the current avatar_definition makes the nested Read merge into it. If
				// field 4 appears twice, the second occurrence merges into the result of the
				// first. The result is stored only when non-null.
				global::CharacterDefinition existing = obj.avatar_definition;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				global::CharacterDefinition definition = ProtoSerializer.Read(existing, reader);
				ProtoReader.EndSubItem(token, reader);
				if(definition!=null) obj.avatar_definition = definition;
				break;
			}
			case 5: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				obj.island = reader.ReadInt32();
				break;
			}
			case 6: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				obj.uid = reader.ReadInt32();
				break;
			}
			case 7: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				obj.captain = reader.ReadBoolean();
				break;
			}
			// ReadSingle reads the 4-byte fixed value produced by WriteSingle in the matching
			// Write.
			case 8: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				obj.hitpoints = reader.ReadSingle();
				break;
			}
			case 9: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				obj.max_hitpoints = reader.ReadInt32();
				break;
			}
			case 10: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				obj.temporary = reader.ReadBoolean();
				break;
			}
			case 11: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				obj.retired = reader.ReadBoolean();
				break;
			}
			case 12: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				obj.expire_timestamp = reader.ReadInt32();
				break;
			}
			case 13: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				obj.status = reader.ReadInt32();
				break;
			}
			case 14: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				obj.home_uid = reader.ReadInt32();
				break;
			}
			default: {
				if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
				reader.SkipField();
				break;
			}
		}
		if(obj == null) { obj = new global::CharacterData(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Writes two strings, a repeated PhotoObjectData list, four ints and two longs as fields 1 to
	/// 9. Null, zero and 0L values are omitted.
	/// </summary>
	private static void Write(global::PhotoDataSaveState obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::PhotoDataSaveState)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PhotoDataSaveState), obj.GetType());
		string thumbnailPath = obj.ThumbnailPath;
		if(thumbnailPath!=null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(thumbnailPath, writer);
		}
		// The thumbnailPath local is reused to hold PhotoPath, but it is still written under field
		// 2.
		thumbnailPath = obj.PhotoPath;
		if(thumbnailPath!=null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(thumbnailPath, writer);
		}
		// Each found object is written as its own length-prefixed field-3 record. A null list
		// writes nothing.
		List<global::PhotoObjectData> foundPhotoObjects = obj.FoundPhotoObjects;
		if(foundPhotoObjects != null) {
			foreach (global::PhotoObjectData rpt in foundPhotoObjects)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(rpt, writer);
				ProtoSerializer.Write(rpt, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		int intField = obj.island_id;
		if(intField != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intField, writer);
		}
		intField = obj.grid_x;
		if(intField != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intField, writer);
		}
		intField = obj.grid_y;
		if(intField != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intField, writer);
		}
		intField = obj.timestamp;
		if(intField != 0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intField, writer);
		}
		// The longs use plain varint encoding, not zigzag, so a negative id or userid takes 10
		// bytes on the wire.
		long longField = obj.id;
		if(longField != 0L) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt64(longField, writer);
		}
		longField = obj.userid;
		if(longField != 0L) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt64(longField, writer);
		}
	}
	/// <summary>
	/// Merges fields into obj, or into a new PhotoDataSaveState, skipping unknown numbers. A
	/// message with no fields still returns an instance.
	/// </summary>
	private static global::PhotoDataSaveState Read(global::PhotoDataSaveState obj, ProtoReader reader) {
		int field = 0;
		while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
			case 1: {
				if(obj == null) { obj = new global::PhotoDataSaveState(); ProtoReader.NoteObject(obj, reader); }
				string thumbnailPath = reader.ReadString();
				if(thumbnailPath!=null) obj.ThumbnailPath = thumbnailPath;
				break;
			}
			case 2: {
				if(obj == null) { obj = new global::PhotoDataSaveState(); ProtoReader.NoteObject(obj, reader); }
				string photoPath = reader.ReadString();
				if(photoPath!=null) obj.PhotoPath = photoPath;
				break;
			}
			case 3: {
				if(obj == null) { obj = new global::PhotoDataSaveState(); ProtoReader.NoteObject(obj, reader); }
				// Follows the same rules as the other repeated fields: consecutive field-3 records
				// are read in one pass, and an existing list is appended to rather than replaced.
				List<global::PhotoObjectData> foundPhotoObjects = obj.FoundPhotoObjects;
				List<global::PhotoObjectData> original = foundPhotoObjects;
				if(foundPhotoObjects == null) foundPhotoObjects = new List<global::PhotoObjectData>();
				int fieldNumber = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::PhotoObjectData item = ProtoSerializer.Read((global::PhotoObjectData)null, reader);
					ProtoReader.EndSubItem(token, reader);
					foundPhotoObjects.Add(item);
				} while(reader.TryReadFieldHeader(fieldNumber));
				List<global::PhotoObjectData> assigned = original==foundPhotoObjects ? null : foundPhotoObjects;
				if(assigned!=null) obj.FoundPhotoObjects = assigned;
				break;
			}
			case 4: {
				if(obj == null) { obj = new global::PhotoDataSaveState(); ProtoReader.NoteObject(obj, reader); }
				obj.island_id = reader.ReadInt32();
				break;
			}
			case 5: {
				if(obj == null) { obj = new global::PhotoDataSaveState(); ProtoReader.NoteObject(obj, reader); }
				obj.grid_x = reader.ReadInt32();
				break;
			}
			case 6: {
				if(obj == null) { obj = new global::PhotoDataSaveState(); ProtoReader.NoteObject(obj, reader); }
				obj.grid_y = reader.ReadInt32();
				break;
			}
			case 7: {
				if(obj == null) { obj = new global::PhotoDataSaveState(); ProtoReader.NoteObject(obj, reader); }
				obj.timestamp = reader.ReadInt32();
				break;
			}
			case 8: {
				if(obj == null) { obj = new global::PhotoDataSaveState(); ProtoReader.NoteObject(obj, reader); }
				// ReadInt64 matches the Int64 varint written for field 8. Field 9 below is read
				// the same way.
				obj.id = reader.ReadInt64();
				break;
			}
			case 9: {
				if(obj == null) { obj = new global::PhotoDataSaveState(); ProtoReader.NoteObject(obj, reader); }
				obj.userid = reader.ReadInt64();
				break;
			}
			default: {
				if(obj == null) { obj = new global::PhotoDataSaveState(); ProtoReader.NoteObject(obj, reader); }
				reader.SkipField();
				break;
			}
		}
		// Covers an input with no fields at all, so callers always receive a non-null result.
		if(obj == null) { obj = new global::PhotoDataSaveState(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
}
