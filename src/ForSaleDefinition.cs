/*
 * Protobuf contract for one for-sale entry: an id, an integer prob and a DialogueCondition list.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class ForSaleDefinition
{
	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public int prob;
	[ProtoMember(3)]
	public List<DialogueCondition> conditions;
}
