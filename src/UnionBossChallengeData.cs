/*
 * Adds a rank, a boss hp lookup and damage percent text.
 */
using System;





/// <summary>
/// union_boss_challenge
/// </summary>
public class UnionBossChallengeData : UnionBossChallengeDataBase
{
    public UnionBossChallengeData()
    {
    }
    public int rank;
    public int bossHp() {
        return UserUnionData.getNpcInfo(bossId).hp;
    }

    public static string showHarm(float num, float maxnum) {
        double onum = (double)(num / maxnum * 100);
        // Positive damage under 1% shows "1%"; otherwise the percentage is truncated and capped at
        // 100, so 45 of 1000 gives "4%".
        if ((onum < 1) && (num > 0))
            return "1%";
        else
            return (Math.Min((int)onum,100)) + "%";
    }
	
}
