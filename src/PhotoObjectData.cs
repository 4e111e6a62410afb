/*
 * One object captured in a photo: world, object and variation ids, grid cell, optional
 * CharacterData, an object data array, and float screen position and bounds.
 */
using ProtoBuf;
[ProtoContract]
public class PhotoObjectData
{
	[ProtoMember(1)]
	public int world_id;
	[ProtoMember(2)]
	public int object_id;
	[ProtoMember(3)]
	public int variation_id;
	[ProtoMember(4)]
	public int grid_x;
	[ProtoMember(5)]
	public int grid_y;
	[ProtoMember(6)]
	public CharacterData character_data;
	[ProtoMember(7)]
	public int[] object_data;
	[ProtoMember(8)]
	public float[] screen_pos;
	[ProtoMember(9)]
	public float[] screen_bounds;
}
