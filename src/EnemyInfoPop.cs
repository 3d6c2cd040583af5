/*
 * Shows a modal card for one opponent. refresh accepts one of four data kinds (Huarongdao stage,
 * guild war, arena or mine enemy), fills the name, union, icon and power labels from it, and fills
 * the hero list. It also stores a callback that fires when fight or quit is clicked. The static
 * instance lives from Initialite to Terminate, and EnemyRender cells read it while the hero list
 * binds, so refresh stores the typed data before it calls heroList.setData. For mine enemies,
 * Update recomputes countdowns and the accrued reward every frame.
 */
using UnityEngine;
using System;

public class EnemyInfoPop : BaseEnemyInfoPop ,IModal
{
		/// <summary>
		/// Assigned in Initialite and cleared in Terminate; EnemyRender.OnDataChange dereferences
		/// it, so cells must only bind while this popup is open.
		/// </summary>
		public static EnemyInfoPop instance;
		/// <summary>
		/// Only the field matching refresh's argument type is assigned; refresh never clears the
		/// other three.
		/// </summary>
		public UserHuarongdaoData info;
		public MineEnemyData mineinfo;
		public UnionGvgData gvginfo;
		public UserArenaData arenainfo;
		public ChooseDelegates OnChoose;
		public delegate void ChooseDelegates(GameObject go,bool confirm=true);
		/// <summary>
		/// Read by refresh in the mine branch, so it must be set before refresh is called; true
		/// shows extraBox and hides the fight button.
		/// </summary>
		public bool isMineShowSelf=false;
	
		public EnemyInfoPop ()
	{
	}
	protected override void Initialite ()
	{
		base.Initialite ();
		instance = this;
		tipTxt.text = Localization.Get ("journeyfrom");
		heroList.CellRenderName = "EnemyRender";
		quitBN.text = Localization.Get("mineQuit");
		extraBox.gameObject.SetActive (false);
	}
	protected override void ButtonClickHandler (GameObject go)
	{
		base.ButtonClickHandler (go);
		// The popup closes before the callback runs. Both fight and quit invoke it with the
		// default confirm=true, so a handler cannot tell the two buttons apart by that flag.
		UIManager.Close (this);
				if (go == fightBN.gameObject || go == quitBN.gameObject) {
						if (OnChoose != null) {
								OnChoose (gameObject);
						}
				}
		
	}
	public void refresh (object infol,bool showfight=true,ChooseDelegates chooseCallback=null)
	{
		OnChoose = chooseCallback;
		Profile pro = new Profile ();
		// Cleared up front because only the Huarongdao branch writes numTxt; every other data kind
		// leaves it empty.
		numTxt.text = string.Empty;
		fightBN.gameObject.SetActive (showfight);
		if (infol is UserHuarongdaoData) {
			info = infol as UserHuarongdaoData;
			pro = info.getEnemyInfo();
			// An empty union name is replaced by the "nulltxt" text here only; the other branches
			// show unionName as it comes.
			nameTxt2.text = info.userInfo.unionName == "" ? Localization.Get("nulltxt") : info.userInfo.unionName;
			userImg.spriteName = pro.user.imgIcon;
			nameTxt.text = info.userInfo.name+"  Lv."+info.userInfo.level;
			// Stage id over total stage count, e.g. "3/15" when the static dictionary holds 15
			// stages.
			numTxt.text = info.id + "/" + StaticData.Instance.huarongDicitonry.Values.Count;
			powerTxt.text = string.Format (Localization.Get ("heropowertip"), pro.GetBattleNum());
		}
		else if (infol is UnionGvgData) {
			gvginfo = infol as UnionGvgData;
			pro = gvginfo.getEnemyInfo();
			nameTxt2.text = gvginfo.userInfo.unionName;
			userImg.spriteName = pro.user.imgIcon;
			nameTxt.text = gvginfo.userInfo.name+"  Lv."+gvginfo.userInfo.level;
			// Guild war opponents show no power value.
			powerTxt.text = string.Empty;
		}
		else if(infol is UserArenaData) {
			arenainfo = infol as UserArenaData;
			pro = arenainfo.getEnemyInfo();
			nameTxt2.text = arenainfo.userInfo.unionName;
			userImg.spriteName = pro.user.imgIcon;
			nameTxt.text = arenainfo.userInfo.name+"  Lv."+arenainfo.userInfo.level;
			powerTxt.text = string.Format (Localization.Get ("heropowertip"), pro.GetBattleNum());
		}
        else if (infol is MineEnemyData) {
            mineinfo = infol as MineEnemyData;
            pro = mineinfo.getEnemyInfo();
            nameTxt2.text = mineinfo.userInfo.unionName;
            userImg.spriteName = pro.user.imgIcon;
            nameTxt.text = mineinfo.userInfo.name + "  Lv." + mineinfo.userInfo.level;
            powerTxt.text = string.Format(Localization.Get("heropowertip"), pro.GetBattleNum());
            // Only an initial value; Update overwrites tipTxt every frame while mineinfo is set.
            tipTxt.text = Localization.Get("mineTimeLock");
            if (isMineShowSelf)
            {
                extraBox.gameObject.SetActive(true);
				fightBN.gameObject.SetActive(false);
            }
            else
            {
				fightBN.gameObject.SetActive(true);
                extraBox.gameObject.SetActive(true);
                quitBN.gameObject.SetActive(false);
                moneyBox.gameObject.SetActive(false);
            }
        }
		// If infol matches none of the four types, pro is still the freshly built Profile and its
		// userHero is what gets listed.
		heroList.setData(pro.userHero);
	}
    void Update()
    {
        if (mineinfo != null)
        {
            // Seconds left in the one-hour window that starts at mine.startTime, e.g. startTime
            // 1000 and now 1600 give 3000. After the hour it goes negative and is passed to
            // FormatTime as is.
            int timeBreak = mineinfo.mine.startTime + 3600 - TimeUtil.GetNowInt();
            timeTxt.text = TimeUtil.FormatTime(timeBreak);
	
            if (moneyBox.gameObject.activeSelf == true)
            {
					// Elapsed time is capped at one hour, and the reward is that fraction of the
					// quality's award, floored. quality is 1-based: quality 2 uses mineAwards[1].
					// With 1800 s elapsed and an award of 200, the label shows 100.
					int timeCount = Math.Min(3600,TimeUtil.GetNowInt()-mineinfo.mine.startTime);
					moneyTxt.text = Mathf.FloorToInt (timeCount / 3600f * MineData.mineAwards [mineinfo.mine.quality - 1]).ToString ();
            }
            // The first five minutes after startTime are a lock period. During it nameTxt2 shows
            // the countdown instead of the union name set in refresh; afterwards both labels are
            // blanked.
            int timeCd = mineinfo.mine.startTime + 5*60 - TimeUtil.GetNowInt();
            if (timeCd > 0)
            {
                 tipTxt.text = Localization.Get("mineTimeLock");
                 nameTxt2.text = TimeUtil.FormatTime(timeCd);
            }
            else
            {
                 tipTxt.text = string.Empty;
                 nameTxt2.text = string.Empty;
            }
        }
    }
	protected override void Terminate ()
	{
		instance = null;
		base.Terminate ();
	}
	
	
}
/// <summary>
/// List cell for one enemy hero, created by the hero list through CellRenderName "EnemyRender".
/// </summary>
public class EnemyRender : UITemplate
{
		public UIHeroIcon heroIcon;
		public UILabel tipTxt;
		public UIHeroStar heroStar;
		public UILabel lvTxt;

