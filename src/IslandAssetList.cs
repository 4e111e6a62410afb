/*
 * Wraps the list of IslandAssetData entries in one message.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class IslandAssetList
{
	[ProtoMember(1)]
	public List<IslandAssetData> island_asset_list;
}
