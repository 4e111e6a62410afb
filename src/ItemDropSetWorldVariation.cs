/*
 * Binds a world_id to the DropItemDefinition array used for that world.
 */
using ProtoBuf;
[ProtoContract]
public class ItemDropSetWorldVariation
{
	[ProtoMember(1)]
	public int world_id;
	[ProtoMember(2)]
	public DropItemDefinition[] items;
}
