/*
 * Achievement record with three extra fields that have no protobuf tag and are marked
 * NonSerialized.
 */
using System;
using ProtoBuf;

public class AchievementInfoData : AchievementInfoDataBase
{
    [NonSerialized()]
    public int finishTime;
    [NonSerialized()]
    public int isFinish;
    [NonSerialized()]
    public bool flag = false;
	public AchievementInfoData()
	{
	}
}
