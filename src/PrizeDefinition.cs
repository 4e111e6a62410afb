/*
 * Protobuf record of one prize: type code, value, min and max bounds, probability and source.
 */
using ProtoBuf;

[ProtoContract]
public class PrizeDefinition {
	[ProtoMember(1)]
	public int prizetype;

	[ProtoMember(2)]
	public float value;

	[ProtoMember(3)]
	public float minvalue = 0f;

	[ProtoMember(4)]
	public float maxvalue = 0f;

	[ProtoMember(5)]
	public float probability;

	[ProtoMember(6)]
	public string source;
}
