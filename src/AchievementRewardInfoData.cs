/*
 * Achievement reward record that adds nothing to its protobuf base.
 */
using ProtoBuf;

public class AchievementRewardInfoData : AchievementRewardInfoDataBase
{
	public AchievementRewardInfoData()
	{
	}
}
