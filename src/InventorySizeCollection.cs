/*
 * Named list of InventorySizeData tiers, each pairing a capacity with a cost.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class InventorySizeCollection
{
	[ProtoMember(1)]
	public string id;
	[ProtoMember(2)]
	public List<InventorySizeData> inventory_data;
}
