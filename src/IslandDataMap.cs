/*
 * Protobuf contract holding the sea region and small sea object lists.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class IslandDataMap
{
	[ProtoMember(1)]
	public List<SeaRegionData> sea_regions;
	[ProtoMember(2)]
	public List<SmallSeaObject> small_sea_objects;
}
