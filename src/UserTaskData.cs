using System.Collections.Generic;

/// <summary>
/// 每日任务
/// </summary>
public class UserTaskData : UserTaskDataBase {
	public const int TASKTYPE_DAYTASK = 0;

	public const int TASKTYPE_TASK = 1;

	/// <summary>
	/// (英雄收集进度) 
	/// DetailId=英雄模板ID
	/// Completions=0或者1 --0未获得 --1获得
	/// </summary>
	public const int TASK_HERO = 3;

	/// <summary>
	/// (英雄数量发展) 
	/// DetailId=0
	/// Completions=现在拥有英雄数量
	/// </summary>
	public const int TASK_HERONUM = 4;

	/// <summary>
	/// (英雄晋级到规定品阶) 
	/// DetailId=品阶
	/// Completions=拥有X个英雄达到DetailId品级
	/// </summary>
	public const int TASK_RANK = 6;

	/// <summary>
	/// (英雄升星到规定星级) 
	/// DetailId=星级
	/// Completions=拥有X个英雄达到DetailId星级
	/// </summary>
	public const int TASK_STAR = 8;

	/// <summary>
	/// (宠物托管) 
	/// </summary>
	public const int TASK_SKILL = 18;

	/// <summary>
	/// (喂食神鹅) 
	/// </summary>
	public const int TASK_EAT = 20;

	/// <summary>
	/// (炼石成金) 
	/// detailId=金矿石用于兼容炼金物品
	/// completions=完成炼金次数
	/// </summary>
	public const int TASK_ALCHEMY = 16;

	/// <summary>
	/// (装备的配戴、强化、升品、精锻) 
	/// detailId=0
	/// completions=完成此类操作的总数
	/// </summary>
	public const int TASK_EQUIPADD = 17;

	public const int TASK_CHALLENGE_NUM = 14;

	public const int TASK_CHALLENGEHARD_NUM = 15;

	/// <summary>
	/// 完成试炼次数
	/// 夜幕 33次
	/// </summary>
	public const int TASK_JOURNEY = 19;

	/// <summary>
	///  每日竞技
	/// </summary>
	public const int TASK_ARENA = 12;

	/// <summary>
	/// 竞技排名 0名
	/// </summary>
	public const int TASK_ARENAWIN = 13;

	/// <summary>
	/// 消灭x关卡
	/// detailId=章节id
	/// compelations=完成关卡（包括该关卡n星的次数）
	/// </summary>
	public const int TASK_CHALLENGE = 1;

	/// <summary>
	/// 精英关卡
	/// detailId=章节id
	/// compelations=完成关卡（包括该关卡n星的次数）
	/// </summary>
	public const int TASK_CHALLENGEHARD = 2;

	/// <summary>
	/// 拥有X个英雄达到DetailId品级
	/// </summary>
	public const int TASK_HERORANKNUM = 7;

	/// <summary>
	///拥有X个英雄达到DetailId星级
	/// </summary>
	public const int TASK_HEROSTARNUM = 9;

	/// <summary>
	/// 主角level
	/// </summary>
	public const int TASK_EXP = 5;

	/// <summary>
	/// 历练
	/// </summary>
	public const int TASK_TRAINING = 10;

	/// <summary>
	/// 洞穴
	/// </summary>
	public const int TASK_CAVE = 11;

	/// <summary>
	/// 完成x次酒馆雇佣次数
	/// </summary>
	public const int TASK_TAVERN = 22;

	/// <summary>
	/// 穿任意x件本命装备
	/// </summary>
	public const int TASK_EQUIPWEAR = 23;

	/// <summary>
	/// 激活VIP
	/// </summary>
	public const int TASK_VIPCARD = 21;

	/// <summary>
	/// 昨日没有领取成功，跨日领取（凌晨12点）的情况下需要补发昨天
	/// </summary>
	public bool tomorrowflag;

	/// <summary>
	/// 通过静态方法stask获取TaskInfoData封装该类，方便调取属性
	/// </summary>
	/// <returns></returns>
	public TaskInfoData getTaskInfo() {
		return StaticData.Instance.taskDictionnary[taskId];
	}

	/// <summary>
	/// 更新全量数据，替换以前的list
	/// </summary>
	/// <param name="newlist"></param>
	public static void refreshTaskHandler(List<UserTaskData> newlist) {
		foreach(UserTaskData taskData in newlist) {
			taskData.refreshValue();
		}
	}

