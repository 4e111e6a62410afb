/*
 * One boost option for a mini-game: boost_type and cost.
 */
using ProtoBuf;
[ProtoContract]
public class MiniGameBoostData
{
	[ProtoMember(1)]
	public int boost_type;
	[ProtoMember(2)]
	public int cost;
}