		public EnemyRender ()
		{
		}
		protected override void Initialite ()
		{
				base.Initialite ();
				Transform thisTrans = this.transform;
				// Child objects are looked up by these exact names under the cell, so they must
				// match the prefab's hierarchy.
				heroIcon = ObjectUtil.Find<UIHeroIcon> ("heroIcon", thisTrans).GetComponent<UIHeroIcon> ();
				tipTxt = ObjectUtil.Find<UILabel> ("tipTxt", thisTrans).GetComponent<UILabel> ();
				heroStar = ObjectUtil.Find<UIHeroStar> ("heroStar", thisTrans).GetComponent<UIHeroStar> ();
				lvTxt = ObjectUtil.Find<UILabel> ("LvTxt", thisTrans).GetComponent<UILabel> ();
				tipTxt.text = Localization.Get ("journeydie");
		}
		protected override void OnDataChange (object pro)
		{
				UserHeroData hero = pro as UserHeroData;
				heroIcon.setData (hero);
				lvTxt.text = string.Empty + hero.level;
				heroStar.Set (hero.star, hero.star);
				// Hidden by default; only the Huarongdao case below can show it.
				tipTxt.gameObject.SetActive (false);
				// Huarongdao data is checked first. The marker shows when the hero's Huarongdao HP
				// is 0 or less, or when the stage is already won (isWin == 1). For guild war,
				// stars and rank show only when the opponent's union is the player's own union.
				if (EnemyInfoPop.instance.info != null) {
					tipTxt.gameObject.SetActive (hero.huarongdaoHp <= 0 || EnemyInfoPop.instance.info.isWin == 1);
				} else if (EnemyInfoPop.instance.gvginfo != null) {
					bool self=(EnemyInfoPop.instance.gvginfo.unionId == Profile.Instance.user.unionId);
					heroStar.gameObject.SetActive(self);
					heroIcon.setRankShow(self);
				}
		}
		
}
