/*
 * Encodes and decodes course definitions, cached photo records and island visitor data in the
 * protocol buffer wire format, through static Write and Read overloads on a protobuf-net
 * TypeModel. Each Write emits a type's non-default members in ascending field-number order and
 * wraps each nested message in StartSubItem and EndSubItem so it gets a length prefix. Each Read
 * loops over field headers until ReadFieldHeader returns 0, creates and registers the instance on
 * first need, appends repeated entries to existing collections and skips unknown fields. The
 * overloads call one another down the object tree: AllCourseDefinitions to CourseDefinition to
 * CourseDifficulty to CourseObjectBlock to CourseObjectItem, CachedPhotoDataSet to
 * CachedPhotoData, and IslandVisitorDataContainer to IslandVisitorData and its dialogue and avatar
 * members. A Write and its Read must agree on every field number and wire type.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Decodes one CourseObjectBlock from the current reader position to the end of its enclosing
    /// sub-item, where ReadFieldHeader returns 0. When value is null a block is created on the
    /// first header, so even an empty message yields a non-null instance. Field 1 holds repeated
    /// CourseObjectItem messages, field 2 holds Probability, and any other field is discarded.
    /// </summary>
    private static CourseObjectBlock Read(CourseObjectBlock value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // NoteObject registers the new instance with the reader right after construction,
                // before any of its members are filled.
                if (value == null)
                {
                    value = new CourseObjectBlock();
                    ProtoReader.NoteObject(value, reader);
                }
                // Existing entries are kept and new items are appended. A second run of field 1
                // later in the stream lands in the same list: headers 1,1,2,1 give three items.
                List<CourseObjectItem> items = value.ObjectItems;
                List<CourseObjectItem> original = items;
                if (items == null)
                {
                    items = new List<CourseObjectItem>();
                }
                // The field number is captured so that TryReadFieldHeader below consumes the next
                // header only when it repeats this field. Any other header is left for the outer
                // loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    // Each item is length-delimited. StartSubItem limits the reader to that item
                    // so the nested Read stops at its end, and EndSubItem must follow to restore
                    // the outer limit.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // A null seed makes the nested Read construct a fresh item for every entry,
                    // rather than merge into a previous one.
                    CourseObjectItem item = Read((CourseObjectItem) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                // Only a list created here needs to be assigned back. When the property already
                // held a list, that list was filled in place.
                if (!ReferenceEquals(original, items))
                {
                    value.ObjectItems = items;
                }
                continue;
            }
            if (field == 2)
            {
                if (value == null)
                {
                    value = new CourseObjectBlock();
                    ProtoReader.NoteObject(value, reader);
                }
                // A later field 2 overwrites an earlier one, so the last Probability in the stream
                // wins.
                value.Probability = reader.ReadSingle();
                continue;
            }
            // An unknown field number still causes the instance to be created. SkipField then
            // discards the payload whatever its wire type, so that data is not kept on the object.
            if (value == null)
            {
                value = new CourseObjectBlock();
                ProtoReader.NoteObject(value, reader);
            }
            reader.SkipField();
        }
        // Reached when the message has no fields at all, for example a zero-length sub-item. The
        // caller still gets a registered default block.
        if (value == null)
        {
            value = new CourseObjectBlock();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Emits a CourseDifficulty as field 1 for Difficulty, field 2 for each ObjectBlocks entry and
    /// field 3 for each FloatData pair. value must be non-null because GetType is called on it. An
    /// instance of a derived type is rejected through ThrowUnexpectedSubtype rather than written
    /// with this layout.
    /// </summary>
    private static void Write(CourseDifficulty value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(CourseDifficulty))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CourseDifficulty), value.GetType());
        }
        int difficulty = value.Difficulty;
        // Zero is the default and is left out. The reader then never sets Difficulty, so it keeps
        // whatever the constructor gave it.
        if (difficulty != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(difficulty, writer);
        }
        SubItemToken token;
        List<CourseObjectBlock> blocks = value.ObjectBlocks;
        // A null list writes nothing, and so does an empty one. Both read back as "no field 2",
        // which leaves ObjectBlocks as the constructor set it.
        if (blocks != null)
        {
            foreach (CourseObjectBlock block in blocks)
            {
                // Repeated messages are written unpacked: one header of wire type String per
                // block, each followed by a length-prefixed body framed by StartSubItem and
                // EndSubItem.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(block, writer);
                Write(block, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Each dictionary entry becomes its own field 3 sub-message, written by the KeyValuePair
        // overload. The dictionary's enumeration order sets the order on the wire.
        Dictionary<string, float> floatData = value.FloatData;
        if (floatData != null)
        {
            foreach (KeyValuePair<string, float> pair in floatData)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                // The pair is a struct, so null is passed to StartSubItem in place of an object
                // instance.
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Mirrors the writer above: fields 1 to 3 fill Difficulty, ObjectBlocks and FloatData. The
    /// instance is created on the first header, or at the end if there was none.
    /// </summary>
    private static CourseDifficulty Read(CourseDifficulty value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new CourseDifficulty();
                    ProtoReader.NoteObject(value, reader);
                }
                value.Difficulty = reader.ReadInt32();
                continue;
            }
            // Declared once here and shared by the field 2 and field 3 branches, each of which
            // assigns both before using them.
            int fieldNumber;
            SubItemToken token;
            if (field == 2)
            {
                if (value == null)
                {
                    value = new CourseDifficulty();
                    ProtoReader.NoteObject(value, reader);
                }
                // Follows the same merge rule as the items of a block: an existing list is kept,
                // blocks are appended, and the list is assigned back only when it was created
                // here.
                List<CourseObjectBlock> blocks = value.ObjectBlocks;
                List<CourseObjectBlock> original = blocks;
                if (blocks == null)
                {
                    blocks = new List<CourseObjectBlock>();
                }
                fieldNumber = reader.FieldNumber;
                do
                {
                    token = ProtoReader.StartSubItem(reader);
                    CourseObjectBlock block = Read((CourseObjectBlock) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    blocks.Add(block);
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (!ReferenceEquals(original, blocks))
                {
                    value.ObjectBlocks = blocks;
                }
                continue;
            }
            if (field == 3)
            {
                if (value == null)
                {
                    value = new CourseDifficulty();
                    ProtoReader.NoteObject(value, reader);
                }
                // Entries are merged into an existing dictionary when there is one; otherwise a
                // new dictionary is built and set at the end.
                Dictionary<string, float> floatData = value.FloatData;
                Dictionary<string, float> original = floatData;
                if (floatData == null)
                {
                    floatData = new Dictionary<string, float>();
                }
                fieldNumber = reader.FieldNumber;
                do
                {
                    token = ProtoReader.StartSubItem(reader);
                    // The default pair only seeds the pair reader. The pair it returns is what
                    // gets stored.
                    KeyValuePair<string, float> pair = Read(default(KeyValuePair<string, float>), reader);
                    // After the sub-item is closed, the pair is added through ICollection, which
                    // on a Dictionary throws on a key that is already present. So the same key
                    // twice in the stream, or a key already in a reused dictionary, fails rather
                    // than overwriting.
                    ProtoReader.EndSubItem(token, reader);
                    ((ICollection<KeyValuePair<string, float>>) floatData).Add(pair);
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (!ReferenceEquals(original, floatData))
                {
                    value.FloatData = floatData;
                }
                continue;
            }
            if (value == null)
            {
                value = new CourseDifficulty();
                ProtoReader.NoteObject(value, reader);
            }
            reader.SkipField();
        }
        if (value == null)
        {
            value = new CourseDifficulty();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes Difficulties as repeated field 1 and CourseType as field 2, skipping a null list and
    /// a zero type. Each difficulty goes through the CourseDifficulty writer inside its own
    /// length-prefixed sub-item.
    /// </summary>
    private static void Write(CourseDefinition value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(CourseDefinition))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CourseDefinition), value.GetType());
        }
        List<CourseDifficulty> difficulties = value.Difficulties;
        if (difficulties != null)
        {
            foreach (CourseDifficulty difficulty in difficulties)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(difficulty, writer);
                Write(difficulty, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // A CourseType of 0 is omitted, so on read it stays at the constructor's value.
        int courseType = value.CourseType;
        if (courseType != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(courseType, writer);
        }
    }

    /// <summary>
    /// Reads field 1 (repeated CourseDifficulty) and field 2 (CourseType) until the sub-item ends.
    /// Other fields are skipped, and the instance is created on demand, so an empty message still
    /// yields one.
    /// </summary>
    private static CourseDefinition Read(CourseDefinition value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new CourseDefinition();
                    ProtoReader.NoteObject(value, reader);
                }
                List<CourseDifficulty> difficulties = value.Difficulties;
                List<CourseDifficulty> original = difficulties;
                if (difficulties == null)
                {
                    difficulties = new List<CourseDifficulty>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each difficulty gets a new object, which the null-seeded Read constructs and
                    // registers.
                    CourseDifficulty difficulty = Read((CourseDifficulty) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    difficulties.Add(difficulty);
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (!ReferenceEquals(original, difficulties))
                {
                    value.Difficulties = difficulties;
                }
                continue;
            }
            if (field == 2)
            {
                if (value == null)
                {
                    value = new CourseDefinition();
                    ProtoReader.NoteObject(value, reader);
                }
                // The last field 2 in the stream wins if it appears more than once.
                value.CourseType = reader.ReadInt32();
                continue;
            }
            if (value == null)
            {
                value = new CourseDefinition();
                ProtoReader.NoteObject(value, reader);
            }
            reader.SkipField();
        }
        if (value == null)
        {
            value = new CourseDefinition();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Top of the course tree: each CourseDefinition becomes a repeated field 1 sub-message, which
    /// in turn nests difficulties, blocks and items. Nothing is written for a null or empty list.
    /// </summary>
    private static void Write(AllCourseDefinitions value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(AllCourseDefinitions))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AllCourseDefinitions), value.GetType());
        }
        List<CourseDefinition> definitions = value.CourseDefinitions;
        if (definitions != null)
        {
            foreach (CourseDefinition definition in definitions)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(definition, writer);
                Write(definition, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Collects repeated field 1 into CourseDefinitions and skips all other fields. A message
    /// without field 1 returns an instance whose list is whatever the constructor left.
    /// </summary>
    private static AllCourseDefinitions Read(AllCourseDefinitions value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new AllCourseDefinitions();
                    ProtoReader.NoteObject(value, reader);
                }
                List<CourseDefinition> definitions = value.CourseDefinitions;
                List<CourseDefinition> original = definitions;
                if (definitions == null)
                {
                    definitions = new List<CourseDefinition>();
                }
                // The do/while consumes a run of consecutive field 1 headers in one pass. With
                // three definitions back to back, all three are read here, and the outer while
                // then sees the next different header or 0.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    CourseDefinition definition = Read((CourseDefinition) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    definitions.Add(definition);
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (!ReferenceEquals(original, definitions))
                {
                    value.CourseDefinitions = definitions;
                }
                continue;
            }
            if (value == null)
            {
                value = new AllCourseDefinitions();
                ProtoReader.NoteObject(value, reader);
            }
            reader.SkipField();
        }
        if (value == null)
        {
            value = new AllCourseDefinitions();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes id as a 64-bit varint in field 1 and ActiveStatus as an int32 in field 2. Both are
    /// omitted at their defaults, id 0 and Status.Idle.
    /// </summary>
    private static void Write(CachedPhotoData value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(CachedPhotoData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CachedPhotoData), value.GetType());
        }
        long id = value.id;
        if (id != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(id, writer);
        }
        CachedPhotoData.Status status = value.ActiveStatus;
        // Idle counts as the default and is left out, so the reader keeps the constructor's status
        // for it.
        if (status != CachedPhotoData.Status.Idle)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            int statusValue = (int) status;
            // Only numeric values from 0 through NeedsDownload are written. Anything outside that
            // range, such as a negative value cast to Status, goes to ThrowEnumException instead.
            if (statusValue >= 0 && statusValue <= (int)CachedPhotoData.Status.NeedsDownload)
            {
                ProtoWriter.WriteInt32(statusValue, writer);
            }
            else
            {
                ProtoWriter.ThrowEnumException(writer, status);
            }
        }
    }

    /// <summary>
    /// Reads id and ActiveStatus. The status must lie in the same 0 to NeedsDownload range that the
    /// writer enforces; a value outside it, for example -1, goes to ThrowEnumException.
    /// </summary>
    private static CachedPhotoData Read(CachedPhotoData value, ProtoReader reader)
    {
        CachedPhotoData.Status status = default(CachedPhotoData.Status);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new CachedPhotoData();
                    ProtoReader.NoteObject(value, reader);
                }
                // ReadInt64 matches the WriteInt64 varint; a repeated field 1 overwrites the
                // earlier id.
                value.id = reader.ReadInt64();
                continue;
            }
            if (field == 2)
            {
                if (value == null)
                {
                    value = new CachedPhotoData();
                    ProtoReader.NoteObject(value, reader);
                }
                int statusValue = reader.ReadInt32();
                if (statusValue >= 0 && statusValue <= (int)CachedPhotoData.Status.NeedsDownload)
                {
                    status = (CachedPhotoData.Status) statusValue;
                }
                else
                {
                    reader.ThrowEnumException(typeof(CachedPhotoData.Status), statusValue);
                }
                value.ActiveStatus = status;
                continue;
            }
            if (value == null)
            {
                value = new CachedPhotoData();
                ProtoReader.NoteObject(value, reader);
            }
            reader.SkipField();
        }
        if (value == null)
        {
            value = new CachedPhotoData();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Wraps each PhotoCacheData entry as repeated field 1, using the CachedPhotoData writer for
    /// each element.
    /// </summary>
    private static void Write(CachedPhotoDataSet value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(CachedPhotoDataSet))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CachedPhotoDataSet), value.GetType());
        }
        List<CachedPhotoData> photos = value.PhotoCacheData;
        if (photos != null)
        {
            foreach (CachedPhotoData photo in photos)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(photo, writer);
                Write(photo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Appends each field 1 sub-message to PhotoCacheData, creating the list only when the property
    /// is null, and skips every other field.
    /// </summary>
    private static CachedPhotoDataSet Read(CachedPhotoDataSet value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new CachedPhotoDataSet();
                    ProtoReader.NoteObject(value, reader);
                }
                List<CachedPhotoData> photos = value.PhotoCacheData;
                List<CachedPhotoData> original = photos;
                if (photos == null)
                {
                    photos = new List<CachedPhotoData>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // A fresh CachedPhotoData is made per entry. An entry with neither of its
                    // fields present still comes back as a default object, not a null.
                    CachedPhotoData photo = Read((CachedPhotoData) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    photos.Add(photo);
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (!ReferenceEquals(original, photos))
                {
                    value.PhotoCacheData = photos;
                }
                continue;
            }
            if (value == null)
            {
                value = new CachedPhotoDataSet();
                ProtoReader.NoteObject(value, reader);
            }
            reader.SkipField();
        }
        if (value == null)
        {
            value = new CachedPhotoDataSet();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes fields 1 to 11 in order: int scalars are skipped at 0, name at null, the lists at
    /// null and AvatarDefinition at null. Nested DialogueSet, DialogueCondition and
    /// CharacterDefinition values are framed as sub-items and written by their own overloads.
    /// </summary>
    private static void Write(IslandVisitorData value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(IslandVisitorData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(IslandVisitorData), value.GetType());
        }
        int id = value.id;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }
        string name = value.name;
        // Only null is skipped. An empty string is still written as field 2 with length 0.
        if (name != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        int visitorType = value.VisitorType;
        if (visitorType != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(visitorType, writer);
        }
        // One token variable is reused for each sub-item below. Each StartSubItem is closed by its
        // EndSubItem before the next one begins.
        SubItemToken token;
        List<DialogueSet> dialogueSets = value.DialogueSets;
        if (dialogueSets != null)
        {
            foreach (DialogueSet dialogueSet in dialogueSets)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                token = ProtoWriter.StartSubItem(dialogueSet, writer);
                Write(dialogueSet, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<DialogueCondition> dialogueConditions = value.DialogueConditions;
        if (dialogueConditions != null)
        {
            foreach (DialogueCondition condition in dialogueConditions)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                token = ProtoWriter.StartSubItem(condition, writer);
                Write(condition, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        CharacterDefinition avatar = value.AvatarDefinition;
        // This is a single nested message, not a repeated one, so at most one field 6 is written.
        if (avatar != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            token = ProtoWriter.StartSubItem(avatar, writer);
            Write(avatar, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int mapPosition = value.MapPosition;
        if (mapPosition != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(mapPosition, writer);
        }
        // Skills is written unpacked, one header and varint per entry, so three skills cost three
        // headers. Unlike the scalar fields, an entry of 0 is still written. The reader accepts
        // both this form and the packed form.
        List<int> skills = value.Skills;
        if (skills != null)
        {
            foreach (int skill in skills)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(skill, writer);
            }
        }
        int hireCost = value.HireCost;
        if (hireCost != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hireCost, writer);
        }
        int hireCurrency = value.HireCurrency;
        if (hireCurrency != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hireCurrency, writer);
        }
        int requiredLevel = value.RequiredLevel;
        if (requiredLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(requiredLevel, writer);
        }
    }

    /// <summary>
    /// Decodes fields 1 to 11 into the matching members, with the same lazy creation and skipping
    /// as the other readers. Field 6 hands any existing avatar to its reader, and field 8 accepts
    /// skills either packed or unpacked.
    /// </summary>
    private static IslandVisitorData Read(IslandVisitorData value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new IslandVisitorData();
                    ProtoReader.NoteObject(value, reader);
                }
                value.id = reader.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (value == null)
                {
                    value = new IslandVisitorData();
                    ProtoReader.NoteObject(value, reader);
                }
                // The name is assigned only when the reader returns non-null. A missing field 2
                // leaves the constructor's name.
                string name = reader.ReadString();
                if (name != null)
                {
                    value.name = name;
                }
                continue;
            }
            if (field == 3)
            {
                if (value == null)
                {
                    value = new IslandVisitorData();
                    ProtoReader.NoteObject(value, reader);
                }
                value.VisitorType = reader.ReadInt32();
                continue;
            }
            // Shared by the list branches for fields 4, 5 and 8 and by the sub-item branch for
            // field 6.
            int fieldNumber;
            SubItemToken token;
            if (field == 4)
            {
                if (value == null)
                {
                    value = new IslandVisitorData();
                    ProtoReader.NoteObject(value, reader);
                }
                List<DialogueSet> dialogueSets = value.DialogueSets;
                List<DialogueSet> original = dialogueSets;
                if (dialogueSets == null)
                {
                    dialogueSets = new List<DialogueSet>();
                }
                fieldNumber = reader.FieldNumber;
                do
                {
                    token = ProtoReader.StartSubItem(reader);
                    DialogueSet dialogueSet = Read((DialogueSet) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    dialogueSets.Add(dialogueSet);
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (!ReferenceEquals(original, dialogueSets))
                {
                    value.DialogueSets = dialogueSets;
                }
                continue;
            }
            if (field == 5)
            {
                if (value == null)
                {
                    value = new IslandVisitorData();
                    ProtoReader.NoteObject(value, reader);
                }
                List<DialogueCondition> conditions = value.DialogueConditions;
                List<DialogueCondition> original = conditions;
                if (conditions == null)
                {
                    conditions = new List<DialogueCondition>();
                }
                fieldNumber = reader.FieldNumber;
                do
                {
                    token = ProtoReader.StartSubItem(reader);
                    DialogueCondition condition = Read((DialogueCondition) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    conditions.Add(condition);
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (!ReferenceEquals(original, conditions))
                {
                    value.DialogueConditions = conditions;
                }
                continue;
            }
            if (field == 6)
            {
                if (value == null)
                {
                    value = new IslandVisitorData();
                    ProtoReader.NoteObject(value, reader);
                }
                // Unlike the list branches, this passes the current AvatarDefinition to Read
                // rather than null, so an existing avatar can be filled in place. The result is
                // assigned back only when it is non-null.
                token = ProtoReader.StartSubItem(reader);
                CharacterDefinition avatar = Read(value.AvatarDefinition, reader);
                ProtoReader.EndSubItem(token, reader);
                if (avatar != null)
                {
                    value.AvatarDefinition = avatar;
                }
                continue;
            }
            if (field == 7)
            {
                if (value == null)
                {
                    value = new IslandVisitorData();
                    ProtoReader.NoteObject(value, reader);
                }
                value.MapPosition = reader.ReadInt32();
                continue;
            }
            if (field == 8)
            {
                if (value == null)
                {
                    value = new IslandVisitorData();
                    ProtoReader.NoteObject(value, reader);
                }
                List<int> skills = value.Skills;
                List<int> original = skills;
                if (skills == null)
                {
                    skills = new List<int>();
                }
                // Wire type String here means a packed block: one length prefix followed by
                // back-to-back varints. Any other wire type means one varint per header, read in a
                // run like the message lists.
                if (reader.WireType != WireType.String)
                {
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        skills.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // HasSubValue stays true until the packed block's length is used up. For
                    // example, a 4-byte block holding 1, 2 and 300 adds three entries, because 300
                    // takes two bytes as a varint.
                    SubItemToken packedToken = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        skills.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(packedToken, reader);
                }
                // As with the other lists, only a list created in this branch is assigned back to
                // Skills.
                if (!ReferenceEquals(original, skills))
                {
                    value.Skills = skills;
                }
                continue;
            }
            if (field == 9)
            {
                if (value == null)
                {
                    value = new IslandVisitorData();
                    ProtoReader.NoteObject(value, reader);
                }
                // Fields 9 to 11 are plain int32 varints. A later occurrence of any of them
                // overwrites the earlier value.
                value.HireCost = reader.ReadInt32();
                continue;
            }
            if (field == 10)
            {
                if (value == null)
                {
                    value = new IslandVisitorData();
                    ProtoReader.NoteObject(value, reader);
                }
                value.HireCurrency = reader.ReadInt32();
                continue;
            }
            if (field == 11)
            {
                if (value == null)
                {
                    value = new IslandVisitorData();
                    ProtoReader.NoteObject(value, reader);
                }
                value.RequiredLevel = reader.ReadInt32();
                continue;
            }
            if (value == null)
            {
                value = new IslandVisitorData();
                ProtoReader.NoteObject(value, reader);
            }
            reader.SkipField();
        }
        if (value == null)
        {
            value = new IslandVisitorData();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes each IslandVisitors entry as repeated field 1 through the IslandVisitorData writer.
    /// Nothing is written for a null list.
    /// </summary>
    private static void Write(IslandVisitorDataContainer value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(IslandVisitorDataContainer))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(IslandVisitorDataContainer), value.GetType());
        }
        List<IslandVisitorData> visitors = value.IslandVisitors;
        if (visitors != null)
        {
            foreach (IslandVisitorData visitor in visitors)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(visitor, writer);
                Write(visitor, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Reads repeated field 1 into IslandVisitors, appending to an existing list, and skips any
    /// other field. Even an empty message returns a new, registered container.
    /// </summary>
    private static IslandVisitorDataContainer Read(IslandVisitorDataContainer value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new IslandVisitorDataContainer();
                    ProtoReader.NoteObject(value, reader);
                }
                List<IslandVisitorData> visitors = value.IslandVisitors;
                List<IslandVisitorData> original = visitors;
                if (visitors == null)
                {
                    visitors = new List<IslandVisitorData>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The null seed gives each visitor its own new instance, built by the
                    // IslandVisitorData reader above.
                    IslandVisitorData visitor = Read((IslandVisitorData) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    visitors.Add(visitor);
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (!ReferenceEquals(original, visitors))
                {
                    value.IslandVisitors = visitors;
                }
                continue;
            }
            if (value == null)
            {
                value = new IslandVisitorDataContainer();
                ProtoReader.NoteObject(value, reader);
            }
            reader.SkipField();
        }
        if (value == null)
        {
            value = new IslandVisitorDataContainer();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
