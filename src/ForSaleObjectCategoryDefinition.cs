/*
 * Protobuf contract grouping ForSaleDefinition entries under one category id, nested inside
 * ForSaleObjectDefinitionSource.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class ForSaleObjectCategoryDefinition
{
	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public List<ForSaleDefinition> objects;
}
