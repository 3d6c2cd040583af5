/*
 * Finishing a task removes it from the profile and appends any follow-up tasks from the reply
 * after refreshTaskHandler has handled them. It also grants the reply's items through an Award
 * titled with the task name. Month card tasks (completeType 21) use up one monthCardTimes, and
 * daily tasks (completeType 20) advance achievement 13.
 */
using System.Collections.Generic;

/// <summary>
/// 完成任務獲得獎勵
/// </summary>
public class RpcTaskfinish : RpcTaskfinishBase
{
    UserTaskData taskInfo;
    public RpcTaskfinish(UserTaskData task) : base(task.taskId)
    {
        this.taskInfo = task;
    }

    public override void resultHandler()
    {
		Profile.newHandStep = 0;
        Profile.Instance.userTask.Remove(taskInfo);
		// 完成月卡任务的领取奖励
		if (taskInfo.completeType == 21) {
			Profile.Instance.userExtend.monthCardTimes--;
		}
        if (this.getInfoData.addUserTask != null && this.getInfoData.addUserTask.Count > 0)
        {
            List<UserTaskData> arr = Data.CreateList<UserTaskData>(this.getInfoData.addUserTask);
            UserTaskData.refreshTaskHandler(arr);
            Profile.Instance.userTask.AddRange(arr);
        }
		//完成日常任務記錄
		if (taskInfo.completeType == 20)
				{
			Profile.Instance.updateAchieveNum(13, 1);
		}
		Award award = new Award(Data.CreateList<ItemData>(this.getInfoData.item), null);
        // LanguageType 2 puts the task name before the localized tip text; every other language
        // puts it after.
        if (MainGame.instance.LanguageType == 2)
        {
            award.getAward(1, taskInfo.getTaskInfo().name + Localization.Get("fininshtip"));
        }
        else {
            award.getAward(1, Localization.Get("fininshtip") + taskInfo.getTaskInfo().name);
        }
        if (TaskPopup.instance)
        {
            TaskPopup.instance.generList();
        }
        Profile.Instance.refreshRightFlag(false, false);
        UIManager.Unlock();
        base.resultHandler();
    }
}
