/*
 * Converts several message types to and from the protobuf wire format using protobuf-net's
 * ProtoReader and ProtoWriter: a handshake map, island asset records and their list, and unlocked
 * crafting recipes grouped by category. Each Write overload emits fields in ascending field-number
 * order and skips zero integers and null references. Each Read overload loops over field headers
 * until the reader reports none left. It creates its target only when first needed, registers it
 * with NoteObject, and merges repeated fields into any collection already present. Container
 * messages wrap each element in StartSubItem/EndSubItem tokens and call the element type's own
 * Read or Write overload, so the nested overloads must stay in step with each other.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    private static ServerHandShakeData Read(ServerHandShakeData value, ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns 0 once the current message or sub-message is exhausted, which
        // ends the loop; any positive value is the field number of the next field.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // The instance is created lazily on the first field of any kind, and NoteObject
                // records it with the reader before its contents are filled in.
                if (value == null)
                {
                    value = new ServerHandShakeData();
                    ProtoReader.NoteObject(value, source);
                }

                // An existing dictionary is reused, so entries from separate occurrences of field
                // 1 accumulate in the same map instead of replacing it.
                Dictionary<string, string> handshakeItems = value.handshake_items;
                Dictionary<string, string> original = handshakeItems;
                if (handshakeItems == null)
                {
                    handshakeItems = new Dictionary<string, string>();
                }

                // The current field number is captured so that TryReadFieldHeader below consumes
                // only immediately following headers with the same number; any other field falls
                // back to the outer loop.
                int fieldNumber = source.FieldNumber;
                do
                {
                    KeyValuePair<string, string> entry = default(KeyValuePair<string, string>);
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Each map entry is its own length-delimited sub-message, decoded by the
                    // KeyValuePair overload from a default pair between the start and end tokens.
                    KeyValuePair<string, string> keyValuePair = Read(entry, source);
                    // The entry is then added through ICollection.Add, which on a Dictionary
                    // throws if the key is already present, so a repeated key in the stream fails
                    // instead of overwriting the earlier value.
                    ProtoReader.EndSubItem(token, source);
                    ((ICollection<KeyValuePair<string, string>>)handshakeItems).Add(keyValuePair);
                }
                while (source.TryReadFieldHeader(fieldNumber));

                // The dictionary is assigned back only when a new one was created; a reused
                // dictionary was already updated in place.
                if (original != handshakeItems)
                {
                    value.handshake_items = handshakeItems;
                }

                continue;
            }

            // An unknown field still forces the instance into existence, so a message made only of
            // unrecognised fields yields a non-null, empty object.
            if (value == null)
            {
                value = new ServerHandShakeData();
                ProtoReader.NoteObject(value, source);
            }

            // SkipField discards the unread field according to its wire type, which keeps the
            // reader aligned on the next header.
            source.SkipField();
        }

        // An empty message never enters the loop body, so this guarantees the caller still gets a
        // fresh registered instance instead of null.
        if (value == null)
        {
            value = new ServerHandShakeData();
            ProtoReader.NoteObject(value, source);
        }

        return value;
    }

    /// <summary>
    /// Field numbers 1 through 19 here must match those in the IslandAssetData reader below.
    /// </summary>
    private static void Write(IslandAssetData value, ProtoWriter dest)
    {
        // Only the exact type is accepted, because this writer knows only the base type's fields;
        // a subclass would lose its extra data, so it raises an error instead.
        if (value.GetType() != typeof(IslandAssetData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(IslandAssetData), value.GetType());
        }

        int id = value.id;
        // Zero integers are omitted entirely. A reader that starts from a new instance then keeps
        // the field's default, so zero round-trips without taking any bytes.
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // WriteInt32 under a Variant header encodes negative numbers as full-width varints, so
            // negative values cost noticeably more bytes than small positive ones.
            ProtoWriter.WriteInt32(id, dest);
        }

        int type = value.type;
        if (type != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(type, dest);
        }

        string asset = value.asset;
        // Only null is tested, so an empty string is still written as field 3 with zero length.
        if (asset != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(asset, dest);
        }

        string mapasset = value.mapasset;
        if (mapasset != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(mapasset, dest);
        }

        int world = value.world;
        if (world != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(world, dest);
        }

        string title = value.title;
        if (title != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(title, dest);
        }

        int group = value.group;
        if (group != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(group, dest);
        }

        // Repeated integers are written unpacked, with one header per element. For example, tags
        // {4, 7} produce header 8, value 4, header 8, value 7. An empty array writes nothing,
        // which is indistinguishable from null on reading.
        int[] tags = value.tags;
        if (tags != null)
        {
            foreach (int tag in tags)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tag, dest);
            }
        }

        int currency = value.currency;
        if (currency != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(currency, dest);
        }

        int cost = value.cost;
        if (cost != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(cost, dest);
        }

        int level = value.level;
        if (level != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteInt32(level, dest);
        }

        // Written unpacked under field 12, in the same way as tags.
        int[] beds = value.beds;
        if (beds != null)
        {
            foreach (int bed in beds)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
                ProtoWriter.WriteInt32(bed, dest);
            }
        }

        // Written unpacked under field 13, in the same way as tags.
        int[] construction = value.construction;
        if (construction != null)
        {
            foreach (int constructionItem in construction)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
                ProtoWriter.WriteInt32(constructionItem, dest);
            }
        }

        int construction_time = value.construction_time;
        if (construction_time != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
            ProtoWriter.WriteInt32(construction_time, dest);
        }

        // Written unpacked under field 15, in the same way as tags.
        int[] data_array = value.data_array;
        if (data_array != null)
        {
            foreach (int data in data_array)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
                ProtoWriter.WriteInt32(data, dest);
            }
        }

        // Written unpacked under field 16, in the same way as tags.
        int[] source = value.source;
        if (source != null)
        {
            foreach (int sourceItem in source)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
                ProtoWriter.WriteInt32(sourceItem, dest);
            }
        }

        int reputation = value.reputation;
        if (reputation != 0)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
            ProtoWriter.WriteInt32(reputation, dest);
        }

        int hex_version = value.hex_version;
        if (hex_version != 0)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
            ProtoWriter.WriteInt32(hex_version, dest);
        }

        // Written unpacked under field 19, in the same way as tags.
        int[] power_tags = value.power_tags;
        if (power_tags != null)
        {
            foreach (int powerTag in power_tags)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
                ProtoWriter.WriteInt32(powerTag, dest);
            }
        }
    }

    private static IslandAssetData Read(IslandAssetData value, ProtoReader source)
    {
        int field;
        // Fields may arrive in any order and may repeat; scalar fields take the last value read,
        // and array fields keep growing.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            // Every recognised branch first makes sure the instance exists, so the field's value
            // always has somewhere to go, whichever field comes first.
            if (field == 1)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                // A second occurrence of field 1 simply overwrites the first, which follows the
                // protobuf rule that the last value wins.
                value.id = source.ReadInt32();
                continue;
            }

            if (field == 2)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                value.type = source.ReadInt32();
                continue;
            }

            if (field == 3)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                string asset = source.ReadString();
                // The string is assigned only when non-null, so an existing value is kept in that
                // case.
                if (asset != null)
                {
                    value.asset = asset;
                }

                continue;
            }

            if (field == 4)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                string mapasset = source.ReadString();
                if (mapasset != null)
                {
                    value.mapasset = mapasset;
                }

                continue;
            }

            if (field == 5)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                value.world = source.ReadInt32();
                continue;
            }

            if (field == 6)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                string title = source.ReadString();
                if (title != null)
                {
                    value.title = title;
                }

                continue;
            }

            if (field == 7)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                value.group = source.ReadInt32();
                continue;
            }

            if (field == 8)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                // The current array is kept so that new elements can be appended after it instead
                // of replacing it.
                int[] existing = value.tags;
                List<int> items = new List<int>();
                // Repeated integers are accepted in both encodings. A Variant wire type means
                // unpacked, one value per header; a String wire type means a packed
                // length-delimited block of varints.
                if (source.WireType != WireType.String)
                {
                    // Consecutive unpacked headers for the same field are drained in one pass, so
                    // one merge handles the whole run.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        items.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // Packed form: HasSubValue stays true until the block's length is used up, and
                    // EndSubItem then checks that the reader finished exactly at the block's end.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    while (ProtoReader.HasSubValue(WireType.Variant, source))
                    {
                        items.Add(source.ReadInt32());
                    }

                    ProtoReader.EndSubItem(token, source);
                }

                // The arrays are merged into a newly allocated array. For example, existing tags
                // {1, 2} with new items {3} give offset 2 and length 3; {1, 2} is copied to index
                // 0 and {3} to index 2, giving {1, 2, 3}.
                int offset = (existing != null) ? existing.Length : 0;
                int[] merged = new int[offset + items.Count];
                // With no existing array, offset is 0 and only the new items are copied.
                if (offset != 0)
                {
                    existing.CopyTo(merged, 0);
                }

                items.CopyTo(merged, offset);
                value.tags = merged;
                continue;
            }

            if (field == 9)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                value.currency = source.ReadInt32();
                continue;
            }

            if (field == 10)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                value.cost = source.ReadInt32();
                continue;
            }

            if (field == 11)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                value.level = source.ReadInt32();
                continue;
            }

            if (field == 12)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                // Same read-and-append logic as tags: either encoding is accepted, and the result
                // is appended to any beds already present.
                int[] existing = value.beds;
                List<int> items = new List<int>();
                if (source.WireType != WireType.String)
                {
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        items.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    while (ProtoReader.HasSubValue(WireType.Variant, source))
                    {
                        items.Add(source.ReadInt32());
                    }

                    ProtoReader.EndSubItem(token, source);
                }

                int offset = (existing != null) ? existing.Length : 0;
                int[] merged = new int[offset + items.Count];
                if (offset != 0)
                {
                    existing.CopyTo(merged, 0);
                }

                items.CopyTo(merged, offset);
                value.beds = merged;
                continue;
            }

            if (field == 13)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                // Same read-and-append logic as tags, applied to construction.
                int[] existing = value.construction;
                List<int> items = new List<int>();
                if (source.WireType != WireType.String)
                {
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        items.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    while (ProtoReader.HasSubValue(WireType.Variant, source))
                    {
                        items.Add(source.ReadInt32());
                    }

                    ProtoReader.EndSubItem(token, source);
                }

                int offset = (existing != null) ? existing.Length : 0;
                int[] merged = new int[offset + items.Count];
                if (offset != 0)
                {
                    existing.CopyTo(merged, 0);
                }

                items.CopyTo(merged, offset);
                value.construction = merged;
                continue;
            }

            if (field == 14)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                value.construction_time = source.ReadInt32();
                continue;
            }

            if (field == 15)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                // Same read-and-append logic as tags, applied to data_array.
                int[] existing = value.data_array;
                List<int> items = new List<int>();
                if (source.WireType != WireType.String)
                {
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        items.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    while (ProtoReader.HasSubValue(WireType.Variant, source))
                    {
                        items.Add(source.ReadInt32());
                    }

                    ProtoReader.EndSubItem(token, source);
                }

                int offset = (existing != null) ? existing.Length : 0;
                int[] merged = new int[offset + items.Count];
                if (offset != 0)
                {
                    existing.CopyTo(merged, 0);
                }

                items.CopyTo(merged, offset);
                value.data_array = merged;
                continue;
            }

            if (field == 16)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                // Same read-and-append logic as tags. The local named existing holds the object's
                // source array, while source itself is still the reader.
                int[] existing = value.source;
                List<int> items = new List<int>();
                if (source.WireType != WireType.String)
                {
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        items.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    while (ProtoReader.HasSubValue(WireType.Variant, source))
                    {
                        items.Add(source.ReadInt32());
                    }

                    ProtoReader.EndSubItem(token, source);
                }

                int offset = (existing != null) ? existing.Length : 0;
                int[] merged = new int[offset + items.Count];
                if (offset != 0)
                {
                    existing.CopyTo(merged, 0);
                }

                items.CopyTo(merged, offset);
                value.source = merged;
                continue;
            }

            if (field == 17)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                value.reputation = source.ReadInt32();
                continue;
            }

            if (field == 18)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                value.hex_version = source.ReadInt32();
                continue;
            }

            if (field == 19)
            {
                if (value == null)
                {
                    value = new IslandAssetData();
                    ProtoReader.NoteObject(value, source);
                }

                // Same read-and-append logic as tags, applied to power_tags.
                int[] existing = value.power_tags;
                List<int> items = new List<int>();
                if (source.WireType != WireType.String)
                {
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        items.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    while (ProtoReader.HasSubValue(WireType.Variant, source))
                    {
                        items.Add(source.ReadInt32());
                    }

                    ProtoReader.EndSubItem(token, source);
                }

                int offset = (existing != null) ? existing.Length : 0;
                int[] merged = new int[offset + items.Count];
                if (offset != 0)
                {
                    existing.CopyTo(merged, 0);
                }

                items.CopyTo(merged, offset);
                value.power_tags = merged;
                continue;
            }

            // Unrecognised field numbers, including any above 19, are skipped after the instance
            // exists, so newer senders do not break this reader.
            if (value == null)
            {
                value = new IslandAssetData();
                ProtoReader.NoteObject(value, source);
            }

            source.SkipField();
        }

        // With no fields at all, a new default instance is returned, registered like the others.
        if (value == null)
        {
            value = new IslandAssetData();
            ProtoReader.NoteObject(value, source);
        }

        return value;
    }

    private static void Write(IslandAssetList value, ProtoWriter dest)
    {
        // Only the exact type is accepted; a subclass raises an error instead of being written as
        // the base type.
        if (value.GetType() != typeof(IslandAssetList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(IslandAssetList), value.GetType());
        }

        List<IslandAssetData> island_asset_list = value.island_asset_list;
        // A null list writes nothing. The early return is only safe because this is the last field
        // written, so any new field must go before it.
        if (island_asset_list == null)
        {
            return;
        }

        foreach (IslandAssetData item in island_asset_list)
        {
            // Each element becomes a separate length-delimited field 1; nothing is packed, so
            // element boundaries come from the sub-item tokens.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // StartSubItem reserves the length prefix, and EndSubItem fills it in once the nested
            // writer has finished.
            SubItemToken token = ProtoWriter.StartSubItem(item, dest);
            // This calls the IslandAssetData overload, which applies its own exact-type check to
            // every element.
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }

    private static IslandAssetList Read(IslandAssetList value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new IslandAssetList();
                    ProtoReader.NoteObject(value, source);
                }

                // The existing list is appended to, so occurrences of field 1 that are not next to
                // each other still gather into one list.
                List<IslandAssetData> islandAssetList = value.island_asset_list;
                List<IslandAssetData> oldIslandAssetList = islandAssetList;
                if (islandAssetList == null)
                {
                    islandAssetList = new List<IslandAssetData>();
                }

                // Consecutive field-1 headers are consumed here; each one carries one complete
                // element.
                int fieldNumber = source.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Null is passed so that every element is a new instance, created and
                    // registered by the nested reader.
                    IslandAssetData item = Read((IslandAssetData)null, source);
                    ProtoReader.EndSubItem(token, source);
                    islandAssetList.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));

                // The list is stored back only when it was newly created, because appends to an
                // existing list are already visible.
                if (oldIslandAssetList != islandAssetList)
                {
                    value.island_asset_list = islandAssetList;
                }

                continue;
            }

            if (value == null)
            {
                value = new IslandAssetList();
                ProtoReader.NoteObject(value, source);
            }

            source.SkipField();
        }

        if (value == null)
        {
            value = new IslandAssetList();
            ProtoReader.NoteObject(value, source);
        }

        return value;
    }

    private static void Write(UnlockedCraftingRecipesData value, ProtoWriter dest)
    {
        // Only the exact type is accepted; a subclass raises an error instead of being written as
        // the base type.
        if (value.GetType() != typeof(UnlockedCraftingRecipesData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(UnlockedCraftingRecipesData), value.GetType());
        }

        List<UnlockedCraftingCategoryData> categories = value.categories;
        // Because categories is the only field, returning early on null skips nothing else.
        if (categories == null)
        {
            return;
        }

        foreach (UnlockedCraftingCategoryData item in categories)
        {
            // Each category is written as its own length-delimited field 1 and encoded by the
            // category overload below.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }

    private static UnlockedCraftingRecipesData Read(UnlockedCraftingRecipesData value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new UnlockedCraftingRecipesData();
                    ProtoReader.NoteObject(value, source);
                }

                // Categories are appended to any existing list, and a list is allocated only when
                // none exists.
                List<UnlockedCraftingCategoryData> categories = value.categories;
                List<UnlockedCraftingCategoryData> oldCategories = categories;
                if (categories == null)
                {
                    categories = new List<UnlockedCraftingCategoryData>();
                }

                int fieldNumber = source.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Each category starts from null, so the nested reader always builds and
                    // registers a new object.
                    UnlockedCraftingCategoryData item = Read((UnlockedCraftingCategoryData)null, source);
                    ProtoReader.EndSubItem(token, source);
                    categories.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));

                // The list is written back only when it was newly allocated.
                if (oldCategories != categories)
                {
                    value.categories = categories;
                }

                continue;
            }

            if (value == null)
            {
                value = new UnlockedCraftingRecipesData();
                ProtoReader.NoteObject(value, source);
            }

            source.SkipField();
        }

        if (value == null)
        {
            value = new UnlockedCraftingRecipesData();
            ProtoReader.NoteObject(value, source);
        }

        return value;
    }

    private static void Write(UnlockedCraftingCategoryData value, ProtoWriter dest)
    {
        // Only the exact type is accepted; a subclass raises an error instead of being written as
        // the base type.
        if (value.GetType() != typeof(UnlockedCraftingCategoryData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(UnlockedCraftingCategoryData), value.GetType());
        }

        int index = value.index;
        // An index of 0 is omitted and reads back as the default, like other zero integers.
        if (index != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(index, dest);
        }

        List<int> outputs = value.outputs;
        // A null outputs list ends the method early. That works only because outputs is the last
        // field, so any later field must be written before this point.
        if (outputs == null)
        {
            return;
        }

        // Outputs are written unpacked, one field-2 header per value; an empty list writes nothing
        // at all.
        foreach (int item in outputs)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(item, dest);
        }
    }

    private static UnlockedCraftingCategoryData Read(UnlockedCraftingCategoryData value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new UnlockedCraftingCategoryData();
                    ProtoReader.NoteObject(value, source);
                }

                // Scalar index: a repeated occurrence overwrites the previous one.
                value.index = source.ReadInt32();
                continue;
            }

            if (field == 2)
            {
                if (value == null)
                {
                    value = new UnlockedCraftingCategoryData();
                    ProtoReader.NoteObject(value, source);
                }

                // Unlike the array fields in IslandAssetData, outputs is a List and is appended to
                // in place instead of being copied into a new collection.
                List<int> outputs = value.outputs;
                List<int> oldOutputs = outputs;
                if (outputs == null)
                {
                    outputs = new List<int>();
                }

                // Both encodings are accepted: unpacked varints with repeated headers, or a packed
                // length-delimited block read until HasSubValue reports the end.
                if (source.WireType != WireType.String)
                {
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        outputs.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    while (ProtoReader.HasSubValue(WireType.Variant, source))
                    {
                        outputs.Add(source.ReadInt32());
                    }

                    ProtoReader.EndSubItem(token, source);
                }

                // The list is stored back only when it was freshly created, because in-place
                // appends need no assignment.
                if (oldOutputs != outputs)
                {
                    value.outputs = outputs;
                }

                continue;
            }

            // Unknown fields still create the instance and are then skipped, so a category made
            // only of unrecognised fields reads as empty.
            if (value == null)
            {
                value = new UnlockedCraftingCategoryData();
                ProtoReader.NoteObject(value, source);
            }

            source.SkipField();
        }

        // An empty category message still produces a registered default instance instead of null.
        if (value == null)
        {
            value = new UnlockedCraftingCategoryData();
            ProtoReader.NoteObject(value, source);
        }

        return value;
    }
}
