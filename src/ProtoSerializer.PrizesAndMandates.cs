public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes the root prize container as two repeated sub-message fields, with pools under 1
    /// and groups under 2. Each element is framed as a length-delimited sub-item, and its body
    /// comes from the matching Write overload, so the whole tree below is written depth-first in
    /// one pass. A null list writes nothing. An empty list also writes nothing, so a reader cannot
    /// tell the two apart.
    /// </summary>
    private static void Write(AllPrizeData obj, ProtoBuf.ProtoWriter writer)
    {
        // The check compares the exact runtime type. An instance of a derived class therefore
        // throws instead of being written with only these fields.
        if (obj.GetType() != typeof (AllPrizeData))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (AllPrizeData), obj.GetType());
        // Every pool under field 1 is written before any group under field 2, so the two lists
        // never interleave in the output. Read(AllPrizeData) still accepts them in any order.
        System.Collections.Generic.List<PrizePool> prizePools = obj.prize_pools;
        if (prizePools != null)
        {
            // The List<T> struct enumerator is driven by hand inside try/finally. If the list is
            // changed during the write, MoveNext throws InvalidOperationException, and the finally
            // block still disposes the enumerator.
            System.Collections.Generic.List<PrizePool>.Enumerator enumerator = prizePools.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    PrizePool current = enumerator.Current;
                    // Header, StartSubItem, body and EndSubItem must stay in this order. The
                    // String wire type in the header tells readers that a length prefix follows,
                    // StartSubItem opens the length-delimited region, and EndSubItem settles its
                    // length once the body has been written.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    ProtoSerializer.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        System.Collections.Generic.List<PrizeGroup> prizeGroups = obj.prize_groups;
        if (prizeGroups != null)
        {
            System.Collections.Generic.List<PrizeGroup>.Enumerator enumerator = prizeGroups.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    PrizeGroup current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    ProtoSerializer.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
    }

    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which happens at the end of the data or,
    /// inside a sub-item, at that sub-item's limit. When obj is non-null, the data is merged into
    /// it, and list fields are appended to rather than replaced. The instance is created lazily on
    /// the first field of any number, and again after the loop if needed, so an empty message
    /// yields an empty AllPrizeData, not null.
    /// </summary>
    private static AllPrizeData Read(AllPrizeData obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        // A header with field 0 never reaches the switch, because 0 is the end signal and valid
        // protobuf field numbers start at 1.
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    // Each case repeats this lazy creation because any field number may arrive
                    // first. NoteObject registers the new instance with the reader for
                    // protobuf-net's object tracking before any nested element is read.
                    if (obj == null)
                    {
                        obj = new AllPrizeData();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<PrizePool> oldPrizePools = obj.prize_pools;
                    // An existing list is reused and appended to. A fresh list is made only when
                    // the field was null.
                    System.Collections.Generic.List<PrizePool> prizePools = oldPrizePools ?? new System.Collections.Generic.List<PrizePool>();
                    // The field number is captured so that TryReadFieldHeader below consumes the
                    // next header only if it carries this same number. A header with a different
                    // number is left for the outer loop.
                    int fieldNumber1 = reader.FieldNumber;
                    // Adjacent field-1 elements are consumed together here. If field 1 appears
                    // again after another field, the outer switch re-enters this case and keeps
                    // appending. For example, headers 1, 1, 2, 1 give three pools and one group.
                    do
                    {
                        // StartSubItem limits the reader to this element's bytes, the nested Read
                        // loop stops at that limit, and EndSubItem moves past it.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read create a new PrizePool for each
                        // element instead of merging into an earlier one.
                        PrizePool item = Read((PrizePool) null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        prizePools.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber1));
                    // If the existing list was appended to in place, nothing needs assigning; only
                    // a list created here must be stored. Example: with prize_pools null and two
                    // elements read, a new list of 2 is assigned. With an existing list of 3, that
                    // same list now holds 5 and no assignment happens.
                    System.Collections.Generic.List<PrizePool> newPrizePools = oldPrizePools == prizePools ? null : prizePools;
                    if (newPrizePools == null)
                        break;
                    obj.prize_pools = newPrizePools;
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new AllPrizeData();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<PrizeGroup> oldPrizeGroups = obj.prize_groups;
                    System.Collections.Generic.List<PrizeGroup> prizeGroups = oldPrizeGroups ?? new System.Collections.Generic.List<PrizeGroup>();
                    // Groups are read the same way as the pools in case 1. Runs of adjacent
                    // field-2 headers are taken together, and each element is a fresh PrizeGroup
                    // from its own sub-item.
                    int fieldNumber2 = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        PrizeGroup item = Read((PrizeGroup) null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        prizeGroups.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber2));
                    System.Collections.Generic.List<PrizeGroup> newPrizeGroups = oldPrizeGroups == prizeGroups ? null : prizeGroups;
                    if (newPrizeGroups == null)
                        break;
                    obj.prize_groups = newPrizeGroups;
                    break;
                // Unknown field numbers are skipped by SkipField according to their wire type, so
                // unrecognised data does not stop the read. Those fields are dropped and not kept
                // on the object.
                default:
                    if (obj == null)
                    {
                        obj = new AllPrizeData();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        // This is reached only when no field was read and no obj was supplied, for example for a
        // zero-length sub-item.
        if (obj == null)
        {
            obj = new AllPrizeData();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the id as field 1 and the two float arrays as fields 2 and 3. The arrays are written
    /// unpacked, with one Fixed32 header per element, so an array of n floats costs n tag bytes
    /// plus 4n data bytes. A null id or array is omitted.
    /// </summary>
    private static void Write(PrizePool obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof (PrizePool))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (PrizePool), obj.GetType());
        // A null id omits field 1, but an empty string is still written, as a zero-length value.
        string id = obj.id;
        if (id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        float[] relative = obj.relative;
        if (relative != null)
        {
            // Element order is kept, and zero elements are still written. Field 2 is left out only
            // when the whole array is null or empty.
            foreach (float item in relative)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(item, writer);
            }
        }
        float[] increment = obj.increment;
        if (increment != null)
        {
            foreach (float item in increment)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(item, writer);
            }
        }
    }

    /// <summary>
    /// Uses the same lazy-create, merge-into-obj loop as the other Read overloads. Float arrays are
    /// accepted in either encoding and appended to whatever array obj already holds, so repeated
    /// occurrences of field 2 or 3 accumulate rather than replace.
    /// </summary>
    private static PrizePool Read(PrizePool obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new PrizePool();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // A null result leaves any earlier id in place; otherwise the last id in the
                    // data wins.
                    string id = reader.ReadString();
                    if (id == null)
                        break;
                    obj.id = id;
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new PrizePool();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    float[] relative = obj.relative;
                    // New values are gathered in a list first because arrays cannot grow. They are
                    // combined into a new array afterwards.
                    System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
                    // Two encodings are accepted. Fixed32 means unpacked elements with one header
                    // each, which is what Write produces. String (length-delimited) means a packed
                    // block of 4-byte floats.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        // This consumes the run of adjacent field-2 headers. A later, non-adjacent
                        // field 2 re-enters the case and appends again.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadSingle());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether bytes remain inside the packed block, so
                        // floats are read 4 bytes at a time until the block's length is used up. A
                        // zero-length block adds nothing.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
                            list.Add(reader.ReadSingle());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    // Old values come first and new ones follow. Example: relative holds {1, 2}
                    // and this occurrence read {3, 4, 5}. oldLength is 2 and merged has length 5.
                    // CopyTo fills indexes 0–1 with 1, 2, and list.CopyTo fills 2–4 with 3, 4, 5.
                    int oldLength = relative == null ? 0 : relative.Length;
                    // A new array is allocated on every occurrence, even when the list is empty,
                    // so obj.relative ends up referring to a different array than before this
                    // case.
                    float[] merged = new float[oldLength + list.Count];
                    if (oldLength != 0)
                        relative.CopyTo(merged, 0);
                    list.CopyTo(merged, oldLength);
                    if (merged == null)
                        break;
                    obj.relative = merged;
                    break;
                case 3:
                    if (obj == null)
                    {
                        obj = new PrizePool();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    float[] increment = obj.increment;
                    System.Collections.Generic.List<float> values = new System.Collections.Generic.List<float>();
                    // Field 3 takes the same two encodings as field 2: unpacked Fixed32 runs or
                    // one packed length-delimited block.
                    if (reader.WireType != ProtoBuf.WireType.String)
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
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
                            values.Add(reader.ReadSingle());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    // The same append rule applies as for relative: previous increment values keep
                    // their positions, and the newly read ones follow.
                    int oldIncrementLength = increment == null ? 0 : increment.Length;
                    float[] mergedIncrement = new float[oldIncrementLength + values.Count];
                    if (oldIncrementLength != 0)
                        increment.CopyTo(mergedIncrement, 0);
                    values.CopyTo(mergedIncrement, oldIncrementLength);
                    if (mergedIncrement == null)
                        break;
                    obj.increment = mergedIncrement;
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new PrizePool();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new PrizePool();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the id as field 1 and each prize set, in list order, as a length-delimited field-2
    /// sub-message produced by Write(PrizeSet).
    /// </summary>
    private static void Write(PrizeGroup obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof (PrizeGroup))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (PrizeGroup), obj.GetType());
        string id = obj.id;
        if (id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        System.Collections.Generic.List<PrizeSet> prizeSets = obj.prize_sets;
        if (prizeSets != null)
        {
            System.Collections.Generic.List<PrizeSet>.Enumerator enumerator = prizeSets.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    PrizeSet current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    ProtoSerializer.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
    }

    /// <summary>
    /// Mirrors Write(PrizeGroup). Field 1 replaces id unless the read string is null, field 2
    /// appends PrizeSet elements built by Read(PrizeSet) to prize_sets, and unknown fields are
    /// skipped.
    /// </summary>
    private static PrizeGroup Read(PrizeGroup obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new PrizeGroup();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string id = reader.ReadString();
                    if (id == null)
                        break;
                    obj.id = id;
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new PrizeGroup();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<PrizeSet> oldPrizeSets = obj.prize_sets;
                    System.Collections.Generic.List<PrizeSet> prizeSets = oldPrizeSets ?? new System.Collections.Generic.List<PrizeSet>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        PrizeSet item = Read((PrizeSet) null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        prizeSets.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // The same rule applies as for the other message lists: the list is stored
                    // only if it was created in this case.
                    System.Collections.Generic.List<PrizeSet> newPrizeSets = oldPrizeSets == prizeSets ? null : prizeSets;
                    if (newPrizeSets == null)
                        break;
                    obj.prize_sets = newPrizeSets;
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new PrizeGroup();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new PrizeGroup();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the id, then the two ints as Variant fields 2 and 3, then each PrizeDefinition as a
    /// field-4 sub-message. Negative ints passed to WriteInt32 become sign-extended varints, which
    /// take ten bytes in protobuf.
    /// </summary>
    private static void Write(PrizeSet obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof (PrizeSet))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (PrizeSet), obj.GetType());
        string id = obj.id;
        if (id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        // Zero is the skipped default for both ints, so a modulus of 0 and an unset modulus look
        // the same in the output.
        int modulus = obj.modulus;
        if (modulus != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(modulus, writer);
        }
        int modulusIncrement = obj.modulus_increment;
        if (modulusIncrement != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(modulusIncrement, writer);
        }
        System.Collections.Generic.List<PrizeDefinition> prizes = obj.prizes;
        if (prizes != null)
        {
            System.Collections.Generic.List<PrizeDefinition>.Enumerator enumerator = prizes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    PrizeDefinition current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    ProtoSerializer.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
    }

    /// <summary>
    /// The ints in fields 2 and 3 are plain assignments. If a field repeats, the last value wins. A
    /// field absent from the data leaves the value obj already had, or the default of a newly
    /// created object.
    /// </summary>
    private static PrizeSet Read(PrizeSet obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new PrizeSet();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string id = reader.ReadString();
                    if (id == null)
                        break;
                    obj.id = id;
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new PrizeSet();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.modulus = reader.ReadInt32();
                    break;
                case 3:
                    if (obj == null)
                    {
                        obj = new PrizeSet();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.modulus_increment = reader.ReadInt32();
                    break;
                case 4:
                    if (obj == null)
                    {
                        obj = new PrizeSet();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<PrizeDefinition> oldPrizes = obj.prizes;
                    // Prizes merge like the other message lists: an existing list grows in place,
                    // and a null one is replaced by a new list after the loop.
                    System.Collections.Generic.List<PrizeDefinition> prizes = oldPrizes ?? new System.Collections.Generic.List<PrizeDefinition>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each PrizeDefinition is read into a new object bounded by its own
                        // sub-item.
                        PrizeDefinition item = Read((PrizeDefinition) null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        prizes.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    System.Collections.Generic.List<PrizeDefinition> newPrizes = oldPrizes == prizes ? null : prizes;
                    if (newPrizes == null)
                        break;
                    obj.prizes = newPrizes;
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new PrizeSet();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new PrizeSet();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes an int as Variant field 1, four floats as Fixed32 fields 2 to 5, and the source
    /// string as field 6. Each value equal to its default (0 or null) is left out, so a round trip
    /// cannot tell an explicit zero from an unset one. Both read back as whatever the object starts
    /// with.
    /// </summary>
    private static void Write(PrizeDefinition obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof (PrizeDefinition))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (PrizeDefinition), obj.GetType());
        int prizetype = obj.prizetype;
        if (prizetype != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(prizetype, writer);
        }
        float value = obj.value;
        // Negative zero compares equal to 0 and is not written, so it reads back as positive
        // zero. NaN compares unequal and is written.
        if (value != 0f)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        // Unlike the elements of the float arrays, these scalars are skipped at zero. When
        // present, each takes a one-byte tag plus 4 bytes.
        float minvalue = obj.minvalue;
        if (minvalue != 0f)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(minvalue, writer);
        }
        float maxvalue = obj.maxvalue;
        if (maxvalue != 0f)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(maxvalue, writer);
        }
        float probability = obj.probability;
        if (probability != 0f)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(probability, writer);
        }
        string source = obj.source;
        // The early return skips only field 6, which is last, so it ends the method just as an if
        // block would.
        if (source == null)
            return;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(source, writer);
    }

    /// <summary>
    /// Every known field is a single value assigned directly, and the last occurrence wins for
    /// repeats. Only the source string keeps its prior value when ReadString yields null.
    /// </summary>
    private static PrizeDefinition Read(PrizeDefinition obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new PrizeDefinition();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.prizetype = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new PrizeDefinition();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // ReadSingle reads the 4-byte value that Write stored under Fixed32,
                    // preserving its bit pattern.
                    obj.value = reader.ReadSingle();
                    break;
                case 3:
                    if (obj == null)
                    {
                        obj = new PrizeDefinition();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.minvalue = reader.ReadSingle();
                    break;
                case 4:
                    if (obj == null)
                    {
                        obj = new PrizeDefinition();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.maxvalue = reader.ReadSingle();
                    break;
                case 5:
                    if (obj == null)
                    {
                        obj = new PrizeDefinition();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.probability = reader.ReadSingle();
                    break;
                case 6:
                    if (obj == null)
                    {
                        obj = new PrizeDefinition();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string source = reader.ReadString();
                    if (source == null)
                        break;
                    obj.source = source;
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new PrizeDefinition();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new PrizeDefinition();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes an int id, title and description strings, an int amount, the tuning floats unpacked
    /// under field 5, two int icon fields, and the costs list unpacked with one Variant field 8 per
    /// element. Zero ints and null strings or collections are left out.
    /// </summary>
    private static void Write(MandateData obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof (MandateData))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (MandateData), obj.GetType());
        int id = obj.id;
        if (id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        string title = obj.title;
        if (title != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(title, writer);
        }
        string description = obj.description;
        if (description != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(description, writer);
        }
        int uiAmount = obj.ui_amount;
        // ui_amount, icon_index and icon_type follow the same rule: each is present only when
        // nonzero.
        if (uiAmount != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(uiAmount, writer);
        }
        float[] tuningData = obj.tuning_data;
        if (tuningData != null)
        {
            // Every element, zeros included, is written with its own Fixed32 header.
            // Read(MandateData) also accepts the packed form.
            foreach (float item in tuningData)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(item, writer);
            }
        }
        int iconIndex = obj.icon_index;
        if (iconIndex != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(iconIndex, writer);
        }
        int iconType = obj.icon_type;
        if (iconType != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(iconType, writer);
        }
        // Costs are written last, so a null list can return early without skipping any other
        // field.
        System.Collections.Generic.List<int> costs = obj.costs;
        if (costs == null)
            return;
        // List order is kept. Each int costs a tag plus a varint of 1 to 5 bytes when
        // non-negative, or 10 bytes when negative.
        foreach (int item in costs)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(item, writer);
        }
    }

    /// <summary>
    /// Scalar fields use last-wins assignment. tuning_data grows by the same array merge as
    /// PrizePool's float fields. costs is appended to in place, like the message lists, and accepts
    /// both the unpacked Variant form and a packed length-delimited block.
    /// </summary>
    private static MandateData Read(MandateData obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new MandateData();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.id = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new MandateData();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string title = reader.ReadString();
                    if (title == null)
                        break;
                    obj.title = title;
                    break;
                case 3:
                    if (obj == null)
                    {
                        obj = new MandateData();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string description = reader.ReadString();
                    if (description == null)
                        break;
                    obj.description = description;
                    break;
                case 4:
                    if (obj == null)
                    {
                        obj = new MandateData();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.ui_amount = reader.ReadInt32();
                    break;
                case 5:
                    if (obj == null)
                    {
                        obj = new MandateData();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Merge example: tuning_data {0.5} plus an occurrence holding three floats
                    // gives a new array of length 4, with 0.5 at index 0.
                    float[] tuningData = obj.tuning_data;
                    System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadSingle());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
                            list.Add(reader.ReadSingle());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    int oldLength = tuningData == null ? 0 : tuningData.Length;
                    float[] merged = new float[oldLength + list.Count];
                    if (oldLength != 0)
                        tuningData.CopyTo(merged, 0);
                    list.CopyTo(merged, oldLength);
                    if (merged == null)
                        break;
                    obj.tuning_data = merged;
                    break;
                case 6:
                    if (obj == null)
                    {
                        obj = new MandateData();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.icon_index = reader.ReadInt32();
                    break;
                case 7:
                    if (obj == null)
                    {
                        obj = new MandateData();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.icon_type = reader.ReadInt32();
                    break;
                case 8:
                    if (obj == null)
                    {
                        obj = new MandateData();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<int> oldCosts = obj.costs;
                    System.Collections.Generic.List<int> costs = oldCosts ?? new System.Collections.Generic.List<int>();
                    // Unpacked ints arrive as Variant with one header each, matching Write. A
                    // String wire type marks a packed block of varints.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            costs.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // In the packed form HasSubValue is asked with Variant, so each value is a
                        // varint whose length is found while reading. This differs from the fixed
                        // 4 bytes of the float blocks.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            costs.Add(reader.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    // costs is the existing list whenever one was present, so values were appended
                    // in place and only a newly created list needs storing. Example: obj.costs
                    // {10} plus packed {20, 30} leaves the same list holding {10, 20, 30}.
                    System.Collections.Generic.List<int> newCosts = oldCosts == costs ? null : costs;
                    if (newCosts == null)
                        break;
                    obj.costs = newCosts;
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new MandateData();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new MandateData();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the id as field 1 and each MandateData, in list order, as a length-delimited field-2
    /// sub-message produced by Write(MandateData).
    /// </summary>
    private static void Write(MandateCollection obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof (MandateCollection))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (MandateCollection), obj.GetType());
        string id = obj.id;
        if (id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        System.Collections.Generic.List<MandateData> mandates = obj.mandates;
        if (mandates != null)
        {
            System.Collections.Generic.List<MandateData>.Enumerator enumerator = mandates.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    MandateData current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    ProtoSerializer.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
    }

    /// <summary>
    /// Mirrors Write(MandateCollection). Field 1 replaces id unless the read string is null, field
    /// 2 appends mandates read by Read(MandateData) into new objects, and unknown fields are
    /// skipped.
    /// </summary>
    private static MandateCollection Read(MandateCollection obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new MandateCollection();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string id = reader.ReadString();
                    if (id == null)
                        break;
                    obj.id = id;
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new MandateCollection();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<MandateData> oldMandates = obj.mandates;
                    System.Collections.Generic.List<MandateData> mandates = oldMandates ?? new System.Collections.Generic.List<MandateData>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        MandateData item = Read((MandateData) null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        mandates.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // The same rule applies as for the other message lists: only a list created in
                    // this case is assigned to obj.
                    System.Collections.Generic.List<MandateData> newMandates = oldMandates == mandates ? null : mandates;
                    if (newMandates == null)
                        break;
                    obj.mandates = newMandates;
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new MandateCollection();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new MandateCollection();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the top-level mandate container. Each MandateCollection becomes a length-delimited
    /// field-1 sub-message whose body comes from Write(MandateCollection), which in turn nests each
    /// MandateData. A null list writes nothing.
    /// </summary>
    private static void Write(AllMandatesData obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof (AllMandatesData))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (AllMandatesData), obj.GetType());
        System.Collections.Generic.List<MandateCollection> mandateCollections = obj.mandate_collections;
        if (mandateCollections == null)
            return;
        foreach (MandateCollection mandateCollection in mandateCollections)
        {
            // Sub-item framing takes the same four steps as in the other list writers: header,
            // StartSubItem, body, EndSubItem. The foreach uses the same List<T> enumerator, so
            // changing the list mid-write throws here too.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(mandateCollection, writer);
            Write(mandateCollection, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
}
