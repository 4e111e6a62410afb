/*
 * Protobuf contract for one featured island entry, listed by GlobalSettingsData.featured_islands.
 */
using ProtoBuf;
[ProtoContract]
public class FeaturedIsland
{
	[ProtoMember(1)]
	public long id;
	[ProtoMember(2)]
	public string name;
}
