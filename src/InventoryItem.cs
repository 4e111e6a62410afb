/*
 * One inventory item instance: id, item_type, an int array payload and an int flags value.
 */
using ProtoBuf;
[ProtoContract]
public class InventoryItem
{
	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public int item_type;
	[ProtoMember(3)]
	public int[] item_data;
	[ProtoMember(4)]
	public int flags;
}
