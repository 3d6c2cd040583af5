/*
 * Protobuf-net contract of three int fields, tagged 1 to 3, for achievement rewards.
 */
using ProtoBuf;

[ProtoContract()]
public class AchievementRewardInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id; // 记录ID
	[ProtoMember(2)]
	public int count; // 次数
	[ProtoMember(3)]
	public int rewardId; // 奖励ID
	public AchievementRewardInfoDataBase()
	{
	}
}
