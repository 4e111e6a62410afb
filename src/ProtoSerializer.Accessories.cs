/*
 * Encodes and decodes four accessory record types with protobuf-net's ProtoWriter and ProtoReader.
 * Each Write emits its fields in ascending field-number order and leaves out scalar fields that
 * hold zero, false or null. Each Read loops over field headers until the reader reports none left.
 * Nesting runs from RaceAccessoryDefinition down through AccessoryAsset to
 * AccessoryAssetDefinition, and each parent wraps a child's Write or Read in a length-delimited
 * sub-item so the child sees only its own bytes. Readers create the target lazily, register it
 * with NoteObject, and append repeated fields to any array already on the object rather than
 * replacing it.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
#pragma warning disable CS0168, CS0612, CS0618, CS1591
	/// <summary>
	/// Writes the seven fields of an AccessoryDefinition. Fields 1 to 5 and 7 are varint integers
	/// and field 6 is a string. A zero integer sends nothing, so the reader keeps its default; for
	/// example, sex = 0 produces no field 2 bytes at all.
	/// </summary>
	private static void Write(AccessoryDefinition obj, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A derived instance would silently lose its extra
		// members, so it throws instead of writing a partial record.
		if (obj.GetType() != typeof(AccessoryDefinition)) ThrowUnexpectedSubtype(typeof(AccessoryDefinition), obj.GetType());
		// The single local id is reused for every integer field below; each value is copied into
		// it before its zero test.
		int id = obj.id;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		id = obj.sex;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		id = obj.age;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		id = obj.colour;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		id = obj.probability;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		// Only null is skipped here. An empty string is still written as a zero-length field 6, so
		// it reads back as "" rather than null.
		string pathPrefix = obj.path_prefix;
		if (pathPrefix != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(pathPrefix, dest);
		}
		id = obj.bodysize;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
	}
	/// <summary>
	/// Fills obj when a caller passes an existing instance, merging into it, or creates one when
	/// obj is null. The result is never null.
	/// </summary>
	private static AccessoryDefinition Read(AccessoryDefinition obj, ProtoReader source)
	{
		int field;
		// ReadFieldHeader yields 0 at the end of the stream or at the end of the current sub-item,
		// which ends the loop.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				// The instance is created and registered with the reader before its first field is
				// assigned. Every case repeats this so that whichever field arrives first triggers
				// creation.
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryDefinition(), source);
				obj.id = source.ReadInt32();
				continue;
			case 2:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryDefinition(), source);
				obj.sex = source.ReadInt32();
				continue;
			case 3:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryDefinition(), source);
				obj.age = source.ReadInt32();
				continue;
			case 4:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryDefinition(), source);
				obj.colour = source.ReadInt32();
				continue;
			case 5:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryDefinition(), source);
				obj.probability = source.ReadInt32();
				continue;
			case 6:
			{
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryDefinition(), source);
				string pathPrefix = source.ReadString();
				// A null result leaves any existing path_prefix in place rather than clearing it.
				if (pathPrefix != null) obj.path_prefix = pathPrefix;
				continue;
			}
			case 7:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryDefinition(), source);
				obj.bodysize = source.ReadInt32();
				continue;
			}
			// Unknown field numbers still create the object, then SkipField moves past their
			// payload. Without the skip the loop would read the same bytes again as a header.
			if (obj == null) ProtoReader.NoteObject(obj = new AccessoryDefinition(), source);
			source.SkipField();
		}
		// A message with no fields at all still yields a new, all-default instance, so callers
		// never receive null.
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new AccessoryDefinition(), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes the nineteen fields of an AccessoryAssetDefinition. Integers go out as varints,
	/// floats as Fixed32, and booleans only when true. The two int arrays, tags and power_tags, are
	/// written unpacked, with one header per element.
	/// </summary>
	private static void Write(AccessoryAssetDefinition obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(AccessoryAssetDefinition)) ThrowUnexpectedSubtype(typeof(AccessoryAssetDefinition), obj.GetType());
		int id = obj.id;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		string titleKey = obj.title_key;
		if (titleKey != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(titleKey, dest);
		}
		// The titleKey local is reused for asset, so field 3 follows the same null-skip rule as
		// field 2.
		titleKey = obj.asset;
		if (titleKey != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(titleKey, dest);
		}
		id = obj.cost;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		id = obj.currency;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		id = obj.rig;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		// A float is omitted when it compares equal to 0f, which includes negative zero. NaN never
		// equals 0f, so NaN is written.
		float f = obj.bodyscale;
		if (f != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(f, dest);
		}
		f = obj.yoffset;
		if (f != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(f, dest);
		}
		f = obj.xscale;
		if (f != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(f, dest);
		}
		id = obj.tool_hold_type;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		// Each element gets its own field 11 header. Zero elements are written, unlike scalar
		// fields. An empty array writes nothing, so on reading it cannot be told apart from null.
		int[] tags = obj.tags;
		if (tags != null)
		{
			for (int i = 0; i < tags.Length; i++)
			{
				int tag = tags[i];
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(tag, dest);
			}
		}
		id = obj.level;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		id = obj.group;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		// raceVariations is reused for all three booleans. A false value writes nothing, and the
		// reader's default leaves it false.
		bool raceVariations = obj.race_variations;
		if (raceVariations)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(raceVariations, dest);
		}
		raceVariations = obj.gender_variations;
		if (raceVariations)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(raceVariations, dest);
		}
		raceVariations = obj.takeover;
		if (raceVariations)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(raceVariations, dest);
		}
		id = obj.bodyshape;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		id = obj.hex_version;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		// power_tags follows the same unpacked, one-header-per-element layout as tags, under field
		// 19.
		int[] powerTags = obj.power_tags;
		if (powerTags != null)
		{
			for (int i = 0; i < powerTags.Length; i++)
			{
				int powerTag = powerTags[i];
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(powerTag, dest);
			}
		}
	}
	/// <summary>
	/// Mirrors the writer field by field. Each case checks the wire format it expects, and any
	/// field number outside 1 to 19 is skipped.
	/// </summary>
	private static AccessoryAssetDefinition Read(AccessoryAssetDefinition obj, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.id = source.ReadInt32();
				continue;
			case 2:
			{
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				string titleKey = source.ReadString();
				if (titleKey != null) obj.title_key = titleKey;
				continue;
			}
			case 3:
			{
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				string asset = source.ReadString();
				if (asset != null) obj.asset = asset;
				continue;
			}
			case 4:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.cost = source.ReadInt32();
				continue;
			case 5:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.currency = source.ReadInt32();
				continue;
			case 6:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.rig = source.ReadInt32();
				continue;
			case 7:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				// ReadSingle consumes the Fixed32 payload that the writer produced with
				// WriteSingle for fields 7 to 9.
				obj.bodyscale = source.ReadSingle();
				continue;
			case 8:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.yoffset = source.ReadSingle();
				continue;
			case 9:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.xscale = source.ReadSingle();
				continue;
			case 10:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.tool_hold_type = source.ReadInt32();
				continue;
			case 11:
			{
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				// The existing array is kept so that newly read values are appended to it rather
				// than replacing it.
				int[] oldTags = obj.tags;
				System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
				// A String wire type here means the packed form: one length-prefixed block of
				// back-to-back varints. The sub-item bounds the block, and HasSubValue stops at
				// its end.
				if (source.WireType == global::ProtoBuf.WireType.String)
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
					{
						values.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token, source);
				}
				else
				{
					// The unpacked form, as this class writes it. TryReadFieldHeader consumes the
					// next header only when it carries the same field number, so consecutive field
					// 11 entries are gathered in one pass.
					int fieldNumber = source.FieldNumber;
					do
					{
						values.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				// Old and new values are concatenated. For example, existing tags [4, 7] plus read
				// values [9] give a new array of length 3, [4, 7, 9]. A later, non-adjacent field
				// 11 run appends again in the same way.
				int oldLength = (oldTags == null) ? 0 : oldTags.Length;
				int[] merged = new int[oldLength + values.Count];
				if (oldLength != 0)
				{
					oldTags.CopyTo(merged, 0);
				}
				values.CopyTo(merged, oldLength);
				if (merged != null) obj.tags = merged;
				continue;
			}
			case 12:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.level = source.ReadInt32();
				continue;
			case 13:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.group = source.ReadInt32();
				continue;
			case 14:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.race_variations = source.ReadBoolean();
				continue;
			case 15:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.gender_variations = source.ReadBoolean();
				continue;
			case 16:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.takeover = source.ReadBoolean();
				continue;
			case 17:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.bodyshape = source.ReadInt32();
				continue;
			case 18:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				obj.hex_version = source.ReadInt32();
				continue;
			case 19:
			{
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
				// Same packed-or-unpacked handling and append-merge as field 11, applied to
				// power_tags.
				int[] oldPowerTags = obj.power_tags;
				System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
				if (source.WireType == global::ProtoBuf.WireType.String)
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
					{
						values.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token, source);
				}
				else
				{
					int fieldNumber = source.FieldNumber;
					do
					{
						values.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				int oldLength = (oldPowerTags == null) ? 0 : oldPowerTags.Length;
				int[] merged = new int[oldLength + values.Count];
				if (oldLength != 0)
				{
					oldPowerTags.CopyTo(merged, 0);
				}
				values.CopyTo(merged, oldLength);
				if (merged != null) obj.power_tags = merged;
				continue;
			}
			}
			if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
			source.SkipField();
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new AccessoryAssetDefinition(), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes an AccessoryAsset: its category, its name, and each entry of assets as a nested
	/// AccessoryAssetDefinition message under field 3.
	/// </summary>
	private static void Write(AccessoryAsset obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(AccessoryAsset)) ThrowUnexpectedSubtype(typeof(AccessoryAsset), obj.GetType());
		int category = obj.category;
		if (category != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(category, dest);
		}
		string name = obj.name;
		if (name != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(name, dest);
		}
		AccessoryAssetDefinition[] assets = obj.assets;
		if (assets != null)
		{
			for (int i = 0; i < assets.Length; i++)
			{
				AccessoryAssetDefinition accessoryAssetDefinition = assets[i];
				// Null entries are skipped, so the array reads back shorter with no gaps. For
				// example, [a, null, b] returns as [a, b].
				if (accessoryAssetDefinition != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
					// StartSubItem reserves the length prefix for the nested message. The returned
					// token must be handed to EndSubItem after the child Write so the length can
					// be filled in.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(accessoryAssetDefinition, dest);
					Write(accessoryAssetDefinition, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
	}
	/// <summary>
	/// Reads an AccessoryAsset, rebuilding assets from every field 3 sub-message and appending them
	/// to any array already present.
	/// </summary>
	private static AccessoryAsset Read(AccessoryAsset obj, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAsset(), source);
				obj.category = source.ReadInt32();
				continue;
			case 2:
			{
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAsset(), source);
				string name = source.ReadString();
				if (name != null) obj.name = name;
				continue;
			}
			case 3:
			{
				if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAsset(), source);
				AccessoryAssetDefinition[] oldAssets = obj.assets;
				System.Collections.Generic.List<AccessoryAssetDefinition> values = new System.Collections.Generic.List<AccessoryAssetDefinition>();
				// Message entries are always length-delimited, so there is no packed branch.
				// Consecutive field 3 headers are read in one pass.
				int fieldNumber = source.FieldNumber;
				do
				{
					// StartSubItem limits the reader to this entry's length, so the nested Read's
					// header loop gets 0 at the entry boundary instead of running into the
					// parent's fields.
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Passing null makes the nested Read create a fresh AccessoryAssetDefinition
					// for every entry instead of merging into a shared one.
					values.Add(Read((AccessoryAssetDefinition)null, source));
					ProtoReader.EndSubItem(token, source);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				// As with the int arrays, the new definitions are appended after any existing
				// ones. For example, 2 existing plus 3 read gives an array of length 5.
				int oldLength = (oldAssets == null) ? 0 : oldAssets.Length;
				AccessoryAssetDefinition[] merged = new AccessoryAssetDefinition[oldLength + values.Count];
				if (oldLength != 0)
				{
					oldAssets.CopyTo(merged, 0);
				}
				values.CopyTo(merged, oldLength);
				if (merged != null) obj.assets = merged;
				continue;
			}
			}
			if (obj == null) ProtoReader.NoteObject(obj = new AccessoryAsset(), source);
			source.SkipField();
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new AccessoryAsset(), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes a RaceAccessoryDefinition as three repeated nested-message fields, in this order:
	/// race_accessory_sets (1), accessory_assets (2) and accessory_tags (3). Null arrays and null
	/// entries are skipped.
	/// </summary>
	private static void Write(RaceAccessoryDefinition obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(RaceAccessoryDefinition)) ThrowUnexpectedSubtype(typeof(RaceAccessoryDefinition), obj.GetType());
		RaceAccessorySet[] raceAccessorySets = obj.race_accessory_sets;
		if (raceAccessorySets != null)
		{
			for (int i = 0; i < raceAccessorySets.Length; i++)
			{
				RaceAccessorySet raceAccessorySet = raceAccessorySets[i];
				if (raceAccessorySet != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(raceAccessorySet, dest);
					// RaceAccessorySet is written by its own Write overload, inside the same
					// sub-item bracket used for the other nested types.
					Write(raceAccessorySet, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		AccessoryAsset[] accessoryAssets = obj.accessory_assets;
		if (accessoryAssets != null)
		{
			for (int i = 0; i < accessoryAssets.Length; i++)
			{
				AccessoryAsset accessoryAsset = accessoryAssets[i];
				if (accessoryAsset != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(accessoryAsset, dest);
					Write(accessoryAsset, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		AccessoryTag[] accessoryTags = obj.accessory_tags;
		if (accessoryTags != null)
		{
			for (int i = 0; i < accessoryTags.Length; i++)
			{
				AccessoryTag accessoryTag = accessoryTags[i];
				if (accessoryTag != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(accessoryTag, dest);
					// AccessoryTag likewise goes through its own overload. Every nested entry
					// depends on the StartSubItem and EndSubItem pairing around it.
					Write(accessoryTag, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
	}
	/// <summary>
	/// Reads a RaceAccessoryDefinition. Each of the three repeated fields gathers consecutive
	/// entries, reads each one through its type's Read overload within its own sub-item, and
	/// appends them to the existing array.
	/// </summary>
	private static RaceAccessoryDefinition Read(RaceAccessoryDefinition obj, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null) ProtoReader.NoteObject(obj = new RaceAccessoryDefinition(), source);
				RaceAccessorySet[] oldRaceAccessorySets = obj.race_accessory_sets;
				System.Collections.Generic.List<RaceAccessorySet> values = new System.Collections.Generic.List<RaceAccessorySet>();
				int fieldNumber = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					// RaceAccessorySet entries are decoded by their own Read overload, which
					// starts from null so each entry is a new object.
					values.Add(Read((RaceAccessorySet)null, source));
					ProtoReader.EndSubItem(token, source);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				int oldLength = (oldRaceAccessorySets == null) ? 0 : oldRaceAccessorySets.Length;
				RaceAccessorySet[] merged = new RaceAccessorySet[oldLength + values.Count];
				if (oldLength != 0)
				{
					oldRaceAccessorySets.CopyTo(merged, 0);
				}
				values.CopyTo(merged, oldLength);
				if (merged != null) obj.race_accessory_sets = merged;
				continue;
			}
			case 2:
			{
				if (obj == null) ProtoReader.NoteObject(obj = new RaceAccessoryDefinition(), source);
				AccessoryAsset[] oldAccessoryAssets = obj.accessory_assets;
				System.Collections.Generic.List<AccessoryAsset> values = new System.Collections.Generic.List<AccessoryAsset>();
				int fieldNumber = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					// The AccessoryAsset Read used here in turn reads its nested definitions, so
					// one field 2 entry can hold a whole tree of sub-items.
					values.Add(Read((AccessoryAsset)null, source));
					ProtoReader.EndSubItem(token, source);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				int oldLength = (oldAccessoryAssets == null) ? 0 : oldAccessoryAssets.Length;
				AccessoryAsset[] merged = new AccessoryAsset[oldLength + values.Count];
				if (oldLength != 0)
				{
					oldAccessoryAssets.CopyTo(merged, 0);
				}
				values.CopyTo(merged, oldLength);
				if (merged != null) obj.accessory_assets = merged;
				continue;
			}
			case 3:
			{
				if (obj == null) ProtoReader.NoteObject(obj = new RaceAccessoryDefinition(), source);
				AccessoryTag[] oldAccessoryTags = obj.accessory_tags;
				System.Collections.Generic.List<AccessoryTag> values = new System.Collections.Generic.List<AccessoryTag>();
				int fieldNumber = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					values.Add(Read((AccessoryTag)null, source));
					ProtoReader.EndSubItem(token, source);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				// The same append-merge applies to accessory_tags. Deserializing into an instance
				// that already holds tags grows the array instead of resetting it.
				int oldLength = (oldAccessoryTags == null) ? 0 : oldAccessoryTags.Length;
				AccessoryTag[] merged = new AccessoryTag[oldLength + values.Count];
				if (oldLength != 0)
				{
					oldAccessoryTags.CopyTo(merged, 0);
				}
				values.CopyTo(merged, oldLength);
				if (merged != null) obj.accessory_tags = merged;
				continue;
			}
			}
			// Unknown fields at this level are skipped whole, including any nested bytes, since
			// SkipField consumes the length-delimited payload.
			if (obj == null) ProtoReader.NoteObject(obj = new RaceAccessoryDefinition(), source);
			source.SkipField();
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new RaceAccessoryDefinition(), source);
		}
		return obj;
	}
}
