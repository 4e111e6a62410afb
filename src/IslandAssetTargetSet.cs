/*
 * Titled set of integer targets, listed in ItemDropSets.island_asset_target_sets.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class IslandAssetTargetSet
{
	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public string title;
	[ProtoMember(3)]
	public List<int> targets;
}
