/*
 * Titled drop set holding ItemDropSetWorldVariation entries, each keyed by world_id.
 */
using ProtoBuf;
[ProtoContract]
public class ItemDropSet
{
	[ProtoMember(1)]
	public int item_set_id;
	[ProtoMember(2)]
	public string item_set_title;
	[ProtoMember(3)]
	public ItemDropSetWorldVariation[] world_variations;
}
