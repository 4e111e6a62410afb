/*
 * Protobuf record of a serialized grid map: size, world and grid type, wallpaper, version, wall
 * height and music, plus flat int arrays for items, variations, terrain, heights, rotations,
 * connections, terrain tiles, diagonals, uids and stream directions.
 */
using ProtoBuf;

[ProtoContract]
public class SerializedMapData {
	[ProtoMember(1)]
	public int refuid;

	[ProtoMember(2)]
	public int width;

	[ProtoMember(3)]
	public int height;

	[ProtoMember(4)]
	public int world_id;

	[ProtoMember(5)]
	public int grid_type = 0;

	[ProtoMember(6)]
	public int wallpaper_id;

	[ProtoMember(7)]
	public int version = 0;

	/// <summary>
	/// Defaults to 6 in a new instance, unlike the other int fields here.
	/// </summary>
	[ProtoMember(8)]
	public int wall_height = 6;

	[ProtoMember(9)]
	public int[] item_data;

	[ProtoMember(10)]
	public int[] variation_data;

	[ProtoMember(11)]
	public int[] terrain_data;

	[ProtoMember(12)]
	public int[] height_data;

	[ProtoMember(13)]
	public int[] rotation_data;

	[ProtoMember(14)]
	public int[] connection_data;

	[ProtoMember(15)]
	public int[] terrain_tile_data;

	[ProtoMember(16)]
	public int[] diagonal_data;

	[ProtoMember(17)]
	public int[] uid_data;

	[ProtoMember(18)]
	public int[] stream_direction;

	[ProtoMember(19)]
	public int music_id;
}
