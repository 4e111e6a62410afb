/*
 * Protobuf record pairing an id with relative and increment float arrays.
 */
using ProtoBuf;

[ProtoContract]
public class PrizePool {
	[ProtoMember(1)]
	public string id;

	[ProtoMember(2)]
	public float[] relative;
	
	[ProtoMember(3)]
	public float[] increment;
}
