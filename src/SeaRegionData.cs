/*
 * Protobuf record of a sea region's id, title, world id, grid position and sea objects.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class SeaRegionData {
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string title;

	[ProtoMember(3)]
	public int world_id;

	[ProtoMember(4)]
	public int[] grid_position;

	[ProtoMember(5)]
	public List<SeaObjectData> sea_objects;
}
