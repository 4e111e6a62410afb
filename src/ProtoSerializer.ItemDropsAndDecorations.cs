/*
 * Converts a nested game-data model to and from the protobuf wire format with protobuf-net's
 * low-level ProtoReader and ProtoWriter. Item drop sets hold world variations, which hold drop
 * item definitions with float lists; creature sets follow the same three-level shape; decoration
 * data holds lists of wallpapers, templates and floor sets. Each Write emits non-default scalars
 * under their field numbers and recurses into the element type's Write for each nested message,
 * wrapping it in a length-prefixed sub-item. Each Read loops over field headers and creates the
 * instance lazily, registering it with the reader. It appends repeated values to whatever the
 * target already holds and skips unknown fields. One reader or writer is threaded through every
 * level, so each StartSubItem must be matched by an EndSubItem with its token before the parent
 * continues.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Field 1 is id and field 2 is the repeated float p. When a non-null instance is passed in,
	/// the read merges into it rather than replacing it, so p grows instead of being overwritten.
	/// </summary>
	private static DropItemDefinition Read(DropItemDefinition value, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the stream or of the current sub-item, which
		// ends the loop and lets a nested call return control to its parent.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				// Every case creates the object only on first need and then calls NoteObject, so
				// the new instance is registered with the reader before any of its fields are
				// filled.
				if (value == null)
				{
					value = new DropItemDefinition();
					ProtoReader.NoteObject(value, reader);
				}
				value.id = reader.ReadInt32();
				break;
			case 2:
			{
				if (value == null)
				{
					value = new DropItemDefinition();
					ProtoReader.NoteObject(value, reader);
				}
				// Existing floats are kept, and the newly read ones go after them; a second
				// occurrence of field 2 later in the same message therefore appends rather than
				// resets.
				float[] existing = value.p;
				List<float> values = new List<float>();
				// A length-delimited (String) wire type means a packed block of floats. Any other
				// wire type means each float carries its own Fixed32 header.
				if (reader.WireType != WireType.String)
				{
					// Capturing the field number lets TryReadFieldHeader consume only directly
					// following headers with that same number. It stops, leaving the header
					// unread, when a different field appears.
					int fieldNumber = reader.FieldNumber;
					do
					{
						values.Add(reader.ReadSingle());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// HasSubValue keeps returning true while bytes remain inside the packed block.
					// An empty packed block adds nothing but is still closed properly by
					// EndSubItem.
					while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
					{
						values.Add(reader.ReadSingle());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				int existingLength;
				if (existing != null)
				{
					existingLength = existing.Length;
				}
				else
				{
					existingLength = 0;
				}
				// Example: if p already holds 2 floats and 3 are read here, merged has length 5,
				// with the old values at indices 0–1 and the new ones at 2–4.
				float[] merged = new float[existingLength + values.Count];
				if (existingLength != 0)
				{
					existing.CopyTo(merged, 0);
				}
				values.CopyTo(merged, existingLength);
				if (merged != null)
				{
					value.p = merged;
				}
				break;
			}
			// Unknown field numbers are skipped by SkipField so that data with extra fields still
			// loads; the instance is still created so it is the one returned.
			default:
				if (value == null)
				{
					value = new DropItemDefinition();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
				break;
			}
		}
		// An empty message, or one ending immediately, still yields a fresh, registered instance,
		// so callers never receive null from this method.
		if (value == null)
		{
			value = new DropItemDefinition();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes world_id as field 1 and then each non-null entry of items as a nested message in
	/// field 2, delegating the body to the DropItemDefinition Write overload.
	/// </summary>
	private static void Write(ItemDropSetWorldVariation value, ProtoWriter writer)
	{
		// Only the exact type is accepted; a derived instance makes ThrowUnexpectedSubtype raise
		// an error, so no subtype data can be written under this layout.
		if (value.GetType() != typeof(ItemDropSetWorldVariation))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ItemDropSetWorldVariation), value.GetType());
		}
		int worldId = value.world_id;
		// Zero is not emitted, so on reading the field is absent and world_id keeps whatever value
		// the new instance starts with.
		if (worldId != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(worldId, writer);
		}
		DropItemDefinition[] items = value.items;
		// Returning early is fine here only because items is the last field written; anything
		// added after it would be skipped when items is null.
		if (items == null)
		{
			return;
		}
		foreach (DropItemDefinition item in items)
		{
			// Null array entries produce no bytes, so reading the data back yields an array
			// without them and with a shorter length.
			if (item != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				// StartSubItem reserves the length prefix for the nested message, and EndSubItem
				// with the same token completes it after the nested Write returns.
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Field 1 is world_id and field 2 is repeated nested DropItemDefinition messages; the nested
	/// items are appended to any items array already present.
	/// </summary>
	private static ItemDropSetWorldVariation Read(ItemDropSetWorldVariation value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null)
				{
					value = new ItemDropSetWorldVariation();
					ProtoReader.NoteObject(value, reader);
				}
				value.world_id = reader.ReadInt32();
				break;
			case 2:
			{
				if (value == null)
				{
					value = new ItemDropSetWorldVariation();
					ProtoReader.NoteObject(value, reader);
				}
				DropItemDefinition[] existing = value.items;
				List<DropItemDefinition> values = new List<DropItemDefinition>();
				// Nested messages are never packed, so each element has its own header. This loop
				// reads consecutive ones and stops at the first header with another field number.
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes the nested Read build a new element, and StartSubItem
					// limits it to that element's bytes so its header loop ends at the sub-item
					// boundary.
					DropItemDefinition item = Read((DropItemDefinition)null, reader);
					ProtoReader.EndSubItem(token, reader);
					values.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				int existingLength;
				if (existing != null)
				{
					existingLength = existing.Length;
				}
				else
				{
					existingLength = 0;
				}
				// Example: an existing array of 1 item plus 2 newly read gives an array of 3, with
				// the old item first and order of arrival kept.
				DropItemDefinition[] merged = new DropItemDefinition[existingLength + values.Count];
				if (existingLength != 0)
				{
					existing.CopyTo(merged, 0);
				}
				values.CopyTo(merged, existingLength);
				if (merged != null)
				{
					value.items = merged;
				}
				break;
			}
			default:
				if (value == null)
				{
					value = new ItemDropSetWorldVariation();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
				break;
			}
		}
		if (value == null)
		{
			value = new ItemDropSetWorldVariation();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes item_set_id as field 1, the title as field 2 and each non-null world variation as a
	/// nested message in field 3, each variation written through its own Write overload.
	/// </summary>
	private static void Write(ItemDropSet value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(ItemDropSet))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ItemDropSet), value.GetType());
		}
		int itemSetId = value.item_set_id;
		if (itemSetId != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(itemSetId, writer);
		}
		string title = value.item_set_title;
		// Only a null title is omitted; an empty string is still written as a zero-length field
		// and reads back as an empty string.
		if (title != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(title, writer);
		}
		ItemDropSetWorldVariation[] world_variations = value.world_variations;
		if (world_variations == null)
		{
			return;
		}
		foreach (ItemDropSetWorldVariation itemDropSetWorldVariation in world_variations)
		{
			if (itemDropSetWorldVariation != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(itemDropSetWorldVariation, writer);
				Write(itemDropSetWorldVariation, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Reads the three fields written above; repeated field 3 is merged into any existing
	/// world_variations array by appending.
	/// </summary>
	private static ItemDropSet Read(ItemDropSet value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null)
				{
					value = new ItemDropSet();
					ProtoReader.NoteObject(value, reader);
				}
				value.item_set_id = reader.ReadInt32();
				break;
			case 2:
			{
				if (value == null)
				{
					value = new ItemDropSet();
					ProtoReader.NoteObject(value, reader);
				}
				string itemSetTitle = reader.ReadString();
				// A title is assigned only when ReadString returns non-null, so an earlier value
				// is otherwise left untouched.
				if (itemSetTitle != null)
				{
					value.item_set_title = itemSetTitle;
				}
				break;
			}
			case 3:
			{
				if (value == null)
				{
					value = new ItemDropSet();
					ProtoReader.NoteObject(value, reader);
				}
				// Same append pattern as the other array fields: old entries first, then every
				// consecutive field-3 message read here.
				ItemDropSetWorldVariation[] existing = value.world_variations;
				List<ItemDropSetWorldVariation> values = new List<ItemDropSetWorldVariation>();
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ItemDropSetWorldVariation item = Read((ItemDropSetWorldVariation)null, reader);
					ProtoReader.EndSubItem(token, reader);
					values.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				int existingLength;
				if (existing != null)
				{
					existingLength = existing.Length;
				}
				else
				{
					existingLength = 0;
				}
				ItemDropSetWorldVariation[] merged = new ItemDropSetWorldVariation[existingLength + values.Count];
				if (existingLength != 0)
				{
					existing.CopyTo(merged, 0);
				}
				values.CopyTo(merged, existingLength);
				if (merged != null)
				{
					value.world_variations = merged;
				}
				break;
			}
			default:
				if (value == null)
				{
					value = new ItemDropSet();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
				break;
			}
		}
		if (value == null)
		{
			value = new ItemDropSet();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes two repeated nested fields: item_drop_sets (an array, field 1, null entries skipped)
	/// and island_asset_target_sets (a List, field 2).
	/// </summary>
	private static void Write(ItemDropSets value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(ItemDropSets))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ItemDropSets), value.GetType());
		}
		ItemDropSet[] item_drop_sets = value.item_drop_sets;
		if (item_drop_sets != null)
		{
			foreach (ItemDropSet itemDropSet in item_drop_sets)
			{
				if (itemDropSet != null)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(itemDropSet, writer);
					Write(itemDropSet, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// The list is the last field, so a null list simply ends the message.
		List<IslandAssetTargetSet> island_asset_target_sets = value.island_asset_target_sets;
		if (island_asset_target_sets == null)
		{
			return;
		}
		foreach (IslandAssetTargetSet item in island_asset_target_sets)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}

	/// <summary>
	/// Reads field 1 into the item_drop_sets array by append-merge and field 2 into the
	/// island_asset_target_sets list, which is filled in place.
	/// </summary>
	private static ItemDropSets Read(ItemDropSets value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (value == null)
				{
					value = new ItemDropSets();
					ProtoReader.NoteObject(value, reader);
				}
				ItemDropSet[] existing = value.item_drop_sets;
				List<ItemDropSet> values = new List<ItemDropSet>();
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ItemDropSet item = Read((ItemDropSet)null, reader);
					ProtoReader.EndSubItem(token, reader);
					values.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				int existingLength;
				if (existing != null)
				{
					existingLength = existing.Length;
				}
				else
				{
					existingLength = 0;
				}
				ItemDropSet[] merged = new ItemDropSet[existingLength + values.Count];
				if (existingLength != 0)
				{
					existing.CopyTo(merged, 0);
				}
				values.CopyTo(merged, existingLength);
				if (merged != null)
				{
					value.item_drop_sets = merged;
				}
				break;
			}
			case 2:
			{
				if (value == null)
				{
					value = new ItemDropSets();
					ProtoReader.NoteObject(value, reader);
				}
				// Unlike the array fields, an existing list is reused and added to directly; a new
				// list is allocated only when the property was null.
				List<IslandAssetTargetSet> existing = value.island_asset_target_sets;
				List<IslandAssetTargetSet> oldExisting = existing;
				if (existing == null)
				{
					oldExisting = new List<IslandAssetTargetSet>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					IslandAssetTargetSet item = Read((IslandAssetTargetSet)null, reader);
					ProtoReader.EndSubItem(token, reader);
					oldExisting.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// If the existing list was reused it already holds the new items, so result is
				// null and no assignment happens. Only a newly allocated list is stored on the
				// object.
				List<IslandAssetTargetSet> result = (existing == oldExisting) ? null : oldExisting;
				if (result != null)
				{
					value.island_asset_target_sets = result;
				}
				break;
			}
			default:
				if (value == null)
				{
					value = new ItemDropSets();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
				break;
			}
		}
		if (value == null)
		{
			value = new ItemDropSets();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes the five wallpaper fields in order: id (1), texture (2), title (3), cost (4) and
	/// hex_version (5). Zero integers and null strings are left out.
	/// </summary>
	private static void Write(WallpaperData value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(WallpaperData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(WallpaperData), value.GetType());
		}
		int id = value.id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		string texture = value.texture;
		if (texture != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(texture, writer);
		}
		string title = value.title;
		if (title != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(title, writer);
		}
		int cost = value.cost;
		if (cost != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(cost, writer);
		}
		int hexVersion = value.hex_version;
		if (hexVersion != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(hexVersion, writer);
		}
	}

	/// <summary>
	/// Each case fills one property. Integer fields overwrite the current value, while string
	/// fields are assigned only when ReadString returns non-null.
	/// </summary>
	private static WallpaperData Read(WallpaperData value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null)
				{
					value = new WallpaperData();
					ProtoReader.NoteObject(value, reader);
				}
				value.id = reader.ReadInt32();
				break;
			case 2:
			{
				if (value == null)
				{
					value = new WallpaperData();
					ProtoReader.NoteObject(value, reader);
				}
				string texture = reader.ReadString();
				if (texture != null)
				{
					value.texture = texture;
				}
				break;
			}
			case 3:
			{
				if (value == null)
				{
					value = new WallpaperData();
					ProtoReader.NoteObject(value, reader);
				}
				string title = reader.ReadString();
				if (title != null)
				{
					value.title = title;
				}
				break;
			}
			case 4:
				if (value == null)
				{
					value = new WallpaperData();
					ProtoReader.NoteObject(value, reader);
				}
				value.cost = reader.ReadInt32();
				break;
			case 5:
				if (value == null)
				{
					value = new WallpaperData();
					ProtoReader.NoteObject(value, reader);
				}
				value.hex_version = reader.ReadInt32();
				break;
			default:
				if (value == null)
				{
					value = new WallpaperData();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
				break;
			}
		}
		if (value == null)
		{
			value = new WallpaperData();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes three repeated nested fields in order: walls (1), building_templates (2) and
	/// floor_world_data (3), each element wrapped in its own sub-item via the element type's Write.
	/// </summary>
	private static void Write(DecorationsData value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(DecorationsData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(DecorationsData), value.GetType());
		}
		List<WallpaperData> walls = value.walls;
		// Null lists contribute nothing; the first two are guarded with if-blocks so that later
		// fields are still written.
		if (walls != null)
		{
			foreach (WallpaperData item in walls)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<TemplateData> building_templates = value.building_templates;
		if (building_templates != null)
		{
			foreach (TemplateData item in building_templates)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<WorldFloorSetsData> floor_world_data = value.floor_world_data;
		if (floor_world_data == null)
		{
			return;
		}
		foreach (WorldFloorSetsData item in floor_world_data)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}

	/// <summary>
	/// Reads the three list fields, each using the in-place list pattern: reuse the existing list,
	/// or allocate and assign one when the property is null.
	/// </summary>
	private static DecorationsData Read(DecorationsData value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (value == null)
				{
					value = new DecorationsData();
					ProtoReader.NoteObject(value, reader);
				}
				List<WallpaperData> existing = value.walls;
				List<WallpaperData> oldExisting = existing;
				if (existing == null)
				{
					oldExisting = new List<WallpaperData>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					WallpaperData item = Read((WallpaperData)null, reader);
					ProtoReader.EndSubItem(token, reader);
					oldExisting.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// Assignment is needed only when a new list was allocated; a reused list already
				// holds the added wallpapers.
				List<WallpaperData> result = (existing == oldExisting) ? null : oldExisting;
				if (result != null)
				{
					value.walls = result;
				}
				break;
			}
			case 2:
			{
				if (value == null)
				{
					value = new DecorationsData();
					ProtoReader.NoteObject(value, reader);
				}
				List<TemplateData> existing = value.building_templates;
				List<TemplateData> oldExisting = existing;
				if (existing == null)
				{
					oldExisting = new List<TemplateData>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					TemplateData item = Read((TemplateData)null, reader);
					ProtoReader.EndSubItem(token, reader);
					oldExisting.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// Templates follow the same rule: a reused list was already extended in place, so
				// only a newly created list is assigned.
				List<TemplateData> result = (existing == oldExisting) ? null : oldExisting;
				if (result != null)
				{
					value.building_templates = result;
				}
				break;
			}
			case 3:
			{
				if (value == null)
				{
					value = new DecorationsData();
					ProtoReader.NoteObject(value, reader);
				}
				List<WorldFloorSetsData> existing = value.floor_world_data;
				List<WorldFloorSetsData> oldExisting = existing;
				if (existing == null)
				{
					oldExisting = new List<WorldFloorSetsData>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					WorldFloorSetsData item = Read((WorldFloorSetsData)null, reader);
					ProtoReader.EndSubItem(token, reader);
					oldExisting.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// Floor sets follow the same rule; several occurrences of field 3 across the
				// message all end up in one list, in stream order.
				List<WorldFloorSetsData> result = (existing == oldExisting) ? null : oldExisting;
				if (result != null)
				{
					value.floor_world_data = result;
				}
				break;
			}
			default:
				if (value == null)
				{
					value = new DecorationsData();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
				break;
			}
		}
		if (value == null)
		{
			value = new DecorationsData();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes id as field 1, then every float in p as its own Fixed32-tagged field 2, not as one
	/// packed block. The matching Read accepts both forms.
	/// </summary>
	private static void Write(CreatureProbabilityDefinition value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(CreatureProbabilityDefinition))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(CreatureProbabilityDefinition), value.GetType());
		}
		int id = value.id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		float[] probabilities = value.p;
		// A null p writes nothing for field 2; an empty array also writes nothing, so on reading p
		// stays as the instance had it.
		if (probabilities == null)
		{
			return;
		}
		foreach (float probability in probabilities)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(probability, writer);
		}
	}

	/// <summary>
	/// Field 1 is id and field 2 is repeated float p, read in both packed and unpacked form and
	/// appended after any floats already in p.
	/// </summary>
	private static CreatureProbabilityDefinition Read(CreatureProbabilityDefinition value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null)
				{
					value = new CreatureProbabilityDefinition();
					ProtoReader.NoteObject(value, reader);
				}
				value.id = reader.ReadInt32();
				break;
			case 2:
			{
				if (value == null)
				{
					value = new CreatureProbabilityDefinition();
					ProtoReader.NoteObject(value, reader);
				}
				float[] existing = value.p;
				List<float> values = new List<float>();
				// A packed block arrives with wire type String; the else branch reads Fixed32
				// floats until the block's bytes are used up.
				if (reader.WireType != WireType.String)
				{
					int fieldNumber = reader.FieldNumber;
					do
					{
						values.Add(reader.ReadSingle());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
					{
						values.Add(reader.ReadSingle());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				int existingLength;
				if (existing != null)
				{
					existingLength = existing.Length;
				}
				else
				{
					existingLength = 0;
				}
				// Example: if p is null and 4 floats arrive, existingLength is 0 and the new array
				// holds just those 4, in order.
				float[] merged = new float[existingLength + values.Count];
				if (existingLength != 0)
				{
					existing.CopyTo(merged, 0);
				}
				values.CopyTo(merged, existingLength);
				if (merged != null)
				{
					value.p = merged;
				}
				break;
			}
			default:
				if (value == null)
				{
					value = new CreatureProbabilityDefinition();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
				break;
			}
		}
		if (value == null)
		{
			value = new CreatureProbabilityDefinition();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes world_id as field 1 and each non-null creature definition as a nested message in
	/// field 2, through the CreatureProbabilityDefinition Write overload.
	/// </summary>
	private static void Write(CreatureSetWorldVariation value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(CreatureSetWorldVariation))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(CreatureSetWorldVariation), value.GetType());
		}
		int worldId = value.world_id;
		if (worldId != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(worldId, writer);
		}
		CreatureProbabilityDefinition[] creatures = value.creatures;
		if (creatures == null)
		{
			return;
		}
		foreach (CreatureProbabilityDefinition creature in creatures)
		{
			if (creature != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(creature, writer);
				Write(creature, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Field 1 is world_id and field 2 is repeated nested creature definitions, appended to any
	/// creatures array already on the instance.
	/// </summary>
	private static CreatureSetWorldVariation Read(CreatureSetWorldVariation value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null)
				{
					value = new CreatureSetWorldVariation();
					ProtoReader.NoteObject(value, reader);
				}
				value.world_id = reader.ReadInt32();
				break;
			case 2:
			{
				if (value == null)
				{
					value = new CreatureSetWorldVariation();
					ProtoReader.NoteObject(value, reader);
				}
				CreatureProbabilityDefinition[] existing = value.creatures;
				List<CreatureProbabilityDefinition> values = new List<CreatureProbabilityDefinition>();
				// Each repeat opens its own sub-item and reads one definition. The loop continues
				// while the next header is again field 2.
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					CreatureProbabilityDefinition item = Read((CreatureProbabilityDefinition)null, reader);
					ProtoReader.EndSubItem(token, reader);
					values.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				int existingLength;
				if (existing != null)
				{
					existingLength = existing.Length;
				}
				else
				{
					existingLength = 0;
				}
				// Example: 2 existing creatures and 3 read here give an array of 5, with the
				// existing ones first.
				CreatureProbabilityDefinition[] merged = new CreatureProbabilityDefinition[existingLength + values.Count];
				if (existingLength != 0)
				{
					existing.CopyTo(merged, 0);
				}
				values.CopyTo(merged, existingLength);
				if (merged != null)
				{
					value.creatures = merged;
				}
				break;
			}
			default:
				if (value == null)
				{
					value = new CreatureSetWorldVariation();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
				break;
			}
		}
		if (value == null)
		{
			value = new CreatureSetWorldVariation();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes creature_set_id as field 1, creature_set_title as field 2 and each non-null world
	/// variation as field 3, matching the layout used for item drop sets.
	/// </summary>
	private static void Write(CreatureSet value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(CreatureSet))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(CreatureSet), value.GetType());
		}
		int creatureSetId = value.creature_set_id;
		if (creatureSetId != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(creatureSetId, writer);
		}
		string title = value.creature_set_title;
		if (title != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(title, writer);
		}
		CreatureSetWorldVariation[] world_variations = value.world_variations;
		if (world_variations == null)
		{
			return;
		}
		// Each variation is written inside its own sub-item; null entries are skipped and so are
		// absent when the data is read back.
		foreach (CreatureSetWorldVariation creatureSetWorldVariation in world_variations)
		{
			if (creatureSetWorldVariation != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(creatureSetWorldVariation, writer);
				Write(creatureSetWorldVariation, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}
}
