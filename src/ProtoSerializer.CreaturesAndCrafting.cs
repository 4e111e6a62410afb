/*
 * Converts creature and crafting data objects to and from the protobuf wire format using
 * protobuf-net's ProtoReader and ProtoWriter, with one static Write and/or Read overload per type.
 * Container types such as CreatureData and CraftingCombinationData call into the overloads for
 * their element types, and each nested message sits between a StartSubItem/EndSubItem pair that
 * writes or checks its length prefix. Read methods walk field headers until the input ends, create
 * the target object when the first field arrives, register it with NoteObject, and append repeated
 * fields onto whatever collection the object already holds. Write methods reject subclasses, omit
 * zero, false and null values, and skip null array elements, so an omitted value comes back as
 * whatever a freshly constructed object holds.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class ProtoSerializer : TypeModel
    {
        #region CreatureSet
        /// <summary>
        /// Reads one CreatureSet message from the current position until ReadFieldHeader returns
        /// zero or less, which happens at the end of the stream or of the enclosing sub-item. If
        /// obj is null, a new instance is made when the first field arrives. If the caller passes
        /// an existing object, its scalar fields are overwritten and its world_variations array is
        /// extended. An empty message still yields a fresh, noted instance, so the method never
        /// returns null.
        /// </summary>
        private static CreatureSet Read(CreatureSet obj, ProtoReader reader)
        {
            int field;
            // Each pass handles one field. If a scalar field number appears twice, the later value
            // overwrites the earlier one, which matches protobuf's last-one-wins rule for scalars.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // The same lazy-creation guard is repeated in every case because any
                        // field, known or unknown, may be the first one seen.
                        if (obj == null)
                        {
                            obj = new CreatureSet();
                            // NoteObject registers the new instance with the reader right after it
                            // is created and before any nested reads, so the reader can associate
                            // this object with the message being read.
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Field 1 is a varint int32. An id of zero is never written by the writers
                        // in this file, so a missing field 1 leaves the constructor's value.
                        obj.creature_set_id = reader.ReadInt32();
                        break;
                    case 2:
                        if (obj == null)
                        {
                            obj = new CreatureSet();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string creatureSetTitle = reader.ReadString();
                        // A null result keeps the existing title instead of clearing it.
                        if (creatureSetTitle != null)
                            obj.creature_set_title = creatureSetTitle;
                        break;
                    case 3:
                        if (obj == null)
                        {
                            obj = new CreatureSet();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // The current array is captured before reading so the new entries can be
                        // appended after it rather than replacing it.
                        CreatureSetWorldVariation[] world_variations = obj.world_variations;
                        List<CreatureSetWorldVariation> items = new List<CreatureSetWorldVariation>();
                        // The field number is remembered so that TryReadFieldHeader consumes the
                        // next header only when it repeats this same field. Any other header is
                        // left for the outer while loop, which handles it normally.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // Each element is a length-delimited sub-message. StartSubItem limits
                            // the nested Read to that length, and the matching EndSubItem must
                            // follow it to check the boundary and restore the outer limit;
                            // reordering or dropping either call breaks every field after this
                            // one.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested Read create its own instance, so each
                            // element is a distinct object even if the sub-message is empty.
                            CreatureSetWorldVariation item = Read((CreatureSetWorldVariation)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            items.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));

                        CreatureSetWorldVariation[] mergedItems;
                        int oldItemsLength =
                            world_variations == null ? 0 : world_variations.Length;
                        // Example: an object that already holds 2 variations, followed by a run of
                        // 3 more on the wire, gives a 5-element array. The old items sit at
                        // indexes 0 and 1 and the new ones at 2 to 4.
                        int newItemsLength = oldItemsLength + items.Count;
                        mergedItems = new CreatureSetWorldVariation[newItemsLength];
                        // The copy is skipped when the old array is null or empty, which avoids
                        // dereferencing a null array.
                        if (oldItemsLength != 0)
                            world_variations.CopyTo(mergedItems, 0);
                        items.CopyTo(mergedItems, oldItemsLength);
                        if (mergedItems != null)
                            obj.world_variations = mergedItems;
                        break;
                    default:
                        if (obj == null)
                        {
                            obj = new CreatureSet();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.SkipField();
                        break;
                }
            }
            // Reached when the message had no fields at all, such as a zero-length sub-item, so
            // callers always get an instance back.
            if (obj == null)
            {
                obj = new CreatureSet();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        #endregion

        #region CreatureData
        /// <summary>
        /// Writes CreatureData as one field 1 entry per creature set and one field 2 entry per
        /// definition, in array order. Null entries are skipped, so positions are not kept through
        /// a round trip: an array of [a, null, b] reads back as [a, b].
        /// </summary>
        private static void Write(CreatureData obj, ProtoWriter writer)
        {
            // Only the exact type is accepted. A derived instance is handed to
            // ThrowUnexpectedSubtype instead of being written as its base type.
            if (obj.GetType() != typeof(CreatureData))
                TypeModel.ThrowUnexpectedSubtype(typeof(CreatureData), obj.GetType());
            CreatureSet[] creature_sets = obj.creature_sets;
            if (creature_sets != null)
            {
                foreach (CreatureSet creatureSet in creature_sets)
                {
                    if (creatureSet != null)
                    {
                        // WireType.String is protobuf's length-delimited wire type and is used
                        // here for nested messages. The header goes first, then StartSubItem
                        // reserves the length, which EndSubItem settles once the inner Write has
                        // finished.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        SubItemToken token =
                            ProtoWriter.StartSubItem(creatureSet, writer);
                        // The overload is chosen by the static type CreatureSet, so this recurses
                        // into that type's writer and not into this method.
                        Write(creatureSet, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // Definitions are written after all sets. Read accepts the two fields in any order, so
            // this ordering is not required for decoding.
            CreatureDefinition[] creature_definitions = obj.creature_definitions;
            if (creature_definitions != null)
            {
                foreach (CreatureDefinition definition in creature_definitions)
                {
                    if (definition != null)
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        SubItemToken token =
                            ProtoWriter.StartSubItem(definition, writer);
                        Write(definition, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a CreatureData by passing each field 1 entry to the CreatureSet Read and each
        /// field 2 entry to the CreatureDefinition Read. Field numbers must stay in step with the
        /// Write overload above; renumbering one side sends existing data to the wrong member or to
        /// SkipField.
        /// </summary>
        private static CreatureData Read(CreatureData obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new CreatureData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        CreatureSet[] creature_sets = obj.creature_sets;
                        List<CreatureSet> sets = new List<CreatureSet>();
                        // This marks the start of a run of consecutive field 1 entries. The run
                        // ends at the first header with a different number.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            CreatureSet item = Read((CreatureSet)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            sets.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));

                        CreatureSet[] mergedSets;
                        int oldSetsLength =
                            creature_sets == null ? 0 : creature_sets.Length;
                        // If the stream holds two sets, then a definition, then one more set, the
                        // second run finds the 2-element array left by the first run and extends
                        // it to 3 elements. Interleaved runs are therefore concatenated in stream
                        // order.
                        int newSetsLength = oldSetsLength + sets.Count;
                        mergedSets = new CreatureSet[newSetsLength];
                        if (oldSetsLength != 0)
                            creature_sets.CopyTo(mergedSets, 0);
                        sets.CopyTo(mergedSets, oldSetsLength);
                        if (mergedSets != null)
                            obj.creature_sets = mergedSets;
                        break;
                    case 2:
                        if (obj == null)
                        {
                            obj = new CreatureData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        CreatureDefinition[] creature_definitions =
                            obj.creature_definitions;
                        List<CreatureDefinition> definitions = new List<CreatureDefinition>();
                        // Separate variable for the field 2 run, working the same way as the field
                        // 1 run above.
                        int fieldNumber2 = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            CreatureDefinition item = Read((CreatureDefinition)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            definitions.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber2));

                        CreatureDefinition[] mergedDefinitions;
                        int oldDefinitionsLength =
                            creature_definitions == null ? 0 : creature_definitions.Length;
                        // Example: no existing definitions and a run of 4 on the wire gives
                        // oldDefinitionsLength 0, newDefinitionsLength 4, and only the list copy
                        // runs.
                        int newDefinitionsLength = oldDefinitionsLength + definitions.Count;
                        mergedDefinitions = new CreatureDefinition[newDefinitionsLength];
                        if (oldDefinitionsLength != 0)
                            creature_definitions.CopyTo(mergedDefinitions, 0);
                        definitions.CopyTo(mergedDefinitions, oldDefinitionsLength);
                        if (mergedDefinitions != null)
                            obj.creature_definitions = mergedDefinitions;
                        break;
                    default:
                        if (obj == null)
                        {
                            obj = new CreatureData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Unknown field numbers are consumed and discarded according to their wire
                        // type, so data containing extra fields still reads, but those values are
                        // lost if the object is written again.
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null)
            {
                obj = new CreatureData();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        #endregion

        #region CreatureDefinition
        /// <summary>
        /// Writes a CreatureDefinition's fields in number order, 1 to 7. The int fields id, item
        /// and level are skipped when zero, the strings title and prefab when null, conditions when
        /// the list is null, and rarity when it compares equal to 0f.
        /// </summary>
        private static void Write(CreatureDefinition obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(CreatureDefinition))
                TypeModel.ThrowUnexpectedSubtype(typeof(CreatureDefinition), obj.GetType());
            int id = obj.id;
            if (id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // As a protobuf int32, a negative value is written as a sign-extended ten-byte
                // varint, while small positive values take one or two bytes.
                ProtoWriter.WriteInt32(id, writer);
            }

            string title = obj.title;
            if (title != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // An empty string is not null, so it is still written, as a zero-length field.
                // Only null is omitted.
                ProtoWriter.WriteString(title, writer);
            }

            string prefab = obj.prefab;
            if (prefab != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(prefab, writer);
            }

            // Field 4 is written as a plain int32. It is stored and compared like any other number
            // here.
            int item = obj.item;
            if (item != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }

            int level = obj.level;
            if (level != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level, writer);
            }

            // Each condition becomes its own field 6 sub-message, and the list order is the wire
            // order. An empty list writes nothing and is indistinguishable from null on reading.
            List<DialogueCondition> conditions = obj.conditions;
            if (conditions != null)
            {
                foreach (DialogueCondition condition in conditions)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(condition, writer);
                    Write(condition, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }

            float rarity = obj.rarity;
            // NaN is not equal to 0f, so NaN is written. Negative zero compares equal to 0f, so it
            // is omitted and reads back as the constructor's value.
            if (rarity != 0f)
            {
                // Fixed32 stores the float as four little-endian bytes; this must stay paired with
                // ReadSingle in the Read overload below.
                ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(rarity, writer);
            }
        }

        /// <summary>
        /// Reads a CreatureDefinition. Scalar fields overwrite, strings are assigned only when
        /// non-null, and conditions are appended to the existing list rather than replacing it.
        /// </summary>
        private static CreatureDefinition Read(CreatureDefinition obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new CreatureDefinition();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // A later field 1 overwrites an earlier one, so a stream with two id
                        // entries keeps the last.
                        obj.id = reader.ReadInt32();
                        break;
                    case 2:
                        if (obj == null)
                        {
                            obj = new CreatureDefinition();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string title = reader.ReadString();
                        if (title != null)
                            obj.title = title;
                        break;
                    case 3:
                        if (obj == null)
                        {
                            obj = new CreatureDefinition();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string prefab = reader.ReadString();
                        if (prefab != null)
                            obj.prefab = prefab;
                        break;
                    case 4:
                        if (obj == null)
                        {
                            obj = new CreatureDefinition();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.item = reader.ReadInt32();
                        break;
                    case 5:
                        if (obj == null)
                        {
                            obj = new CreatureDefinition();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.level = reader.ReadInt32();
                        break;
                    case 6:
                        if (obj == null)
                        {
                            obj = new CreatureDefinition();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Unlike the array fields, conditions is a List and is extended in place.
                        // original records which list, if any, the object held before this run.
                        List<DialogueCondition> conditions = obj.conditions;
                        List<DialogueCondition> original = conditions;
                        // A new list is made only when the object has none, so a caller-supplied
                        // object keeps its own list instance.
                        if (conditions == null)
                            conditions = new List<DialogueCondition>();
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each condition is read through its own overload into a new instance
                            // and added in stream order.
                            DialogueCondition condition = Read((DialogueCondition)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            conditions.Add(condition);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));

                        List<DialogueCondition> list;
                        // When the object's own list was reused, it already holds the new items,
                        // so nothing needs to be assigned. Only a newly created list is stored
                        // back. Example: an existing list with 1 condition plus 2 read gives the
                        // same list holding 3; a null field plus 2 read gives a new 2-item list.
                        if (original == conditions)
                            list = null;
                        else
                            list = conditions;
                        if (list != null)
                            obj.conditions = list;
                        break;
                    case 7:
                        if (obj == null)
                        {
                            obj = new CreatureDefinition();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Reads the four-byte Fixed32 float written by the rarity branch of Write.
                        obj.rarity = reader.ReadSingle();
                        break;
                    default:
                        if (obj == null)
                        {
                            obj = new CreatureDefinition();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null)
            {
                obj = new CreatureDefinition();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        #endregion

        #region CraftingCombination
        /// <summary>
        /// Writes a CraftingCombination with inputs in unpacked form: one field 1 header and one
        /// varint per element, so an array of 3 produces three headers. An empty array writes
        /// nothing, exactly like null. The remaining int fields 2, 3, 4 and 6 to 9 are skipped when
        /// zero.
        /// </summary>
        private static void Write(CraftingCombination obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(CraftingCombination))
                TypeModel.ThrowUnexpectedSubtype(typeof(CraftingCombination), obj.GetType());
            int[] inputs = obj.inputs;
            if (inputs != null)
            {
                foreach (int input in inputs)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(input, writer);
                }
            }
            int output = obj.output;
            if (output != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(output, writer);
            }

            int time = obj.time;
            if (time != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(time, writer);
            }

            int level = obj.level;
            if (level != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level, writer);
            }

            bool recipe = obj.recipe;
            // Only true is written. false is the omitted default and reads back as whatever the
            // constructor sets.
            if (recipe)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                // WriteBoolean encodes true as the varint 1, which ReadBoolean below turns back
                // into true.
                ProtoWriter.WriteBoolean(recipe, writer);
            }

            int cost = obj.cost;
            if (cost != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(cost, writer);
            }

            int currency = obj.currency;
            if (currency != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(currency, writer);
            }

            int group = obj.group;
            if (group != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(group, writer);
            }

            int source = obj.source;
            if (source != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(source, writer);
            }
        }

        /// <summary>
        /// Reads a CraftingCombination. inputs can arrive packed or unpacked and is appended to any
        /// existing array; every other known field is a single varint that overwrites the current
        /// value.
        /// </summary>
        private static CraftingCombination Read(CraftingCombination obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new CraftingCombination();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // The existing inputs array is captured so that values from this field are
                        // appended after it.
                        int[] inputs = obj.inputs;
                        List<int> values = new List<int>();
                        // Accepts both encodings of a repeated int32. In the unpacked form each
                        // value has its own Variant header. In the packed form, a single
                        // length-delimited field holds back-to-back varints. Write emits the
                        // unpacked form, but packed input reads into the same array.
                        if (reader.WireType != WireType.String)
                        {
                            // In the unpacked branch, consecutive field 1 headers are collected
                            // into one run, the same way the message-array fields are handled.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                values.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // The packed block is treated as a sub-item, so its length bounds the
                            // inner loop and EndSubItem checks that the whole block was consumed.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // HasSubValue stays true while bytes remain inside the packed block.
                            // Example: a block holding the varints for 5, 7 and 9 adds three
                            // values, and the loop stops at the block's end.
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                values.Add(reader.ReadInt32());
                            ProtoReader.EndSubItem(token, reader);
                        }

                        int[] mergedValues;
                        int oldValuesLength =
                            inputs == null ? 0 : inputs.Length;
                        // A packed block that follows unpacked values, or a second packed block,
                        // extends the same array. Example: 2 existing inputs plus a block of 3
                        // gives 5 values.
                        int newValuesLength = oldValuesLength + values.Count;
                        mergedValues = new int[newValuesLength];
                        if (oldValuesLength != 0)
                            inputs.CopyTo(mergedValues, 0);
                        values.CopyTo(mergedValues, oldValuesLength);
                        if (mergedValues != null)
                            obj.inputs = mergedValues;
                        break;
                    case 2:
                        if (obj == null)
                        {
                            obj = new CraftingCombination();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.output = reader.ReadInt32();
                        break;
                    case 3:
                        if (obj == null)
                        {
                            obj = new CraftingCombination();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.time = reader.ReadInt32();
                        break;
                    case 4:
                        if (obj == null)
                        {
                            obj = new CraftingCombination();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.level = reader.ReadInt32();
                        break;
                    case 5:
                        if (obj == null)
                        {
                            obj = new CraftingCombination();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Any nonzero varint reads as true.
                        obj.recipe = reader.ReadBoolean();
                        break;
                    case 6:
                        if (obj == null)
                        {
                            obj = new CraftingCombination();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.cost = reader.ReadInt32();
                        break;
                    case 7:
                        if (obj == null)
                        {
                            obj = new CraftingCombination();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.currency = reader.ReadInt32();
                        break;
                    case 8:
                        if (obj == null)
                        {
                            obj = new CraftingCombination();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.group = reader.ReadInt32();
                        break;
                    case 9:
                        if (obj == null)
                        {
                            obj = new CraftingCombination();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.source = reader.ReadInt32();
                        break;
                    default:
                        if (obj == null)
                        {
                            obj = new CraftingCombination();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null)
            {
                obj = new CraftingCombination();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        #endregion

        #region CraftingSet
        /// <summary>
        /// Writes a CraftingSet as index (field 1, skipped when zero), each non-null combination
        /// (field 2), title (field 3, skipped when null) and each non-null source detail (field 4).
        /// Nested messages are written through the CraftingCombination and CombinationSourceData
        /// overloads.
        /// </summary>
        private static void Write(CraftingSet obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(CraftingSet))
                TypeModel.ThrowUnexpectedSubtype(typeof(CraftingSet), obj.GetType());
            int index = obj.index;
            if (index != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(index, writer);
            }

            CraftingCombination[] combinations = obj.combinations;
            if (combinations != null)
            {
                foreach (CraftingCombination combination in combinations)
                {
                    if (combination != null)
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        SubItemToken token =
                            ProtoWriter.StartSubItem(combination, writer);
                        // Recurses into the CraftingCombination writer between the sub-item
                        // markers, so the combination's fields are enclosed in this field 2 entry.
                        Write(combination, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }

            string title = obj.title;
            if (title != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(title, writer);
            }

            // source_details is handled like combinations: null array or null elements produce no
            // output.
            CombinationSourceData[] source_details = obj.source_details;
            if (source_details != null)
            {
                foreach (CombinationSourceData detail in source_details)
                {
                    if (detail != null)
                    {
                        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                        SubItemToken token =
                            ProtoWriter.StartSubItem(detail, writer);
                        Write(detail, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a CraftingSet. The two repeated message fields, 2 and 4, are each appended to any
        /// array already on the object.
        /// </summary>
        private static CraftingSet Read(CraftingSet obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new CraftingSet();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.index = reader.ReadInt32();
                        break;
                    case 2:
                        if (obj == null)
                        {
                            obj = new CraftingSet();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Captured before the run so that earlier combinations, from a
                        // caller-supplied object or an earlier run, stay at the front.
                        CraftingCombination[] combinations = obj.combinations;
                        List<CraftingCombination> items = new List<CraftingCombination>();
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            CraftingCombination item = Read((CraftingCombination)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            items.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));

                        CraftingCombination[] mergedItems;
                        int oldItemsLength =
                            combinations == null ? 0 : combinations.Length;
                        // Example: 0 existing combinations and 4 on the wire gives a 4-element
                        // array filled straight from the list.
                        int newItemsLength = oldItemsLength + items.Count;
                        mergedItems = new CraftingCombination[newItemsLength];
                        if (oldItemsLength != 0)
                            combinations.CopyTo(mergedItems, 0);
                        items.CopyTo(mergedItems, oldItemsLength);
                        if (mergedItems != null)
                            obj.combinations = mergedItems;
                        break;
                    case 3:
                        if (obj == null)
                        {
                            obj = new CraftingSet();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string title = reader.ReadString();
                        if (title != null)
                            obj.title = title;
                        break;
                    case 4:
                        if (obj == null)
                        {
                            obj = new CraftingSet();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        CombinationSourceData[] source_details = obj.source_details;
                        List<CombinationSourceData> details = new List<CombinationSourceData>();
                        // Separate variable for the field 4 run. It controls which headers
                        // TryReadFieldHeader consumes, in the same way as the field 2 run.
                        int fieldNumber3 = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each source detail is read through the CombinationSourceData
                            // overload, which in turn reads its groups.
                            CombinationSourceData detail = Read((CombinationSourceData)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            details.Add(detail);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber3));

                        CombinationSourceData[] mergedDetails;
                        int oldDetailsLength =
                            source_details == null ? 0 : source_details.Length;
                        // Old details come first, followed by the ones from this run.
                        int newDetailsLength = oldDetailsLength + details.Count;
                        mergedDetails = new CombinationSourceData[newDetailsLength];
                        if (oldDetailsLength != 0)
                            source_details.CopyTo(mergedDetails, 0);
                        details.CopyTo(mergedDetails, oldDetailsLength);
                        if (mergedDetails != null)
                            obj.source_details = mergedDetails;
                        break;
                    default:
                        if (obj == null)
                        {
                            obj = new CraftingSet();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null)
            {
                obj = new CraftingSet();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes the top-level crafting container as one field 1 sub-message for each non-null
        /// CraftingSet, in array order. Each set then recurses down to combinations and source
        /// details.
        /// </summary>
        private static void Write(CraftingCombinationData obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(CraftingCombinationData))
                TypeModel.ThrowUnexpectedSubtype(typeof(CraftingCombinationData), obj.GetType());
            CraftingSet[] crafting_combinations = obj.crafting_combinations;
            if (crafting_combinations != null)
            {
                foreach (CraftingSet craftingSet in crafting_combinations)
                {
                    if (craftingSet != null)
                    {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        SubItemToken token =
                            ProtoWriter.StartSubItem(craftingSet, writer);
                        Write(craftingSet, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the crafting container and appends every field 1 run of CraftingSet messages to
        /// crafting_combinations. All other fields are skipped.
        /// </summary>
        private static CraftingCombinationData Read(CraftingCombinationData obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new CraftingCombinationData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        CraftingSet[] crafting_combinations =
                            obj.crafting_combinations;
                        List<CraftingSet> sets = new List<CraftingSet>();
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each set is read into a new instance that the nested Read creates,
                            // and it is kept even if its message was empty.
                            CraftingSet item = Read((CraftingSet)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            sets.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));

                        CraftingSet[] mergedSets;
                        int oldSetsLength =
                            crafting_combinations == null ? 0 : crafting_combinations.Length;
                        // Example: an object already holding 1 set plus a run of 2 gives 3 sets,
                        // with the existing one first.
                        int newSetsLength = oldSetsLength + sets.Count;
                        mergedSets = new CraftingSet[newSetsLength];
                        if (oldSetsLength != 0)
                            crafting_combinations.CopyTo(mergedSets, 0);
                        sets.CopyTo(mergedSets, oldSetsLength);
                        if (mergedSets != null)
                            obj.crafting_combinations = mergedSets;
                        break;
                    default:
                        if (obj == null)
                        {
                            obj = new CraftingCombinationData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Unknown fields at this level are discarded, but the object is still
                        // created so the result is not null.
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null)
            {
                obj = new CraftingCombinationData();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        #endregion

        #region CombinationSourceData
        /// <summary>
        /// Writes a CombinationSourceData as source (field 1, skipped when zero) and each non-null
        /// CraftingSourceGroup as a field 2 sub-message.
        /// </summary>
        private static void Write(CombinationSourceData obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(CombinationSourceData))
                TypeModel.ThrowUnexpectedSubtype(typeof(CombinationSourceData), obj.GetType());
            int source = obj.source;
            if (source != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(source, writer);
            }

            CraftingSourceGroup[] groups = obj.groups;
            if (groups != null)
            {
                foreach (CraftingSourceGroup group in groups)
                {
                    if (group != null)
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        SubItemToken token =
                            ProtoWriter.StartSubItem(group, writer);
                        // Uses the CraftingSourceGroup overload below, which writes the group
                        // number and lock_key.
                        Write(group, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a CombinationSourceData. source overwrites the current value, and groups are
        /// appended to any existing array.
        /// </summary>
        private static CombinationSourceData Read(CombinationSourceData obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new CombinationSourceData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.source = reader.ReadInt32();
                        break;
                    case 2:
                        if (obj == null)
                        {
                            obj = new CombinationSourceData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        CraftingSourceGroup[] groups = obj.groups;
                        List<CraftingSourceGroup> items = new List<CraftingSourceGroup>();
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each group comes from its own sub-message and is read into a new
                            // instance.
                            CraftingSourceGroup item = Read((CraftingSourceGroup)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            items.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));

                        CraftingSourceGroup[] mergedItems;
                        int oldItemsLength =
                            groups == null ? 0 : groups.Length;
                        // Example: 1 existing group plus a run of 2 gives 3 groups, with the old
                        // one at index 0.
                        int newItemsLength = oldItemsLength + items.Count;
                        mergedItems = new CraftingSourceGroup[newItemsLength];
                        if (oldItemsLength != 0)
                            groups.CopyTo(mergedItems, 0);
                        items.CopyTo(mergedItems, oldItemsLength);
                        if (mergedItems != null)
                            obj.groups = mergedItems;
                        break;
                    default:
                        if (obj == null)
                        {
                            obj = new CombinationSourceData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null)
            {
                obj = new CombinationSourceData();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        #endregion

        #region CraftingSourceGroup
        /// <summary>
        /// Writes a CraftingSourceGroup as group (field 1, skipped when zero) and lock_key (field
        /// 2, skipped when null). An empty lock_key string is still written.
        /// </summary>
        private static void Write(CraftingSourceGroup obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(CraftingSourceGroup))
                TypeModel.ThrowUnexpectedSubtype(typeof(CraftingSourceGroup), obj.GetType());
            int group = obj.group;
            if (group != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(group, writer);
            }

            string lock_key = obj.lock_key;
            // Only null is omitted here, so an empty key and a missing key are different on the
            // wire.
            if (lock_key != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(lock_key, writer);
            }
        }
        #endregion
    }
