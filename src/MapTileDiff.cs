/*
 * One changed tile at grid x, y, with its asset id, uid, variation and rotation.
 */
using ProtoBuf;
[ProtoContract]
public class MapTileDiff
{
	[ProtoMember(1)]
	public int x;
	[ProtoMember(2)]
	public int y;
	[ProtoMember(3)]
	public int assetid;
	[ProtoMember(4)]
	public int uid;
	[ProtoMember(5)]
	public int variation;
	/// <summary>
	/// Stored as a byte, so rotation values range from 0 to 255.
	/// </summary>
	[ProtoMember(6)]
	public byte rotation;
}
