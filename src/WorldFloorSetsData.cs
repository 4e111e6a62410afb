/*
 * Protobuf record of one world's indoor and outdoor floor tile sets.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class WorldFloorSetsData {
	[ProtoMember(1)]
	public int worldId;

	[ProtoMember(2)]
	public List<FloorTileSetData> indoorFloorSets;
	
	[ProtoMember(3)]
	public List<FloorTileSetData> outdoorFloorSets;
}
