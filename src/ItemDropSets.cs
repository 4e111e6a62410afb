/*
 * Root message holding the item drop sets and the island asset target sets.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class ItemDropSets
{
	[ProtoMember(1)]
	public ItemDropSet[] item_drop_sets;
	[ProtoMember(2)]
	public List<IslandAssetTargetSet> island_asset_target_sets;
}
