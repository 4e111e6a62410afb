/*
 * Serialization routines for inventory items, item tags, island objects, their containers,
 * translation tables and drop items, written against a protobuf-net TypeModel. Each Write checks
 * the exact runtime type and then emits fields under fixed field numbers, writing scalars only
 * when they differ from their default and skipping null strings and collections. Each Read loops
 * over field headers until the message ends, creates the object on the first field if none was
 * passed, assigns known fields and skips unknown ones. Container types write each element as a
 * length-delimited sub-item by calling the element's Write between StartSubItem and EndSubItem.
 * They read each element back by calling the element's Read with null between the same pair of
 * calls. Repeated fields that are read are appended to any values the target already holds rather
 * than replacing them.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ProtoSerializer : TypeModel {
	private static void Write(InventoryItemDefinition item, ProtoWriter writer) {
		// Only the exact type is accepted, so a derived instance throws instead of being written
		// without the fields this method does not know.
		if(item.GetType() != typeof(InventoryItemDefinition)) { TypeModel.ThrowUnexpectedSubtype(typeof(InventoryItemDefinition), item.GetType()); }
		int id = item.id;
		// A zero id is left out of the stream, so on read the member keeps whatever the newly
		// created object holds.
		if(id != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(id, writer); }
		string titleKey = item.title_key;
		if(titleKey != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(titleKey, writer);
		}
		string descriptionKey = item.description_key;
		if(descriptionKey != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer); ProtoWriter.WriteString(descriptionKey, writer);
		}
		int textureIndex = item.texture_index;
		if(textureIndex != default(int)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(textureIndex, writer); }
		float yOffset = item.yoffset;
		// Floats use the 4-byte Fixed32 wire type, and -0.0f compares equal to 0, so it is omitted
		// like 0.
		if(yOffset != default(float)) { ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer); ProtoWriter.WriteSingle(yOffset, writer); }
		int cost = item.cost;
		if(cost != default(int)) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(cost, writer); }
		float scale = item.scale;
		if(scale != default(float)) { ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer); ProtoWriter.WriteSingle(scale, writer); }
		List<int> tags = item.tags;
		if(tags != null) {
			// Tags are written unpacked, with a header before every element: [3, 5] becomes header
			// 8, 3, header 8, 5. The reader accepts this form and the packed form.
			foreach(int tag in tags) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer); ProtoWriter.WriteInt32(tag, writer); }
		}
		InventoryItemDefinition.ItemBehaviour behaviour = item.behaviour;
		if(behaviour != default(InventoryItemDefinition.ItemBehaviour)) {
			// Enum members map to fixed wire numbers: Insect is 1 and SmallAnimal is 2. Any other
			// non-default value throws rather than writing a number the reader would reject.
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			if(behaviour == default(InventoryItemDefinition.ItemBehaviour)) { ProtoWriter.WriteInt32(0, writer); }
			else if(behaviour == InventoryItemDefinition.ItemBehaviour.Insect) { ProtoWriter.WriteInt32(1, writer); }
			else if(behaviour == InventoryItemDefinition.ItemBehaviour.SmallAnimal) { ProtoWriter.WriteInt32(2, writer); }
			else { ProtoWriter.ThrowEnumException(writer, behaviour); }
		}
		int currency = item.currency;
		if(currency != default(int)) { ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer); ProtoWriter.WriteInt32(currency, writer); }
		bool trade = item.trade;
		// A bool is written only when true, so false costs no bytes.
		if(trade) { ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer); ProtoWriter.WriteBoolean(trade, writer); }
		int sellTime = item.sell_time;
		if(sellTime != default(int)) { ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer); ProtoWriter.WriteInt32(sellTime, writer); }
	}
	/// <summary>
	/// The item passed in is merged into, and null means a new object is needed. Container reads
	/// always pass null so that each element is a fresh instance.
	/// </summary>
	private static InventoryItemDefinition Read(InventoryItemDefinition item, ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
		// ends the loop.
		while((field = reader.ReadFieldHeader()) > 0) {
			// The object is created lazily on the first field and registered with the reader
			// through NoteObject before any member is filled.
			if(item == null) {
				item = new InventoryItemDefinition();
				ProtoReader.NoteObject(item, reader);
			}
			if(field == 1) {
				item.id = reader.ReadInt32();
				continue;
			}
			if(field == 2) {
				// If ReadString yields null, the existing title key is kept.
				string titleKey = reader.ReadString();
				if(titleKey != null) {
					item.title_key = titleKey;
				}
				continue;
			}
			if(field == 3) {
				string descriptionKey = reader.ReadString();
				if(descriptionKey != null) {
					item.description_key = descriptionKey;
				}
				continue;
			}
			if(field == 4) {
				item.texture_index = reader.ReadInt32();
				continue;
			}
			if(field == 5) {
				item.yoffset = reader.ReadSingle();
				continue;
			}
			if(field == 6) {
				item.cost = reader.ReadInt32();
				continue;
			}
			if(field == 7) {
				item.scale = reader.ReadSingle();
				continue;
			}
			if(field == 8) {
				// New tags are appended to any existing list. If the item starts with [1] and the
				// stream holds 4 and 6, the result is [1, 4, 6].
				List<int> tags = item.tags;
				List<int> original = tags;
				if(tags == null) { tags = new List<int>(); }
				// A non-String wire type means unpacked values. TryReadFieldHeader consumes the
				// next header only when it has the same field number, so a run of consecutive tags
				// is read in one pass and anything else is left for the outer loop.
				if(reader.WireType != WireType.String) {
					int fieldNumber = reader.FieldNumber;
					do { tags.Add(reader.ReadInt32());
					} while(reader.TryReadFieldHeader(fieldNumber));
				} else {
					// The String wire type means packed values: one length-prefixed block of
					// varints, read until the sub-item is exhausted.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while(ProtoReader.HasSubValue(WireType.Variant, reader)) { tags.Add(reader.ReadInt32()); }
					ProtoReader.EndSubItem(token, reader);
				}
				// The field is reassigned only when a new list had to be created. An existing list
				// has already been filled in place.
				if(original != tags) {
					item.tags = tags;
				}
				continue;
			}
			if(field == 9) {
				// A wire value outside 0 to 2, such as 3, throws instead of being stored as an
				// undefined enum value.
				int raw = reader.ReadInt32();
				InventoryItemDefinition.ItemBehaviour behaviour = default(InventoryItemDefinition.ItemBehaviour);
				if(raw == 0) { behaviour = default(InventoryItemDefinition.ItemBehaviour); }
				else if(raw == 1) { behaviour = InventoryItemDefinition.ItemBehaviour.Insect; }
				else if(raw == 2) { behaviour = InventoryItemDefinition.ItemBehaviour.SmallAnimal; }
				else { reader.ThrowEnumException(typeof(InventoryItemDefinition.ItemBehaviour), raw); }
				item.behaviour = behaviour;
				continue;
			}
			if(field == 10) {
				item.currency = reader.ReadInt32();
				continue;
			}
			if(field == 11) {
				item.trade = reader.ReadBoolean();
				continue;
			}
			if(field == 12) {
				item.sell_time = reader.ReadInt32();
				continue;
			}
			// Unknown field numbers are skipped, so data written with extra fields still reads.
			reader.SkipField();
		}
		// A message with no fields still yields a new object, never null.
		if(item == null) {
			item = new InventoryItemDefinition();
			ProtoReader.NoteObject(item, reader);
		}
		return item;
	}
	private static void Write(InventoryItemDefinitions definitions, ProtoWriter writer) {
		if(definitions.GetType() != typeof(InventoryItemDefinitions)) { TypeModel.ThrowUnexpectedSubtype(typeof(InventoryItemDefinitions), definitions.GetType()); }
		InventoryItemDefinition[] itemDefinitions = definitions.item_definitions;
		SubItemToken token;
		if(itemDefinitions != null) {
			foreach(InventoryItemDefinition itemDefinition in itemDefinitions) {
				// Null array entries are not written, so [a, null, b] reads back as two elements.
				if(itemDefinition != null) {
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					// StartSubItem opens a length-prefixed block. The returned token must be
					// passed to the matching EndSubItem after the element has been written.
					token = ProtoWriter.StartSubItem(itemDefinition, writer); Write(itemDefinition, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ItemTagDefinition[] itemTags = definitions.item_tags;
		if(itemTags != null) {
			foreach(ItemTagDefinition itemTag in itemTags) {
				if(itemTag != null) {
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					token = ProtoWriter.StartSubItem(itemTag, writer); Write(itemTag, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
	private static InventoryItemDefinitions Read(InventoryItemDefinitions definitions, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) {
			if(definitions == null) {
				definitions = new InventoryItemDefinitions();
				ProtoReader.NoteObject(definitions, reader);
			}
			if(field == 1) {
				// Elements are appended to any existing array. With 2 existing elements and 3
				// read, the new array has length 5, the old elements at 0 to 1 and the new ones at
				// 2 to 4.
				InventoryItemDefinition[] existing = definitions.item_definitions;
				List<InventoryItemDefinition> values = new List<InventoryItemDefinition>();
				int fieldNumber = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each element is read inside its own sub-item bounds, so the element's loop
					// stops at the block's end and not at the end of the outer message.
					InventoryItemDefinition element = Read((InventoryItemDefinition)null, reader);
					ProtoReader.EndSubItem(token, reader);
					values.Add(element);
				} while(reader.TryReadFieldHeader(fieldNumber));
				// When field 1 appears in separate runs, for example split by field 2, each run
				// reaches this point and is concatenated again.
				int offset = existing == null ? 0 : existing.Length;
				InventoryItemDefinition[] combined = new InventoryItemDefinition[offset + values.Count];
				if(offset != 0) { existing.CopyTo(combined, 0); }
				values.CopyTo(combined, offset);
				definitions.item_definitions = combined;
				continue;
			}
			if(field == 2) {
				// Tag definitions follow the same append-and-concatenate pattern as the item
				// definitions above.
				ItemTagDefinition[] existing = definitions.item_tags;
				List<ItemTagDefinition> values = new List<ItemTagDefinition>();
				int fieldNumber = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ItemTagDefinition element = Read((ItemTagDefinition)null, reader);
					ProtoReader.EndSubItem(token, reader);
					values.Add(element);
				} while(reader.TryReadFieldHeader(fieldNumber));
				int offset = existing == null ? 0 : existing.Length;
				ItemTagDefinition[] combined = new ItemTagDefinition[offset + values.Count];
				if(offset != 0) { existing.CopyTo(combined, 0); }
				values.CopyTo(combined, offset);
				definitions.item_tags = combined;
				continue;
			}
			reader.SkipField();
		}
		if(definitions == null) {
			definitions = new InventoryItemDefinitions();
			ProtoReader.NoteObject(definitions, reader);
		}
		return definitions;
	}
	private static void Write(ItemTagDefinition tag, ProtoWriter writer) {
		if(tag.GetType() != typeof(ItemTagDefinition)) { TypeModel.ThrowUnexpectedSubtype(typeof(ItemTagDefinition), tag.GetType()); }
		int id = tag.id;
		if(id != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(id, writer); }
		string titleKey = tag.title_key;
		if(titleKey != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(titleKey, writer);
		}
		// The adjective flag is written only when true.
		bool adjective = tag.adjective;
		if(adjective) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteBoolean(adjective, writer); }
	}
	private static ItemTagDefinition Read(ItemTagDefinition tag, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) {
			if(tag == null) {
				tag = new ItemTagDefinition();
				ProtoReader.NoteObject(tag, reader);
			}
			if(field == 1) {
				tag.id = reader.ReadInt32();
				continue;
			}
			if(field == 2) {
				string titleKey = reader.ReadString();
				if(titleKey != null) {
					tag.title_key = titleKey;
				}
				continue;
			}
			if(field == 3) {
				tag.adjective = reader.ReadBoolean();
				continue;
			}
			reader.SkipField();
		}
		if(tag == null) {
			tag = new ItemTagDefinition();
			ProtoReader.NoteObject(tag, reader);
		}
		return tag;
	}
	private static void Write(IslandObjectData data, ProtoWriter writer) {
		if(data.GetType() != typeof(IslandObjectData)) { TypeModel.ThrowUnexpectedSubtype(typeof(IslandObjectData), data.GetType()); }
		int id = data.id;
		if(id != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(id, writer); }
		float defaultRotation = data.default_rotation;
		// Rotation and offset are Fixed32 floats and are omitted when zero.
		if(defaultRotation != default(float)) { ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer); ProtoWriter.WriteSingle(defaultRotation, writer); }
		float yOffset = data.y_offset;
		if(yOffset != default(float)) { ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer); ProtoWriter.WriteSingle(yOffset, writer); }
		bool walkable = data.walkable;
		if(walkable) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteBoolean(walkable, writer); }
		bool shadow = data.shadow;
		if(shadow) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteBoolean(shadow, writer); }
		int[] dimensions = data.additional_dimensions;
		if(dimensions != null) {
			// Both int arrays are written unpacked, one header per element. ReadInt32Array also
			// accepts the packed form.
			foreach(int dimension in dimensions) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(dimension, writer); }
		}
		int[] blockPositions = data.additional_block_positions;
		if(blockPositions != null) {
			foreach(int position in blockPositions) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteInt32(position, writer); }
		}
		string functionalName = data.functional_name;
		if(functionalName != null) {
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer); ProtoWriter.WriteString(functionalName, writer);
		}
		bool joinedUp = data.joined_up;
		if(joinedUp) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer); ProtoWriter.WriteBoolean(joinedUp, writer); }
	}
	private static IslandObjectData Read(IslandObjectData data, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) {
			if(data == null) {
				data = new IslandObjectData();
				ProtoReader.NoteObject(data, reader);
			}
			if(field == 1) {
				data.id = reader.ReadInt32();
				continue;
			}
			if(field == 2) {
				data.default_rotation = reader.ReadSingle();
				continue;
			}
			if(field == 3) {
				data.y_offset = reader.ReadSingle();
				continue;
			}
			if(field == 4) {
				data.walkable = reader.ReadBoolean();
				continue;
			}
			if(field == 5) {
				data.shadow = reader.ReadBoolean();
				continue;
			}
			if(field == 6) {
				// ReadInt32Array returns a new array that holds the old contents followed by the
				// values just read, so repeated runs accumulate.
				data.additional_dimensions = ReadInt32Array(data.additional_dimensions, reader);
				continue;
			}
			if(field == 7) {
				data.additional_block_positions = ReadInt32Array(data.additional_block_positions, reader);
				continue;
			}
			if(field == 8) {
				string functionalName = reader.ReadString();
				if(functionalName != null) {
					data.functional_name = functionalName;
				}
				continue;
			}
			if(field == 9) {
				data.joined_up = reader.ReadBoolean();
				continue;
			}
			reader.SkipField();
		}
		if(data == null) {
			data = new IslandObjectData();
			ProtoReader.NoteObject(data, reader);
		}
		return data;
	}
	/// <summary>
	/// Collects one run of int32 values in either unpacked or packed form and returns the existing
	/// values followed by the new ones. The reader must be positioned just after the field header.
	/// </summary>
	private static int[] ReadInt32Array(int[] existing, ProtoReader reader) {
		List<int> list = new List<int>();
		if(reader.WireType != WireType.String) {
			int fieldNumber = reader.FieldNumber;
			// A do-while reads the value whose header has already been consumed, then continues
			// only while the next header repeats the same field number.
			do { list.Add(reader.ReadInt32());
			} while(reader.TryReadFieldHeader(fieldNumber));
		} else {
			SubItemToken token = ProtoReader.StartSubItem(reader);
			while(ProtoReader.HasSubValue(WireType.Variant, reader)) { list.Add(reader.ReadInt32()); }
			ProtoReader.EndSubItem(token, reader);
		}
		// A null existing array counts as empty. With existing [7] and new values [8, 9], the
		// result is [7, 8, 9].
		int offset = existing == null ? 0 : existing.Length;
		int[] combined = new int[offset + list.Count];
		if(offset != 0) { existing.CopyTo(combined, 0); }
		list.CopyTo(combined, offset);
		return combined;
	}
	private static void Write(WorldObjectVariationsData variations, ProtoWriter writer) {
		if(variations.GetType() != typeof(WorldObjectVariationsData)) { TypeModel.ThrowUnexpectedSubtype(typeof(WorldObjectVariationsData), variations.GetType()); }
		IslandObjectData[] definitions = variations.island_object_definitions;
		if(definitions != null) {
			foreach(IslandObjectData definition in definitions) {
				if(definition != null) {
					// Each non-null object definition becomes a length-delimited sub-item under
					// field 1, and null entries are dropped.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(definition, writer); Write(definition, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
	private static WorldObjectVariationsData Read(WorldObjectVariationsData variations, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) {
			if(variations == null) {
				variations = new WorldObjectVariationsData();
				ProtoReader.NoteObject(variations, reader);
			}
			if(field == 1) {
				// Object definitions are appended to the existing array, as in the item definition
				// container.
				IslandObjectData[] existing = variations.island_object_definitions;
				List<IslandObjectData> values = new List<IslandObjectData>();
				int fieldNumber = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					IslandObjectData element = Read((IslandObjectData)null, reader);
					ProtoReader.EndSubItem(token, reader);
					values.Add(element);
				} while(reader.TryReadFieldHeader(fieldNumber));
				int offset = existing == null ? 0 : existing.Length;
				IslandObjectData[] combined = new IslandObjectData[offset + values.Count];
				if(offset != 0) { existing.CopyTo(combined, 0); }
				values.CopyTo(combined, offset);
				variations.island_object_definitions = combined;
				continue;
			}
			reader.SkipField();
		}
		if(variations == null) {
			variations = new WorldObjectVariationsData();
			ProtoReader.NoteObject(variations, reader);
		}
		return variations;
	}
	private static void Write(TranslationData translation, ProtoWriter writer) {
		if(translation.GetType() != typeof(TranslationData)) { TypeModel.ThrowUnexpectedSubtype(typeof(TranslationData), translation.GetType()); }
		Dictionary<string, string> items = translation.translation_items;
		if(items != null) {
			// Pairs are written in the dictionary's enumeration order, each as its own sub-item
			// under field 1.
			foreach(KeyValuePair<string, string> pair in items) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// No instance is passed to StartSubItem for the pair, which is a value type. The
				// pair overload of Write fills the sub-item.
				SubItemToken token = ProtoWriter.StartSubItem(null, writer); Write(pair, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}
	private static TranslationData Read(TranslationData translation, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) {
			if(translation == null) {
				translation = new TranslationData();
				ProtoReader.NoteObject(translation, reader);
			}
			if(field == 1) {
				Dictionary<string, string> items = translation.translation_items;
				Dictionary<string, string> original = items;
				// A dictionary is created only when none exists. Otherwise new pairs are added to
				// the existing one and the field is left alone.
				if(items == null) { items = new Dictionary<string, string>(); }
				int fieldNumber = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					KeyValuePair<string, string> pair = Read(default(KeyValuePair<string, string>), reader);
					ProtoReader.EndSubItem(token, reader);
					// Dictionary.Add throws on a null key or on a duplicate key, including a key
					// already present before this read.
					items.Add(pair.Key, pair.Value);
				} while(reader.TryReadFieldHeader(fieldNumber));
				if(original != items) {
					translation.translation_items = items;
				}
				continue;
			}
			reader.SkipField();
		}
		if(translation == null) {
			translation = new TranslationData();
			ProtoReader.NoteObject(translation, reader);
		}
		return translation;
	}
	private static void Write(DropItemDefinition drop, ProtoWriter writer) {
		if(drop.GetType() != typeof(DropItemDefinition)) { TypeModel.ThrowUnexpectedSubtype(typeof(DropItemDefinition), drop.GetType()); }
		int id = drop.id;
		if(id != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(id, writer); }
		// Probabilities are written unpacked as Fixed32 floats, one header per value, and a null
		// array writes nothing.
		float[] probabilities = drop.p;
		if(probabilities != null) {
			foreach(float probability in probabilities) { ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer); ProtoWriter.WriteSingle(probability, writer); }
		}
	}
}
