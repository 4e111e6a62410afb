/*
 * Protobuf record of a 3D vector as three floats.
 */
using ProtoBuf;

[ProtoContract]
public class Vec3Data {
	[ProtoMember(1)]
	public float x;
	
	[ProtoMember(2)]
	public float y;
	
	[ProtoMember(3)]
	public float z;
}
