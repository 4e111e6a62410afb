/*
 * Protobuf record of a wallpaper's id, texture, title, cost and hex version.
 */
using ProtoBuf;

[ProtoContract]
public class WallpaperData {
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string texture;
	
	[ProtoMember(3)]
	public string title;

	[ProtoMember(4)]
	public int cost;

	[ProtoMember(5)]
	public int hex_version;
}
