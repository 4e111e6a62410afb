/*
 * Lists the MiniGameBoostData options available for one mini_game_type value.
 */
using ProtoBuf;
using System.Collections.Generic;
[ProtoContract]
public class MiniGameData
{
	[ProtoMember(1)]
	public int mini_game_type;
	[ProtoMember(2)]
	public List<MiniGameBoostData> boost_data;
}
