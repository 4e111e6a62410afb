/*
 * Terrain values changed at one grid x, y cell.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class MapTileTerrainDiff
{
	[ProtoMember(1)]
	public int x;
	[ProtoMember(2)]
	public int y;
	[ProtoMember(3)]
	public List<int> terrainData;
}
