/*
 * Protobuf record of an id, a prize list, and two modulus values that default to zero.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class PrizeSet {
	[ProtoMember(1)]
	public string id;

	[ProtoMember(2)]
	public int modulus = 0;

	[ProtoMember(3)]
	public int modulus_increment = 0;

	[ProtoMember(4)]
	public List<PrizeDefinition> prizes;
}
