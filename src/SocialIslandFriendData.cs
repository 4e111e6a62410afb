/*
 * Protobuf record of an island id, a long user id and an arrival wait expiry.
 */
using ProtoBuf;

[ProtoContract]
public class SocialIslandFriendData {
	[ProtoMember(1)]
	public int island_id;

	[ProtoMember(2)]
	public long user_id;
	
	[ProtoMember(3)]
	public int arrival_wait_expire;
}
