/*
 * Encodes and decodes a map save format with protobuf-net's low-level ProtoReader and ProtoWriter
 * API. A MasterMapData message holds repeated SerializedMapData, GridItemPropertyList,
 * DialoguePropertyList, ConditionsPropertyList and BehaviourDefinitionList sub-messages, plus a
 * max_uid scalar. Each Write overload emits its fields in ascending field-number order, wraps
 * every nested message in a length-prefixed sub-item and recurses into the overload for the
 * element's type. Each Read overload loops over field headers, dispatches on the field number and
 * recurses the same way for nested messages. A Read merges into the instance it is given, so
 * repeated fields grow by appending and scalars are overwritten; given null, it creates an
 * instance and registers it with NoteObject.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using System;
public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Decodes one SerializedMapData message, merging into instance when it is non-null.
    /// Fields 1 to 8 and 19 are int32 scalars, and fields 9 to 18 are repeated int32 per-cell
    /// layers, all following the same pattern.
    /// </summary>
    private static SerializedMapData Read(SerializedMapData instance, ProtoReader source)
    {
        // ReadFieldHeader returns 0 at the end of this message or of the sub-item the caller
        // opened, and that ends the loop. It returns a positive field number for each field still
        // to be read.
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Each known field number ends its case with continue, which goes back to the header
            // loop. Any other number falls out of the switch to the skip code after it.
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created on the first field rather than up front, so a
                    // non-null argument is merged into and never replaced. NoteObject registers
                    // the new object with the reader for protobuf-net's object tracking, and it
                    // runs before any field is assigned.
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    // Scalar fields are overwritten, not accumulated. If field 1 appears twice in
                    // the stream, the value read last is the one kept.
                    instance.refuid = source.ReadInt32();
                    continue;
                case 2:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    // width and height are read as plain varints, independently of each other.
                    // Nothing in this method compares them with the lengths of the per-cell arrays
                    // decoded from fields 9 to 18.
                    instance.width = source.ReadInt32();
                    continue;
                case 3:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    instance.height = source.ReadInt32();
                    continue;
                case 4:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    // world_id, grid_type and wallpaper_id in fields 4 to 6 follow the same
                    // overwrite rule. Their values are stored exactly as read.
                    instance.world_id = source.ReadInt32();
                    continue;
                case 5:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    instance.grid_type = source.ReadInt32();
                    continue;
                case 6:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    instance.wallpaper_id = source.ReadInt32();
                    continue;
                case 7:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    // version is stored as read, and no case branches on it. Every later field
                    // therefore decodes the same way whatever version holds.
                    instance.version = source.ReadInt32();
                    continue;
                case 8:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    // wall_height in field 8 is the last plain scalar before the ten repeated
                    // per-cell layers that start at field 9.
                    instance.wall_height = source.ReadInt32();
                    continue;
                case 9:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    {
                        // The current array is captured first so that the decoded values are
                        // appended after it. A null array is treated as length 0 when the combined
                        // array is sized below.
                        int[] existing = instance.item_data;
                        List<int> values = new List<int>();
                        // The wire type tells which of the two protobuf encodings of a repeated
                        // int32 is present. String means packed, a single length-prefixed block of
                        // varints. Any other wire type means unpacked, with one header before each
                        // element.
                        if (source.WireType != WireType.String)
                        {
                            // In the unpacked form the field number is remembered, and
                            // TryReadFieldHeader consumes the next header only if it is this same
                            // field again. Three back-to-back field-9 varints 4, 0 and 7 therefore
                            // yield values [4, 0, 7] in one pass. A header for a different field
                            // is left unread for the outer loop.
                            int srcFieldNum = source.FieldNumber;
                            do
                            {
                                values.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(srcFieldNum));
                        }
                        else
                        {
                            // In the packed form StartSubItem reads the length prefix and makes
                            // that block the current reading limit. HasSubValue then reports
                            // whether any varints remain before that limit.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                values.Add(source.ReadInt32());
                            }
                            // EndSubItem takes the token from StartSubItem and restores the
                            // enclosing message's limit. Only then can the next ReadFieldHeader
                            // see the fields that follow the block.
                            ProtoReader.EndSubItem(token, source);
                        }
                        // Worked example: existing holds 3 values and 2 new ones were decoded.
                        // destination then has length 5, with indices 0 to 2 copied from existing
                        // and 3 to 4 from values.
                        int existingLength = (existing == null) ? 0 : existing.Length;
                        int[] destination = new int[existingLength + values.Count];
                        if (existingLength != 0)
                        {
                            existing.CopyTo(destination, 0);
                        }
                        values.CopyTo(destination, existingLength);
                        if (destination == null)
                        {
                        }
                        else
                        {
                            // The combined array replaces the field. If field-9 data arrives in
                            // several separate runs, split by other fields, each run adds to the
                            // array on a later pass of the outer loop.
                            instance.item_data = destination;
                            continue;
                        }
                        continue;
                    }
                case 10:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    {
                        // variation_data is decoded with the same packed-or-unpacked append as
                        // item_data. Each layer keeps its own array, and nothing checks that two
                        // layers end up the same length.
                        int[] existing = instance.variation_data;
                        List<int> values = new List<int>();
                        if (source.WireType != WireType.String)
                        {
                            // Unpacked field-10 entries are gathered only while they are adjacent.
                            // A field-10 entry that arrives after another field is appended on a
                            // later switch visit instead.
                            int srcFieldNum = source.FieldNumber;
                            do
                            {
                                values.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(srcFieldNum));
                        }
                        else
                        {
                            // A packed block holding one-byte varints 1, 2 and 3 has length 3, so
                            // HasSubValue stays true for exactly three ReadInt32 calls.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                values.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                        // With no prior variation_data, existingLength is 0, so no copy from
                        // existing happens and the array holds just the decoded values.
                        int existingLength = (existing == null) ? 0 : existing.Length;
                        int[] destination = new int[existingLength + values.Count];
                        if (existingLength != 0)
                        {
                            existing.CopyTo(destination, 0);
                        }
                        values.CopyTo(destination, existingLength);
                        if (destination == null)
                        {
                        }
                        else
                        {
                            instance.variation_data = destination;
                            continue;
                        }
                        continue;
                    }
                case 11:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    {
                        // terrain_data follows the same append rule. Decoding into an instance
                        // that already holds terrain values lengthens the array rather than
                        // resetting it.
                        int[] existing = instance.terrain_data;
                        List<int> values = new List<int>();
                        if (source.WireType != WireType.String)
                        {
                            int srcFieldNum = source.FieldNumber;
                            do
                            {
                                values.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(srcFieldNum));
                        }
                        else
                        {
                            // A packed block of length 0 is valid. HasSubValue is false at once,
                            // so the result is a copy of the existing array, or an empty array
                            // when there was none.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                values.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                        // For example, two packed blocks of 4 values each, read into a fresh
                        // instance, give an array of 4 after the first block and 8 after the
                        // second.
                        int existingLength = (existing == null) ? 0 : existing.Length;
                        int[] destination = new int[existingLength + values.Count];
                        if (existingLength != 0)
                        {
                            existing.CopyTo(destination, 0);
                        }
                        values.CopyTo(destination, existingLength);
                        if (destination == null)
                        {
                        }
                        else
                        {
                            instance.terrain_data = destination;
                            continue;
                        }
                        continue;
                    }
                case 12:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    {
                        // height_data uses the same two-encoding read. ReadInt32 accepts negative
                        // values, which protobuf encodes as ten-byte varints for int32.
                        int[] existing = instance.height_data;
                        List<int> values = new List<int>();
                        if (source.WireType != WireType.String)
                        {
                            int srcFieldNum = source.FieldNumber;
                            do
                            {
                                // Each TryReadFieldHeader call peeks at the next header. It stops
                                // the run at end of input, at a sub-item limit or at a different
                                // field number.
                                values.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(srcFieldNum));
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
                        // The old array is not modified. A new array of the combined size is
                        // allocated on every pass, even when no values were decoded.
                        int existingLength = (existing == null) ? 0 : existing.Length;
                        int[] destination = new int[existingLength + values.Count];
                        if (existingLength != 0)
                        {
                            existing.CopyTo(destination, 0);
                        }
                        values.CopyTo(destination, existingLength);
                        if (destination == null)
                        {
                        }
                        else
                        {
                            instance.height_data = destination;
                            continue;
                        }
                        continue;
                    }
                case 13:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    {
                        // rotation_data is read with the same append pattern. Values are stored as
                        // raw int32 with no range check.
                        int[] existing = instance.rotation_data;
                        List<int> values = new List<int>();
                        if (source.WireType != WireType.String)
                        {
                            int srcFieldNum = source.FieldNumber;
                            do
                            {
                                values.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(srcFieldNum));
                        }
                        else
                        {
                            // The packed path reads only Variant-typed values inside the block,
                            // matching the varint encoding of int32.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                values.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                        int existingLength = (existing == null) ? 0 : existing.Length;
                        int[] destination = new int[existingLength + values.Count];
                        if (existingLength != 0)
                        {
                            existing.CopyTo(destination, 0);
                        }
                        values.CopyTo(destination, existingLength);
                        if (destination == null)
                        {
                        }
                        else
                        {
                            instance.rotation_data = destination;
                            continue;
                        }
                        continue;
                    }
                case 14:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    {
                        // connection_data: one int32 per entry, appended after any values already
                        // present.
                        int[] existing = instance.connection_data;
                        List<int> values = new List<int>();
                        if (source.WireType != WireType.String)
                        {
                            int srcFieldNum = source.FieldNumber;
                            do
                            {
                                values.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(srcFieldNum));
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
                        // An existing connection array of 10 plus 6 unpacked entries read in one
                        // run gives a new array of 16.
                        int existingLength = (existing == null) ? 0 : existing.Length;
                        int[] destination = new int[existingLength + values.Count];
                        if (existingLength != 0)
                        {
                            existing.CopyTo(destination, 0);
                        }
                        values.CopyTo(destination, existingLength);
                        if (destination == null)
                        {
                        }
                        else
                        {
                            instance.connection_data = destination;
                            continue;
                        }
                        continue;
                    }
                case 15:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    {
                        // terrain_tile_data is kept apart from terrain_data in field 11. Each has
                        // its own field number and its own array.
                        int[] existing = instance.terrain_tile_data;
                        List<int> values = new List<int>();
                        if (source.WireType != WireType.String)
                        {
                            int srcFieldNum = source.FieldNumber;
                            do
                            {
                                values.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(srcFieldNum));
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
                        int existingLength = (existing == null) ? 0 : existing.Length;
                        int[] destination = new int[existingLength + values.Count];
                        if (existingLength != 0)
                        {
                            existing.CopyTo(destination, 0);
                        }
                        values.CopyTo(destination, existingLength);
                        if (destination == null)
                        {
                        }
                        else
                        {
                            instance.terrain_tile_data = destination;
                            continue;
                        }
                        continue;
                    }
                case 16:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    {
                        // diagonal_data is decoded with the same append pattern as the other
                        // layers.
                        int[] existing = instance.diagonal_data;
                        List<int> values = new List<int>();
                        if (source.WireType != WireType.String)
                        {
                            int srcFieldNum = source.FieldNumber;
                            do
                            {
                                values.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(srcFieldNum));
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
                        int existingLength = (existing == null) ? 0 : existing.Length;
                        int[] destination = new int[existingLength + values.Count];
                        if (existingLength != 0)
                        {
                            existing.CopyTo(destination, 0);
                        }
                        values.CopyTo(destination, existingLength);
                        if (destination == null)
                        {
                        }
                        else
                        {
                            instance.diagonal_data = destination;
                            continue;
                        }
                        continue;
                    }
                case 17:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    {
                        // uid_data stores int32 values per entry. Nothing here compares them with
                        // refuid in field 1 or with any other uid.
                        int[] existing = instance.uid_data;
                        List<int> values = new List<int>();
                        if (source.WireType != WireType.String)
                        {
                            int srcFieldNum = source.FieldNumber;
                            do
                            {
                                values.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(srcFieldNum));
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
                        int existingLength = (existing == null) ? 0 : existing.Length;
                        int[] destination = new int[existingLength + values.Count];
                        if (existingLength != 0)
                        {
                            existing.CopyTo(destination, 0);
                        }
                        values.CopyTo(destination, existingLength);
                        if (destination == null)
                        {
                        }
                        else
                        {
                            instance.uid_data = destination;
                            continue;
                        }
                        continue;
                    }
                case 18:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    {
                        // stream_direction is the last repeated layer, in field 18, and follows
                        // the same rules as fields 9 to 17.
                        int[] existing = instance.stream_direction;
                        List<int> values = new List<int>();
                        if (source.WireType != WireType.String)
                        {
                            int srcFieldNum = source.FieldNumber;
                            do
                            {
                                values.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(srcFieldNum));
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
                        int existingLength = (existing == null) ? 0 : existing.Length;
                        int[] destination = new int[existingLength + values.Count];
                        if (existingLength != 0)
                        {
                            existing.CopyTo(destination, 0);
                        }
                        values.CopyTo(destination, existingLength);
                        if (destination == null)
                        {
                        }
                        else
                        {
                            instance.stream_direction = destination;
                            continue;
                        }
                        continue;
                    }
                case 19:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new SerializedMapData(), source);
                    }
                    // music_id in field 19 is a plain scalar, overwritten like fields 1 to 8.
                    instance.music_id = source.ReadInt32();
                    continue;
            }
            // An unknown field still forces the instance to exist, so a message made only of
            // unknown fields decodes to an object. SkipField then discards the payload according
            // to its wire type, which keeps the reader aligned on the next header.
            if (instance == null)
            {
                ProtoReader.NoteObject(instance = new SerializedMapData(), source);
            }
            source.SkipField();
        }
        // An empty message, where ReadFieldHeader returns 0 at once, with a null argument still
        // yields a new registered instance. The result is therefore non-null whenever the loop
        // ends without an exception.
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new SerializedMapData(), source);
        }

        // When the caller passed a non-null instance, that same object is returned with the
        // decoded fields merged in.
        return instance;
    }
    /// <summary>
    /// Writes MasterMapData fields 1 to 6 in ascending order. Read(MasterMapData) below uses the
    /// same field numbers and wire types.
    /// </summary>
    private static void Write(MasterMapData instance, ProtoWriter dest)
    {
        // Only the exact type is written. ThrowUnexpectedSubtype throws for any subclass, so the
        // extra fields of a derived object are never silently dropped.
        if (instance.GetType() != typeof(MasterMapData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MasterMapData), instance.GetType());
        }
        else
        {
            List<SerializedMapData> map_data = instance.map_data;
            // A null list writes nothing for field 1, the same as an empty list. A reader merging
            // into an existing object then leaves its map_data unchanged.
            if (map_data == null)
            {
            }
            else
            {
                // Each element becomes its own field-1 entry with wire type String. StartSubItem
                // and EndSubItem bracket the nested Write so the length prefix covers exactly the
                // bytes that Write produces.
                List<SerializedMapData>.Enumerator enumerator = map_data.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    SerializedMapData mapData = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(mapData, dest);
                    // This call resolves to the Write overload for SerializedMapData. Its output
                    // must fit inside the sub-item opened just above.
                    Write(mapData, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            // A zero max_uid is treated as the default and left out. Reading the result into a
            // fresh object leaves max_uid at whatever its constructor sets, and reading into an
            // existing object keeps its previous value.
            int max_uid = instance.max_uid;
            if (max_uid != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(max_uid, dest);
            }
            else
            {
            }
            // object_property_list entries go out as repeated field 3, each framed as a sub-item.
            // The Write(GridItemPropertyList) overload below fills each one.
            List<GridItemPropertyList> object_property_list = instance.object_property_list;
            if (object_property_list == null)
            {
            }
            else
            {
                List<GridItemPropertyList>.Enumerator enumerator = object_property_list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    GridItemPropertyList propertyList = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(propertyList, dest);
                    Write(propertyList, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            // dialogue_property_list entries are written as repeated field 4. Each one is encoded
            // by the overload for DialoguePropertyList inside its own length-prefixed frame.
            List<DialoguePropertyList> dialogue_property_list = instance.dialogue_property_list;
            if (dialogue_property_list == null)
            {
            }
            else
            {
                List<DialoguePropertyList>.Enumerator enumerator = dialogue_property_list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    DialoguePropertyList dialogueList = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(dialogueList, dest);
                    Write(dialogueList, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            // condition_property_list entries are written as repeated field 5 with the same
            // framing. The element order in the list is kept in the stream.
            List<ConditionsPropertyList> condition_property_list = instance.condition_property_list;
            if (condition_property_list == null)
            {
            }
            else
            {
                List<ConditionsPropertyList>.Enumerator enumerator = condition_property_list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ConditionsPropertyList conditionList = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(conditionList, dest);
                    Write(conditionList, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            // behaviour_definition_list is the last field. Returning early when it is null ends
            // the method the same way as finishing its loop.
            List<BehaviourDefinitionList> behaviour_definition_list = instance.behaviour_definition_list;
            if (behaviour_definition_list == null)
            {
                return;
            }
            else
            {
                List<BehaviourDefinitionList>.Enumerator enumerator = behaviour_definition_list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    BehaviourDefinitionList behaviourList = enumerator.Current;
                    // Field 6 entries use the same header, StartSubItem, nested Write and
                    // EndSubItem order. Changing that order would break the length prefix.
                    ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(behaviourList, dest);
                    Write(behaviourList, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }
    /// <summary>
    /// Decodes a MasterMapData, merging into instance when it is non-null. Repeated
    /// sub-message fields append to existing lists, and the scalar max_uid is overwritten.
    /// </summary>
    private static MasterMapData Read(MasterMapData instance, ProtoReader source)
    {
        // Reads MasterMapData field headers until ReadFieldHeader returns 0. Every nested element
        // is decoded between a StartSubItem and an EndSubItem call.
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // Field 1 carries SerializedMapData sub-messages, each decoded by
                // Read(SerializedMapData) at the top of this file.
                case 1:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new MasterMapData(), source);
                    }
                    {
                        // original keeps the list reference found on the instance. Afterwards the
                        // code can tell whether it appended to that list or had to create a new
                        // one.
                        List<SerializedMapData> result = instance.map_data;
                        List<SerializedMapData> original = result;
                        if (result == null)
                        {
                            result = new List<SerializedMapData>();
                        }
                        // Adjacent field-1 entries are consumed in one pass through
                        // TryReadFieldHeader. Each entry is a length-prefixed SerializedMapData
                        // that is decoded and appended.
                        int srcFieldNum = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null makes every element a new object. Incoming data is
                            // never merged into list entries already present, so re-reading the
                            // same bytes adds duplicates.
                            SerializedMapData item = Read((SerializedMapData)null, source);
                            // EndSubItem closes the element's frame. The TryReadFieldHeader that
                            // follows then looks at the parent message, not inside the element.
                            ProtoReader.EndSubItem(token, source);
                            result.Add(item);
                        }
                        while (source.TryReadFieldHeader(srcFieldNum));
                        // An existing list was appended to in place and needs no assignment, so
                        // destination is null and the case just continues. Only a newly created
                        // list is stored. For example, a null map_data with two entries gives a
                        // new two-element list, while an existing list of 5 grows to 7 in place.
                        List<SerializedMapData> destination = (original == result) ? null : result;
                        if (destination == null)
                        {
                            continue;
                        }
                        instance.map_data = destination;
                        continue;
                    }
                case 2:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new MasterMapData(), source);
                    }
                    // max_uid is overwritten, so the last field-2 value in the stream wins.
                    instance.max_uid = source.ReadInt32();
                    continue;
                case 3:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new MasterMapData(), source);
                    }
                    {
                        // object_property_list uses the same in-place append or new-list
                        // assignment as field 1, with elements decoded by
                        // Read(GridItemPropertyList).
                        List<GridItemPropertyList> result = instance.object_property_list;
                        List<GridItemPropertyList> original = result;
                        if (result == null)
                        {
                            result = new List<GridItemPropertyList>();
                        }
                        int srcFieldNum = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            GridItemPropertyList item = Read((GridItemPropertyList)null, source);
                            ProtoReader.EndSubItem(token, source);
                            result.Add(item);
                        }
                        while (source.TryReadFieldHeader(srcFieldNum));
                        // If object_property_list was null before this field, the new list holding
                        // every element read in this run is assigned here.
                        List<GridItemPropertyList> destination = (original == result) ? null : result;
                        if (destination == null)
                        {
                            continue;
                        }
                        instance.object_property_list = destination;
                        continue;
                    }
                case 4:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new MasterMapData(), source);
                    }
                    {
                        // dialogue_property_list follows the same pattern. Elements are decoded by
                        // the Read overload for DialoguePropertyList with a null instance.
                        List<DialoguePropertyList> result = instance.dialogue_property_list;
                        List<DialoguePropertyList> original = result;
                        if (result == null)
                        {
                            result = new List<DialoguePropertyList>();
                        }
                        int srcFieldNum = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            DialoguePropertyList item = Read((DialoguePropertyList)null, source);
                            ProtoReader.EndSubItem(token, source);
                            result.Add(item);
                        }
                        while (source.TryReadFieldHeader(srcFieldNum));
                        List<DialoguePropertyList> destination = (original == result) ? null : result;
                        if (destination == null)
                        {
                            continue;
                        }
                        instance.dialogue_property_list = destination;
                        continue;
                    }
                case 5:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new MasterMapData(), source);
                    }
                    {
                        // condition_property_list follows the same pattern, with a separate run
                        // for each block of adjacent field-5 entries.
                        List<ConditionsPropertyList> result = instance.condition_property_list;
                        List<ConditionsPropertyList> original = result;
                        if (result == null)
                        {
                            result = new List<ConditionsPropertyList>();
                        }
                        int srcFieldNum = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            ConditionsPropertyList item = Read((ConditionsPropertyList)null, source);
                            ProtoReader.EndSubItem(token, source);
                            result.Add(item);
                        }
                        while (source.TryReadFieldHeader(srcFieldNum));
                        List<ConditionsPropertyList> destination = (original == result) ? null : result;
                        if (destination == null)
                        {
                            continue;
                        }
                        instance.condition_property_list = destination;
                        continue;
                    }
                case 6:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new MasterMapData(), source);
                    }
                    {
                        // behaviour_definition_list follows the same pattern for field 6.
                        List<BehaviourDefinitionList> result = instance.behaviour_definition_list;
                        List<BehaviourDefinitionList> original = result;
                        if (result == null)
                        {
                            result = new List<BehaviourDefinitionList>();
                        }
                        int srcFieldNum = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            BehaviourDefinitionList item = Read((BehaviourDefinitionList)null, source);
                            ProtoReader.EndSubItem(token, source);
                            result.Add(item);
                        }
                        while (source.TryReadFieldHeader(srcFieldNum));
                        List<BehaviourDefinitionList> destination = (original == result) ? null : result;
                        if (destination == null)
                        {
                            continue;
                        }
                        instance.behaviour_definition_list = destination;
                        continue;
                    }
            }
            // Unknown fields are skipped after the instance is ensured to exist. Data from a newer
            // writer with extra fields therefore still decodes the known ones.
            if (instance == null)
            {
                ProtoReader.NoteObject(instance = new MasterMapData(), source);
            }
            source.SkipField();
        }
        // An empty MasterMapData message yields a new instance whose lists are left as its
        // constructor sets them.
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new MasterMapData(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes GridItemPropertyList as repeated field 1 for properties, then field 2 for uid, the
    /// numbers that Read(GridItemPropertyList) expects.
    /// </summary>
    private static void Write(GridItemPropertyList instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GridItemPropertyList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GridItemPropertyList), instance.GetType());
        }
        else
        {
            // A null properties list writes nothing, the same as an empty one.
            List<GridItemProperty> properties = instance.properties;
            if (properties == null)
            {
            }
            else
            {
                List<GridItemProperty>.Enumerator enumerator = properties.GetEnumerator();
                GridItemProperty property;
                while (enumerator.MoveNext())
                {
                    property = enumerator.Current;
                    // Each property gets its own field-1 header and sub-item frame.
                    // Write(GridItemProperty) below encodes its contents.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(property, dest);
                    Write(property, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            int uid = instance.uid;
            // A zero uid is left out. The return inside the branch ends the method, since uid is
            // the last field.
            if (uid != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(uid, dest);
                return;
            }
            else
            {
            }
        }
    }
    /// <summary>
    /// Decodes a GridItemPropertyList, merging into instance when it is non-null. Properties
    /// are appended and uid is overwritten.
    /// </summary>
    private static GridItemPropertyList Read(GridItemPropertyList instance, ProtoReader source)
    {
        // Reads GridItemPropertyList headers until the end of the enclosing sub-item or of the
        // input.
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new GridItemPropertyList(), source);
                    }
                    {
                        // The existing properties list is appended to. original tells whether a
                        // new list has to be assigned afterwards.
                        List<GridItemProperty> result = instance.properties;
                        List<GridItemProperty> original = result;
                        if (result == null)
                        {
                            result = new List<GridItemProperty>();
                        }
                        int srcFieldNum = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each property is decoded into a new object, so it is never merged
                            // into existing entries.
                            GridItemProperty item = Read((GridItemProperty)null, source);
                            ProtoReader.EndSubItem(token, source);
                            result.Add(item);
                        }
                        while (source.TryReadFieldHeader(srcFieldNum));
                        // Only a list created in this case is assigned, and an existing list is
                        // simply extended. Three adjacent field-1 entries on a null list give a
                        // new list of 3.
                        List<GridItemProperty> destination = (original == result) ? null : result;
                        if (destination == null)
                        {
                            continue;
                        }
                        instance.properties = destination;
                        continue;
                    }
                case 2:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new GridItemPropertyList(), source);
                    }
                    // uid is overwritten by the last field-2 value read.
                    instance.uid = source.ReadInt32();
                    continue;
            }
            // Fields other than 1 and 2 are skipped by wire type after the instance is ensured to
            // exist.
            if(instance == null)
            {
                ProtoReader.NoteObject(instance = new GridItemPropertyList(), source);
            }
            source.SkipField();
        }
        // An empty message still returns a registered new instance when the argument was null.
        if(instance == null)
        {
            ProtoReader.NoteObject(instance = new GridItemPropertyList(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes GridItemProperty fields 1 to 4 in ascending order, omitting each one that is null or
    /// zero.
    /// </summary>
    private static void Write(GridItemProperty instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GridItemProperty))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GridItemProperty), instance.GetType());
        }
        else
        {
            // Only null is tested, so an empty id string is still written as a zero-length field
            // 1.
            string id = instance.id;
            if (id == null)
            {
            }
            else
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(id, dest);
            }
            // A prop_type of 0 is left out, so a reader sees it as absent, not as an explicit 0.
            int prop_type = instance.prop_type;
            if (prop_type != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(prop_type, dest);
            }
            else
            {
            }
            // int_values are written unpacked: each value gets its own field-3 Variant header. [5,
            // 6] becomes two header-and-varint pairs, and an empty or null list writes nothing.
            List<int> int_values = instance.int_values;
            if (int_values == null)
            {
            }
            else
            {
                List<int>.Enumerator enumerator = int_values.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int value = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                }
            }
            // string_value is field 4, written only when non-null, so an empty string is still
            // emitted as a zero-length string.
            string string_value = instance.string_value;
            if (string_value == null)
            {
            }
            else
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(string_value, dest);
            }
        }
    }
}
