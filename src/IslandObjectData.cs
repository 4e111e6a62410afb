/*
 * Per-object placement data: default rotation, vertical offset, walkable and shadow flags, extra
 * dimensions, block positions and a functional name.
 */
using ProtoBuf;
[ProtoContract]
public class IslandObjectData
{
	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public float default_rotation;
	[ProtoMember(3)]
	public float y_offset;
	[ProtoMember(4)]
	public bool walkable;
	[ProtoMember(5)]
	public bool shadow;
	[ProtoMember(6)]
	public int[] additional_dimensions;
	[ProtoMember(7)]
	public int[] additional_block_positions;
	[ProtoMember(8)]
	public string functional_name;
	/// <summary>
	/// The initializer matches the bool default, so false is never written to the stream.
	/// </summary>
	[ProtoMember(9)]
	public bool joined_up = false;
}