	public List<ItemData> getawards() {
		return StaticData.Instance.getChestListAwards(getTaskInfo().rewardId);
	}

	/// <summary>
	/// 检查是否任务完成并设置数据
	/// </summary>
	/// <param name="type"></param>
	/// <param name="value"></param>
	/// <returns></returns>
	public bool update(int type,int value = 0) {
		// Switches on completeType, not the type argument; type is only compared with var1 for the
		// two stage tasks.
		switch(completeType) {
			case UserTaskData.TASK_HERO:
			case UserTaskData.TASK_HERONUM:
			case UserTaskData.TASK_EXP:
			case UserTaskData.TASK_RANK:
			case UserTaskData.TASK_STAR:
			case UserTaskData.TASK_HEROSTARNUM:
			case UserTaskData.TASK_HERORANKNUM:
			case UserTaskData.TASK_VIPCARD:
				// These tasks recompute completions from the current profile, so value is ignored.
				refreshValue();
				break;
			case UserTaskData.TASK_CHALLENGE:
			case UserTaskData.TASK_CHALLENGEHARD:
				refreshValue();
				if(var1 == type) {
					completions += value;
				}
				break;
			default:
				completions += value;
				break;
		}
		return checkFinish();
	}

	public bool checkFinish() {
		if(completeType == TASK_EAT) {
			int curTime = TimeUtil.ServerDate.Hour;
			// Feeding is finished only when the server hour is within [var1, var2); for example,
			// var1 = 12 and var2 = 14 gives finished at hours 12 and 13.
			isFinish = curTime >= var2 || curTime < var1 ? 0 : 1;
		}

		// For feeding, var2 is an hour, so any completions count reaching it also marks the task
		// finished.
		if(completions >= var2) {
			isFinish = 1;
		}

		// A finished task still reports false until the user reaches limitLevel.
		return isFinish == 1 && Profile.Instance.user.level >= limitLevel;
	}

	private int getChallengeNum(int sid,bool normal) {
		int curId = normal ? Profile.Instance.userExtend.campaign1 : Profile.Instance.userExtend.campaign2;
		// Yields 1 when the campaign progress id has reached sid and 0 otherwise.
		int num = curId >= sid ? 1 : 0;
		return num;
	}

	/// <summary>
	/// 刷新任务是否完成状态
	/// </summary>
	public void refreshValue() {
		switch(completeType) {
			case UserTaskData.TASK_VIPCARD:
				this.completions = Profile.Instance.userExtend.monthCardTimes <= 0 ? 0 : 1;
				break;
			case UserTaskData.TASK_CHALLENGE://章节中的关卡id
				// Keeps a count once it is non-zero, so progress from the profile only seeds an
				// empty count.
				this.completions = this.completions != 0 ? this.completions : getChallengeNum(var1,true);
				break;
			case UserTaskData.TASK_CHALLENGEHARD://章节中的关卡id
				this.completions = this.completions != 0 ? this.completions : getChallengeNum(var1,false);
				break;
			case UserTaskData.TASK_EXP:
				this.completions = Profile.Instance.user.level;
				break;
			case UserTaskData.TASK_HERONUM:
				this.completions = Profile.Instance.userHero.Count;
				break;
			case UserTaskData.TASK_HERO:
				this.completions = Profile.Instance.getHeroDataById(var1) == null ? 0 : 1;
				break;
			case UserTaskData.TASK_RANK:
				UserHeroData urd = Profile.Instance.getHeroDataById(var1);
				this.completions = urd == null ? 0 : urd.rank;
				break;
			case UserTaskData.TASK_STAR:
				UserHeroData urd2 = Profile.Instance.getHeroDataById(var1);
				this.completions = urd2 == null ? 0 : urd2.star;
				break;
			case UserTaskData.TASK_HERORANKNUM://拥有X个英雄达到DetailId品级
				int rankinum = 0;
				foreach(UserHeroData data in Profile.Instance.userHero) {
					if(data.rank >= var1) {
						rankinum++;
					}
				}
				this.completions = rankinum;
				break;
			case UserTaskData.TASK_HEROSTARNUM:
				int starinum = 0;
				foreach(UserHeroData data in Profile.Instance.userHero) {
					if(data.star >= var1) {
						starinum++;
					}
				}
				this.completions = starinum;
				break;
		}
	}
}
