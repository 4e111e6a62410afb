/*
 * One inventory container holding InventoryItem entries, with a storage type and a size index;
 * GameSaveData keeps a list of these.
 */
using ProtoBuf;

using System.Collections.Generic;

[ProtoContract]
public class InventoryCollection
{
    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public int capacity_do_not_use;

    [ProtoMember(3)]
    public int storage_type;

    [ProtoMember(4)]
    public List<InventoryItem> items;

    [ProtoMember(5)]
    public int size_index;
}
