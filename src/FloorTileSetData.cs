/*
 * Protobuf contract for one floor tile set, keyed by an integer id.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class FloorTileSetData
{
	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public int floorTileSetDataType;
	[ProtoMember(3)]
	public List<int> tilePositions;
	[ProtoMember(4)]
	public int wallIndex;
	[ProtoMember(5)]
	public string titleKey;
	[ProtoMember(6)]
	public int footstepSoundType;
}
