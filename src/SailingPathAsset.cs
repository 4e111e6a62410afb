/*
 * Protobuf record of a sailing path asset's id, prefab and two surface flags.
 */
using ProtoBuf;

[ProtoContract]
public class SailingPathAsset {
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string prefab;

	[ProtoMember(3)]
	public bool stick_to_surface;

	[ProtoMember(4)]
	public bool align_to_surface;
}
