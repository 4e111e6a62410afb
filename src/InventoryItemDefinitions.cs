/*
 * Container holding the InventoryItemDefinition and ItemTagDefinition arrays in one message.
 */
using ProtoBuf;
[ProtoContract]
public class InventoryItemDefinitions
{
	[ProtoMember(1)]
	public InventoryItemDefinition[] item_definitions;
	[ProtoMember(2)]
	public ItemTagDefinition[] item_tags;
}
