/*
 * Protobuf record of a point list from a start island to an end island.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class SailingPath {
	[ProtoMember(1)]
	public int start_island;
	
	[ProtoMember(2)]
	public int end_island;

	[ProtoMember(3)]
	public List<Vec3Data> points;
}
