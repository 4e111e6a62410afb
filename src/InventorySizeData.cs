/*
 * One inventory size tier: title, capacity and cost.
 */
using ProtoBuf;
[ProtoContract]
public class InventorySizeData
{
	[ProtoMember(1)]
	public string title;
	[ProtoMember(2)]
	public int capacity;
	[ProtoMember(3)]
	public int cost;
}
