/*
 * Protobuf record holding a list of single-day daily rewards.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class RewardDataSet {
	[ProtoMember(1)]
	public List<DailyRewardSingleDayReward> days;
}
