using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// Per-player sea progress. It is also used for server definitions.
/// </summary>
[ProtoContract]
public class SeaData {
	[ProtoMember(1)]
	public int[] active_regions;

	/// <summary>
	/// Holds one entry per object id, with a visit count.
	/// </summary>
	[ProtoMember(2)]
	public List<VisitedSeaObjectData> visited_sea_objects;

	//This really should be in the save data, but server defs share class with save data
    [ProtoMember(3)]
    public List<SocialIslandFriendData> social_island_friends;
}
