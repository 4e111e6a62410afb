/*
 * Protobuf record naming a group of prize sets by a string id.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class PrizeGroup {
	[ProtoMember(1)]
	public string id;

	[ProtoMember(2)]
	public List<PrizeSet> prize_sets;
}
