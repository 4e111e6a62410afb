/*
 * Defines sea object kinds and a protobuf record for one sea object's placement, assets and kind.
 */
using ProtoBuf;

/// <summary>
/// Saved by integer value, so new kinds belong at the end.
/// </summary>
public enum SeaObjectType {
	SeaObjectIsland,
	SeaObjectMonster,
	SeaObjectShip,
	SeaObjectBirds,
	SeaObjectSocialIsland,
	SeaObjectObstacle
}

[ProtoContract]
public class SeaObjectData {
	[ProtoMember(1)]
	public int id;
	
	[ProtoMember(2)]
	public float[] pos;
	
	[ProtoMember(3)]
	public int scale;
	
	[ProtoMember(4)]
	public BoatData boat_data;

	[ProtoMember(5)]
	public bool active;

	[ProtoMember(6)]
	public string file;

	[ProtoMember(7)]
	public string title;

	[ProtoMember(8)]
	public int world_id;

	[ProtoMember(9)]
	public string prefab;

	[ProtoMember(10)]
	public SeaObjectType object_type;
}
