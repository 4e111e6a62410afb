/*
 * Protobuf contract describing one placeable island asset: identity, world, group, tags, price,
 * construction data, reputation and level.
 */
using ProtoBuf;
[ProtoContract]
public class IslandAssetData
{
	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public int type;
	[ProtoMember(3)]
	public string asset;
	[ProtoMember(4)]
	public string mapasset;
	[ProtoMember(5)]
	public int world;
	[ProtoMember(6)]
	public string title;
	[ProtoMember(7)]
	public int group;
	[ProtoMember(8)]
	public int[] tags;
	[ProtoMember(9)]
	public int currency;
	[ProtoMember(10)]
	public int cost;
	[ProtoMember(12)]
	public int[] beds;
	[ProtoMember(13)]
	public int[] construction;

	/// <summary>
	/// Tag 11 is declared after 12 and 13; tag numbers, not declaration order, decide the wire
	/// layout.
	/// </summary>
	[ProtoMember(11)]
	public int level = 0;

	/// <summary>
	/// Non-zero initializer: a stored 0 is skipped as the default and loads back as 14400.
	/// </summary>
	[ProtoMember(14)]
	public int construction_time = 14400;

	[ProtoMember(15)]
	public int[] data_array;

	[ProtoMember(16)]
	public int[] source;

	[ProtoMember(17)]
	public int reputation;

	[ProtoMember(18)]
	public int hex_version;

	[ProtoMember(19)]
	public int[] power_tags;
}
