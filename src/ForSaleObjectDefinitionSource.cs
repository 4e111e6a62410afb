/*
 * Protobuf contract for one titled source of for-sale categories, used by both source lists in
 * ForSaleItemDefinitions.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class ForSaleObjectDefinitionSource
{
	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public string title;
	[ProtoMember(3)]
	public List<ForSaleObjectCategoryDefinition> categories;
}
