/*
 * Groups GridItemProperty entries under one uid; used by MasterMapData and MasterMapDiffData.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class GridItemPropertyList
{
	[ProtoMember(1)]
	public List<GridItemProperty> properties;
	[ProtoMember(2)]
	public int uid;
}
