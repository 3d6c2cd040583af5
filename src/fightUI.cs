/*
 * Drives the battle screen: a wave countdown that ends the fight at zero, auto-battle and speed
 * toggles saved to PlayerPrefs, kill banners, a hand hint, and a summoner skill whose recharge
 * timer is shared by both sides. refresh or refreshGuide sets up the controls and hero list for
 * the battle mode. After that, Update advances the frame counter, the recharge timer and the
 * countdown each frame. When the recharge runs out, the player's button is re-armed, and with auto
 * on each side fires through showSummonerSkill, which builds or reuses a hidden caster and runs
 * the skill's events in coroutines. UIEventCenter events freeze or resume both timers, and
 * Terminate undoes listeners, time scale and spawned objects.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class fightUI : BasefightUI
{
    private const int HANDTIP_LEVEL_LIMIT = 20;
    /// <summary>
    /// Seconds each wave lasts; Update counts down from createTime plus this value, and speed
    /// changes are recorded against it.
    /// </summary>
    private float AUTO_WAITTIME = 90f;
    /// <summary>
    /// Seconds the summoner skill takes to recharge, and the divisor for the button's fill ring.
    /// </summary>
    private float SUMMONCOUNT = 30f;
    public static fightUI instance;
    /// <summary>
    /// Time.time origin of the current countdown; pushed forward while timeShow is false, so frozen
    /// time doesn't count.
    /// </summary>
    private float createTime;
    /// <summary>
    /// Number of heroes placed in the hero list; stays 0 until the first refresh, which fills the
    /// list only once.
    /// </summary>
    private int preNum;
    public bool autoFlag;
    public float summonTime;
    private UISprite summonskillBNIcon;
    private UILabel summonskillBNJishi;
    private UISprite summonskillBNquan;
    public GameObject summonskillObj;
    public GameObject targetsummonskillObj;
    /// <summary>
    /// Set from the x position of the object sent with the fight_cast event; any positive value
    /// blocks summoner skills.
    /// </summary>
    public int fightFlag;
    /// <summary>
    /// Frames left to count down while the next button is hidden: 550 after a wave ends, 60 when
    /// the next wave starts.
    /// </summary>
    public int disabletime = 60;
    public bool isGuide;
    /// <summary>
    /// Cleared once the countdown end has called onFightEnd, so that call starts only once.
    /// </summary>
    private bool lockupdate = true;
    private ParticlesControl summonskillEffect;
    /// <summary>
    /// True lets the countdown and the summoner recharge run; the actors_start and actors_stop
    /// events and the wave transitions switch it.
    /// </summary>
    public bool timeShow = true;
    private int summonskill;
    private int summonskillLevel = 1;
    private int targetsummonskill;
    private int targetsummonskillLevel = 1;
    /// <summary>
    /// needHandTip gates ShowHandTip and HideHandTip. isFirstHandTip stays true until the hint has
    /// been shown or dismissed, and until then changeAuto leaves the hint alone.
    /// </summary>
    private bool needHandTip = false;
    private bool isFirstHandTip = false;
    /// <summary>
    /// The hint bounces between these two local positions on its cell.
    /// </summary>
    private Vector3 handPos1 = new Vector3(40f, 140f, 0f);
    private Vector3 handPos2 = new Vector3(50f, 150f, 0f);

    protected override void Initialite()
    {
        base.Initialite();
        instance = this;
        heroList.CellRenderName = "FightRender";
        summonskillBNIcon = ObjectUtil.Find<UISprite>("icon", summonskillBN.transform);
        summonskillBNJishi = ObjectUtil.Find<UILabel>("jishi", summonskillBN.transform);
        summonskillBNquan = ObjectUtil.Find<UISprite>("quan", summonskillBN.transform);

        // Detaches the click handler from the summoner button so it stays inert until Update
        // re-attaches it when the recharge reaches zero.
        summonskillBNListener.onClick = (UIEventListener.VoidDelegate)Delegate.Remove(summonskillBNListener.onClick, new UIEventListener.VoidDelegate(ButtonClickHandler));
        autoBN.text = Localization.Get("autobn");
        autoSpend.text = "x 1";
        goldTxt.setValue(0, false, 0.5f);
        createTime = Time.time;
        killSpt.gameObject.SetActive(false);
        // Starts the recharge full, so the first summoner skill is ready after SUMMONCOUNT seconds
        // of running time.
        summonTime = SUMMONCOUNT;

        // These three listeners are removed again in Terminate.
        UIEventCenter.AddEventListener("fight_cast", fightCast);
        UIEventCenter.AddEventListener("actors_start", closeTime);
        UIEventCenter.AddEventListener("actors_stop", openTime);
        
        // At guide step 1211 the fight is flagged as guided, and refresh then ends with the pause
        // button hidden.
        if (Profile.Instance.userExtend.newstep == 1211)
        {
            isGuide = true;
        }
        else
        {
            isGuide = false;
        }

        needHandTip = false;
        isFirstHandTip = true;

        // Seeds the countdown value and the frame counter for the new fight.
        leftTime = AUTO_WAITTIME;
        fightFrameCount = 0;


    }

    public void gamePauseSet(GameObject go)
    {
    }

    public void fightCast(GameObject go)
    {
        // Casts the x coordinate to int, so only x of 1 or more counts as positive; values between
        // 0 and 1 truncate to 0.
        fightFlag = (int)go.transform.position.x;

    }

    public void closeTime(GameObject go)
    {
        // The actors_start event lets both timers run.
        timeShow = true;
    }

    public void openTime(GameObject go)
    {
        // The actors_stop event freezes both timers; Update then moves createTime forward each
        // frame.
        timeShow = false;
    }

    /// <summary>
    /// Locks player input: pause is grayed, the auto and summoner buttons are disabled, the lock
    /// overlay is shown, and auto is forced on so the battle plays itself. In fight report mode the
    /// speed toggle is locked too.
    /// </summary>
    void lockHandler()
    {
        zanting.graydisabled = true;
        autoBN.disabled = true;
        summonskillBN.disabled = true;
        lockSpt.gameObject.SetActive(true);
        autoFlag = true;

        if (BattleMain.Instance.modeId == UserFormationData.TYPE_FIHGTREPORT)
        {
            lockSpeed.gameObject.SetActive(true);
            autoSpend.disabled = true;
        }
    }

    /// <summary>
    /// Cell width and the number of cells the layout centres on; the list shifts by half a cell for
    /// each hero short of five.
    /// </summary>
    private static int CELL_WITH = 170;
    private static int MAXCELL = 5;
    /// <summary>
    /// Picks the summoner skill id and level for each side. A replayed fight report takes them from
    /// the report's user and enemy records. Otherwise they come from the profile, plus the enemy in
    /// PVP only. A missing level defaults to 1, and in report mode an empty default falls back to
    /// the first owned skill. With no own skill the button is hidden; otherwise its icon and
    /// recharge text come from the skill table.
    /// </summary>
    void summonskillRefresh()
    {
        if (BattleMain.Instance.modeId == UserFormationData.TYPE_FIHGTREPORT)
        {
            summonskill = BattleMain.Instance.reportInfo.getUserInfo().user.summonerSkillDefault;
            if (BattleMain.Instance.reportInfo.getUserInfo().userummonerSkill.Count > 0 && summonskill == 0)
            {
                summonskill = BattleMain.Instance.reportInfo.getUserInfo().userummonerSkill[0].id;
            }

            targetsummonskill = BattleMain.Instance.reportInfo.getEnemyInfo().user.summonerSkillDefault;

            var skillNow = BattleMain.Instance.reportInfo.getUserInfo().userummonerSkill.Find(item => item.id == this.summonskill);
            this.summonskillLevel = skillNow == null ? 1 : skillNow.level;

            var skillTargetNow = BattleMain.Instance.reportInfo.getEnemyInfo().userummonerSkill.Find(item => item.id == this.targetsummonskill);
            this.targetsummonskillLevel = skillTargetNow == null ? 1 : skillTargetNow.level;
        }
        else
        {
            summonskill = Profile.Instance.user.summonerSkillDefault;

            var skillNow = Profile.Instance.userummonerSkill.Find(item => item.id == this.summonskill);
            this.summonskillLevel = skillNow == null ? 1 : skillNow.level;
            if (BattleMain.Instance.IsPVP())
            {
                targetsummonskill = BattleMain.Instance.enemy.user.summonerSkillDefault;
                if (BattleMain.Instance.enemy.userummonerSkill != null)
                {
                    var skillTargetNow = BattleMain.Instance.enemy.userummonerSkill.Find(item => item.id == this.targetsummonskill);
                    this.targetsummonskillLevel = skillTargetNow == null ? 1 : skillTargetNow.level;
                }
            }           
        }


        if (summonskill == 0)
        {
            summonskillBN.gameObject.SetActive(false);
        }
        else
        {
            SkillInfoData skill;
            if (StaticData.Instance.skillDictionnary.TryGetValue(summonskill, out skill))
            {
                summonskillBNIcon.spriteName = skill.GetIcon();
                    summonskillBNJishi.text = TimeUtil.FormatTime((int)summonTime, 1);

            }
        }
    }

    /// <summary>
    /// Prepares the HUD for a normal battle, in order. Speed is restored and recorded before the
    /// controls are shown. The mode rules then lock or hide controls. The final changeAuto saves
    /// whatever autoFlag ended up as, including the forced true from lockHandler.
    /// </summary>
    public void refresh(ArrayList list)
    {
		if (Profile.Instance.userExtend.newstep == 1211)
		{
			zanting.gameObject.SetActive(false);
		}

        // Any stored value other than the text False means double speed, which runs Time.timeScale
        // at 1.5.
        if (PlayerPrefs.HasKey("autoSpend"))
        {
            string localSpeed = PlayerPrefs.GetString("autoSpend");
            if (localSpeed != "False")
            {
                autoSpend.text = "x 2";
                SpeedMode = 1.5f;
                Time.timeScale = SpeedMode;
            }
            else
            {
                autoSpend.text = "x 1";
                SpeedMode = 1f;
                Time.timeScale = SpeedMode;
            }
        }

        // While recording, the starting speed is logged at the full wave time as 2 for fast or 1
        // for normal. Playback reads it back for that time and applies it through SetSpeed.
        if (dataCache.Instance.isRecordReport && (!dataCache.Instance.isPlaybackReport))
        {
            int down = SpeedMode > 1f ? 2 : 1;
            PlaybackManager.instance.AddChangeSpeedTime(AUTO_WAITTIME, down);
        }

        if (dataCache.Instance.isPlaybackReport)
        {
            int down = PlaybackManager.instance.GetChangeSpeed(AUTO_WAITTIME);
            SetSpeed(down);
        }

        summonskillRefresh();
        zanting.gameObject.SetActive(true);
        autoBN.gameObject.SetActive(true);
        lockSpt.gameObject.SetActive(false);
        
        // In PVP outside the Huarongdao mode the controls are locked and auto is forced on.
        if (BattleMain.Instance.IsPVP())
        {
            if (BattleMain.Instance.modeId != UserFormationDataBase.TYPE_HUARONGDAO)
            {
                lockHandler();
            }
            awardSpt.gameObject.SetActive(false);
        }
        else if (BattleMain.Instance.modeId == UserFormationDataBase.TYPE_UNION_BOSS || BattleMain.Instance.modeId == UserFormationDataBase.TYPE_SUMMONER)
        {
            zanting.graydisabled = true;
            awardSpt.gameObject.SetActive(false);
        }
        else if (BattleMain.Instance.modeId == UserFormationDataBase.TYPE_TOLLGATE)
        {
            if (Profile.Instance.user.level < 3)
            {
                autoBN.gameObject.SetActive(false);
            }
            else
            {
                autoBN.gameObject.SetActive(true);
                if (PlayerPrefs.HasKey("autoFlag"))
                {
                    string obj = PlayerPrefs.GetString("autoFlag");
                    if (obj == "False")
                    {                        
                        autoFlag = false;
                    }
                    else
                    {                        
                        autoFlag = true;
                    }
                    changeAuto();
                }
            }
        }
        else if (BattleMain.Instance.modeId == UserFormationData.TYPE_FIHGTREPORT)
        {
            lockHandler();
            zanting.graydisabled = false;
            awardSpt.gameObject.SetActive(false);
        }

        // The list is walked from its last item, so cells come out in reverse order. Because
        // preNum stays set afterwards, later calls keep the first list.
        if (preNum == 0)
        {
            preNum = list.Count;
            ArrayList fightList = new ArrayList();
            for (int i = list.Count; i > 0; i--)
            {
                player pl = (list[i - 1] as GameObject).GetComponent<player>();
                fightList.Add(pl);
            }
            heroList.setData(fightList);
        }
        // Centres fewer than five heroes with integer math: 3 heroes give -330 + (2 * 170) / 2 =
        // -160, and 4 give -330 + 85 = -245.
        Function.SetLocalPostionX(heroList.transform, (-330 + (MAXCELL - preNum) * CELL_WITH / 2));
        numTxt.text = 1 + "/" + BattleMain.MAX_FIGHTNUM;
        boxTxt.text = 0 + "";

        changeAuto();
		
		// Runs last, so guided battles end with the pause button hidden despite the earlier
		// SetActive(true).
		zanting.gameObject.SetActive(!isGuide);
    }

    /// <summary>
    /// Grays the auto button when auto is off and saves the choice as the text True or False, which
    /// refresh compares with False. Once the first hint is over, the hand hint is shown exactly
    /// when auto is off.
    /// </summary>
    void changeAuto()
    {
            Function.SetGray(autoBN.gameObject, !autoFlag);
        PlayerPrefs.SetString("autoFlag", autoFlag.ToString());
        PlayerPrefs.Save();
        if (!isFirstHandTip)
        {
            handTip.gameObject.SetActive(!autoFlag);
        }
    }

    /// <summary>
    /// Moves the hint onto the given cell and starts its bounce, only the first time and only with
    /// auto off.
    /// </summary>
    public void ShowHandTip(GameObject cell)
    {
        if (needHandTip && isFirstHandTip && !autoFlag)
        {
            handTip.gameObject.SetActive(true);
            handTip.transform.parent = cell.transform;
            handTip.transform.localPosition = handPos1;
            isFirstHandTip = false;
            PlayHandAnimation(true);
        }
    }
    /// <summary>
    /// Dismisses the hint only if it currently sits on this cell, and stops it from coming back.
    /// </summary>
    public void HideHandTip(GameObject cell)
    {
        if (!needHandTip)
        {
            return;
        }
        if (handTip.transform.parent == cell.transform)
        {
            handTip.gameObject.SetActive(false);
            needHandTip = false;
            isFirstHandTip = false;
        }
    }

    private void PlayHandAnimation(bool isUp = true)
    {
        iTween.MoveTo(handTip.gameObject, iTween.Hash("position", (isUp) ? handPos2 : handPos1, "islocal", true, "time", 0.4f, "easeType", iTween.EaseType.easeInOutQuart,
                                                      "oncomplete", new Action(OnAnimationComplete)));
    }
    /// <summary>
    /// Loops the bounce: exactly at handPos1 the hint moves up to handPos2, and anywhere else it
    /// returns to handPos1.
    /// </summary>
    void OnAnimationComplete()
    {
        if (Vector3.Distance(handTip.transform.localPosition, handPos1) <= 0f)
        {
            PlayHandAnimation(true);
        }
        else
        {
            PlayHandAnimation(false);
        }
    }

    /// <summary>
    /// Guided version of refresh: every control, including the summoner button, stays hidden, and
    /// only the hero list and counters are set up the same way.
    /// </summary>
    public void refreshGuide(ArrayList list)
    {
        zanting.gameObject.SetActive(false);
        autoBN.gameObject.SetActive(false);
        lockSpt.gameObject.SetActive(false);
        summonskillBN.gameObject.SetActive(false);
        if (preNum == 0)
        {
            preNum = list.Count;
            ArrayList fightList = new ArrayList();
            for (int i = list.Count; i > 0; i--)
            {
                player pl = (list[i - 1] as GameObject).GetComponent<player>();
                fightList.Add(pl);
            }
            heroList.setData(fightList);
        }
        Function.SetLocalPostionX(heroList.transform, (-330 + (MAXCELL - preNum) * CELL_WITH / 2));
        numTxt.text = 1 + "/" + BattleMain.MAX_FIGHTNUM;
        boxTxt.text = 0 + "";
    }

    /// <summary>
    /// Ends a wave: stops both timers, starts a 550 frame countdown, clears the HUD, and shows the
    /// next button sliding 40 units left and back in a ping-pong loop.
    /// </summary>
    public void preNextUI(bool win)
    {
        timeShow = false;
        disabletime = 550;

        nextBN.gameObject.SetActive(true);
        BattleMain.Instance.hud.clearAll();
        TweenPosition tween = UITweener.Begin<TweenPosition>(nextBN.gameObject, 0.5f);
        tween.from = (nextBN.transform.localPosition + Vector3.left * 40);
        tween.to = nextBN.transform.localPosition;
        tween.style = UITweener.Style.PingPong;
        tween.PlayForward();
        PlayGuide();
    }

    /// <summary>
    /// Only our side's fifth kill adds to fivekillnum; streaks above five get no banner.
    /// </summary>
    public void showKillInfo(int killnum, player hero, player targethero, bool isOurSideLeft = true)
    {
        if (killnum == 5)
        {
            if (isOurSideLeft)
            {
                BattleMain.Instance.fivekillnum = BattleMain.Instance.fivekillnum + 1;
            }
        }
        if (killnum > 5)
        {
            return;
        }
        StartCoroutine(showKillHandler(killnum, hero, targethero, isOurSideLeft));
    }

    /// <summary>
    /// Fills the banner with killer and victim icons: NPCs use their own atlas, heroes the hero
    /// atlas loaded from Resources. The green and red markers swap sides with isOurSideLeft. The
    /// banner rises 20 units into place over 0.5 s and hides after 2.5 s.
    /// </summary>
    IEnumerator showKillHandler(int killnum, player hero, player targethero, bool isOurSideLeft)
    {
        killnumSpt.spriteName = "zi-" + killnum;
        heroImg1.atlas = (hero.hero == null ? hero.Npc.getIconAtlas() : (UnityEngine.Resources.Load("atlas/heroAtlas", typeof(UIAtlas)) as UIAtlas));
        heroImg1.spriteName = (hero.hero == null ? hero.Npc.icon : hero.hero.GetheroInfo().icon);
        heroImg2.atlas = (targethero.hero == null ? targethero.Npc.getIconAtlas() : (UnityEngine.Resources.Load("atlas/heroAtlas", typeof(UIAtlas)) as UIAtlas));
        heroImg2.spriteName = (targethero.hero == null ? targethero.Npc.icon : targethero.hero.GetheroInfo().icon);

        Function.SetLocalPostionX(greenSpt.transform, (!isOurSideLeft ? 100 : -100));
        Function.SetLocalPostionX(redSpt.transform, (isOurSideLeft ? 100 : -100));

        TweenPosition tween = UITweener.Begin<TweenPosition>(killSpt.gameObject, 0.5f);
        tween.from = (killSpt.transform.localPosition + Vector3.down * 20);
        tween.to = killSpt.transform.localPosition;
        tween.PlayForward();
        killSpt.gameObject.SetActive(true);
        if (killnum <= 5)
        {
            DelayPlaySound.playSoundNow(killnum + "kill_japan", false);
        }
        yield return new WaitForSeconds(2.5f);
        killSpt.gameObject.SetActive(false);
    }

    /// <summary>
    /// Starts the next wave: the countdown restarts from now, the label shows mapCount + 1
    /// (mapCount 2 reads 3 of the maximum), and the timers run again.
    /// </summary>
    public void resetNextData(int mapCount)
    {
        disabletime = 60;
        nextBN.gameObject.SetActive(false);
        createTime = Time.time;
        numTxt.text = (mapCount + 1) + "/" + BattleMain.MAX_FIGHTNUM;
        timeShow = true;
    }

    protected void Update()
    {
        //如果游戏不是暂停的  每帧加一次
        if (GamePauseUI.instance == null)
        {
            fightFrameCount++;
        }
       
        // Demo mode keeps only the frame counter; recharge, countdown and the time-out end are all
        // skipped.
        if (dataCache.Instance.isDemo)
        {
            return;
        }

        // One recharge timer serves both sides; it only drains while timeShow is true and is
        // clamped at zero.
        if (summonskill != 0 || targetsummonskill != 0)
        {
            if (timeShow)
            {
                summonTime -= Time.deltaTime;
			}
            summonTime = Mathf.Max(summonTime, 0f);

            if (summonskill != 0)
            {
                // Fill ratio of the recharge ring: 15 s left of 30 gives 0.5.
                summonskillBNquan.fillAmount = summonTime / SUMMONCOUNT;
                summonskillBNJishi.text = ((int)summonTime).ToString();
            }

			// At zero the player's button is re-armed and given its ready effect. With auto on,
			// each side with a skill casts. A successful cast resets summonTime to SUMMONCOUNT,
			// starting the next recharge.
			if (summonTime <= 0f)
			{
                if (summonskill != 0)
                {
                    summonskillBNJishi.enabled = false;

                    if (summonskillBNListener.onClick == null)
                    {
                        summonskillBNListener.onClick = ButtonClickHandler;
                    }
                    if (summonskillEffect == null || (!summonskillEffect.gameObject.activeSelf))
                    {
                        
                        summonskillEffect = Function.ParticleshowAlways("UI_jinengwancheng", summonskillBN.gameObject, summonskillEffect, true, 1, LayerMask.NameToLayer("UI"));
                    }
                        if (autoFlag)
                        {
                            showSummonerSkill(summonskill, 0);
                        }
                }
                if (targetsummonskill != 0 )
                {
                    if (autoFlag)
                    {
                        showSummonerSkill(targetsummonskill, 1);
                    }
                }
			}
			else
			{
                // While recharging, the ready effect is hidden and the seconds text is shown.
                if (summonskill != 0)
                {
                    if (summonskillEffect != null && (summonskillEffect.gameObject.activeSelf))
                    {
                        summonskillEffect.gameObject.SetActive(false);
                    }
                    summonskillBNJishi.enabled = true;
                }
            }
        }
        // disabletime counts frames, not seconds, and only while the next button is hidden.
        if (nextBN.gameObject.activeSelf == false)
        {
            if (disabletime > 0)
            {
                disabletime--;
            }
        }
        // Time spent with timeShow false is absorbed into createTime, so count holds still.
        if (timeShow == false)
        {
            createTime += Time.deltaTime;
        }
        // Seconds left in the wave: createTime 10, AUTO_WAITTIME 90 and Time.time 70.4 give
        // leftTime 29.6 and count 29.
        leftTime = createTime + AUTO_WAITTIME - Time.time;
        int count = Mathf.FloorToInt(createTime + AUTO_WAITTIME - Time.time);

        // Colosseum attack raises hitCoe as time runs short: 1.1 from 30 s left and 1.2 from 15 s;
        // showNextBattle resets it to 1.
        if (BattleMain.Instance != null && BattleMain.Instance.modeId == UserFormationDataBase.TYPE_COLOSSEUM_ATTACK)
        {
            if (count <= 30)
            {
                hitCoe = 1.1f;
            }

            if (count <= 15)
            {
                hitCoe = 1.2f;
            }
        }
        timeTxt.text = TimeUtil.FormatTime(count, 1);

        // At zero, unless the battle is already cleared, onFightEnd(false, true) starts once. It
        // runs on CoroutineUtil, so this UI's StopAllCoroutines doesn't stop it.
        if (lockupdate == true && count <= 0 && BattleMain.Instance && !BattleMain.Instance.clearFlag)
        {
            lockupdate = false;
            CoroutineUtil.Instance.StartCoroutine(BattleMain.Instance.onFightEnd(false, true));
        }
    }

    public float SpeedMode = 1;
    public float hitCoe = 1;

	void FixedUpdate()
	{
	}

    /// <summary>
    /// Applies a recorded speed code: 2 means 1.5x; anything else means 1x and resets the physics
    /// step to one frame at the target frame rate. During playback the choice is saved under
    /// autoSpendReport, leaving the autoSpend key that refresh reads unchanged.
    /// </summary>
    public void SetSpeed(int speed)
    {
        if (speed == 2)
        {
            autoSpend.text = "x 2";

            SpeedMode = 1.5f;
        }
        else
        {
            autoSpend.text = "x 1";
            SpeedMode = 1f;

            Time.fixedDeltaTime = 1f / Application.targetFrameRate;
        }

        bool speedSave = false;
        if (SpeedMode > 1f)
        {
            speedSave = true;
        }

        if (dataCache.Instance.isPlaybackReport)
        {
            PlayerPrefs.SetString("autoSpendReport", speedSave.ToString());
        }
        else
        {
            PlayerPrefs.SetString("autoSpend", speedSave.ToString());
        }
        PlayerPrefs.Save();

        Time.timeScale = SpeedMode;
    }

    public void pause()
    {
        // Opens the pause popup and hands it QuitFight.
        UIManager.Open<GamePauseUI>().SetPopUI(QuitFight);
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go == zanting.gameObject)
        {
            pause();
        }
        else if (go == nextBN.gameObject)
        {
            DelayPlaySound.playSoundNow(5);
            showNextBattle();
        }
        else if (go == autoBN.gameObject)
        {
            autoFlag = !autoFlag;
            changeAuto();
            // Turning auto on while the next button is showing advances at once.
            if (autoFlag && nextBN.gameObject.activeSelf)
            {
                showNextBattle();
            }
        }
        else if (go == summonskillBN.gameObject)
        {
            showSummonerSkill(summonskill);
        }
        else if (go == autoSpend.gameObject)
        {
            // Toggles between 1x and 1.5x. When recording, the switch is logged with the seconds
            // left in the wave, which playback reads back by time.
            if (this.SpeedMode == 1.0f)
            {
                autoSpend.text = "x 2";
                this.SpeedMode = 1.5f;

                if (dataCache.Instance.isRecordReport)
                {
                    PlaybackManager.instance.AddChangeSpeedTime(leftTime, 2);
                }
            }
            else
            {
                autoSpend.text = "x 1";
                this.SpeedMode = 1.0f;
                Time.fixedDeltaTime = 1f / Application.targetFrameRate;

                if (dataCache.Instance.isRecordReport)
                {
                    PlaybackManager.instance.AddChangeSpeedTime(leftTime, 1);
                }
            }
            bool speedSave = false;
            if (SpeedMode > 1f)
            {
                speedSave = true;
            }

            if (dataCache.Instance.isPlaybackReport)
            {
                PlayerPrefs.SetString("autoSpendReport", speedSave.ToString());
            }
            else
            {
                PlayerPrefs.SetString("autoSpend", speedSave.ToString());
            }
            PlayerPrefs.Save();

            Time.timeScale = this.SpeedMode;
        }
    }

    /// <summary>
    /// On first use, builds the hidden caster for a summoner skill: a new GameObject whose player
    /// is flagged as a summoner skill with the given level, side and skill id. It is cached per
    /// side, so later calls reuse it and only rerun initMap and setSkillNull.
    /// </summary>
    private player summonSkillGener(GameObject summonskillObjs, int level, int group, int skillId)
    {
        player pp = null;
        if (summonskillObjs == null)
        {
            ChallengeNpcInfoData ChData = new ChallengeNpcInfoData();
            ChData.skillId = skillId.ToString();
            summonskillObjs = new GameObject();
            summonskillObjs.AddComponent<player>();
            pp = summonskillObjs.GetComponent<player>();
            pp.init(false);
            pp.isSummonerSkill = true;
            pp.SummonerSkillLevel = level;
            pp.setValues(ChData);
            pp.group = group;
            pp.status = 0;

            if (group == 0)
            {
                this.summonskillObj = summonskillObjs;
            }
            else
            {
                this.targetsummonskillObj = summonskillObjs;
            }
        }
        else
        {
            pp = summonskillObjs.GetComponent<player>();
        }
        
        pp.initMap();
        pp.setSkillNull(pp.activeSkill);
        return pp;
    }

    /// <summary>
    /// Does nothing without a skill or while fightFlag is positive. Otherwise it restarts the
    /// shared recharge, disarms the button and casts. Group 0 is the player's skill aiming at
    /// p.m.hitList; group 1 is the enemy's aiming at p.m.attackList.
    /// </summary>
    private void showSummonerSkill(int skillId, int group = 0)
    {
        if (skillId == 0)
        {
            return;
        }

        if (fightFlag > 0)
        {
            return;
        }

        summonTime = SUMMONCOUNT;
		if (summonskillBNListener.onClick != null) 
		{
			summonskillBNListener.onClick = null;
		}

        player p = null;
        if (group == 0)
        {
            p = summonSkillGener(summonskillObj, this.summonskillLevel, group, skillId);
        }
        else if (group == 1)
        {
            p = summonSkillGener(targetsummonskillObj, this.targetsummonskillLevel, group, skillId);
        }
        
        if (group == 0)
        {
            p.chooseTarget(p.activeSkill, p.m.hitList);
        }
        else
        {
            p.chooseTarget(p.activeSkill, p.m.attackList);
        }
        
        StartCoroutine(summonerSkillEvent(p));
    }

    /// <summary>
    /// Works through a copy of the skill's events, leaving the skill's own list intact. Each pass
    /// walks the remaining events, adding one frame's deltaTime to t per event examined and waiting
    /// a frame after each one not yet due. The first due event runs, is removed, and the walk
    /// restarts.
    /// </summary>
    private IEnumerator summonerSkillEvent(player p)
    {
		
		float t = 0;
		ArrayList ev = p.activeSkill.events.Clone() as ArrayList;
		while (ev.Count > 0)
		{

			foreach (skillsEvent e in ev)
			{
				t += Time.deltaTime;
				if (t >= e.startTime)
				{
					// Type 1 places an effect at each target plus the event offset, turned 180
					// degrees about y for targets facing -1. The effect is parented to the target
					// and deleted after autoDel, or after 2 when autoDel is 0.
					if (e.type == 1)
					{
						foreach (GameObject go in p.activeSkill.toList)
						{
							skillFx E = dataCache.Instance.loadFightObj("Effects/" + e.res, e.scale);
							Vector3 edir = new Vector3(0, 0, 0);

							if (go.GetComponent<player>().direction == -1)
							{
								edir.y = 180;
							}
							E.transform.position = go.transform.position + e.pos;
							Quaternion qua = Quaternion.Euler(edir);
							E.transform.rotation = qua;
							if (e.autoDel == 0)
							{
								E.delayDel = 2;
							}
							else
							{
								E.delayDel = e.autoDel;
							}
							E.transform.parent = go.transform;
						}
					}

					if (e.type == 2)
					{
						if (p.activeSkill.skillDamage != null)
						{
							// Damage types 3 and 4 apply extra once to each active target through
							// onLife, differing only in the last argument; targets with status 4
							// or 6 are skipped.
							if (p.activeSkill.skillDamage.type == 3)
							{
								foreach (GameObject to in p.activeSkill.toList)
								{
                                    if (to.activeSelf)
                                    {
                                        if (to.GetComponent<player>().status == 4 || to.GetComponent<player>().status == 6)
                                        {
                                            continue;
                                        }
                                        to.GetComponent<player>().onLife(p.activeSkill.skillDamage.extra, null, false, 0, 1);
                                    }
								}
							}

							if (p.activeSkill.skillDamage.type == 4) 
							{
								foreach (GameObject to in p.activeSkill.toList)
								{
                                    if (to.activeSelf)
                                    {
                                        if (to.GetComponent<player>().status == 4 || to.GetComponent<player>().status == 6)
                                        {
                                            continue;
                                        }
                                        to.GetComponent<player>().onLife(p.activeSkill.skillDamage.extra, null, false, 0, 2);
                                    }
								}
							}

							// Type 7 splits extra into times equal hits: extra 300 with times 3
							// gives three hits of 100, spaced by property seconds.
							if (p.activeSkill.skillDamage.type == 7)
							{
								StartCoroutine(summonerSkillHit(p.activeSkill, p.activeSkill.skillDamage.extra / p.activeSkill.skillDamage.times, p.activeSkill.skillDamage.times, p.activeSkill.skillDamage.property));
							}
						}
						else
						{
							// A skill without damage data applies its buffs instead.
							p.playSkillAddBuff(p.activeSkill);
						}
					}
					ev.Remove(e);
					break;
				}
				yield return new WaitForEndOfFrame();
			}

		}
    }

    /// <summary>
    /// Hits every active target count times, skipping status 4 or 6, and waits interval seconds
    /// between rounds; a zero or negative interval becomes 0.1 s.
    /// </summary>
    private IEnumerator summonerSkillHit(skillsData skillNow, float hit, int count, float interval)
    {
        if (interval <= 0f)
        {
            interval = 0.1f;
        }
        for (int i = 0; i < count; i++)
        {
            foreach (GameObject to in skillNow.toList)
            {
                if (to.activeSelf)
                {
                    if (to.GetComponent<player>().status == 4 || to.GetComponent<player>().status == 6)
                    {
                        continue;
                    }
                    to.GetComponent<player>().onLife(hit, null, false, 0, 0);
                }
            }
            yield return new WaitForSeconds(interval);
        }
    }

    /// <summary>
    /// Moves on from a finished wave: resets the colosseum damage bonus, calls BattleMain's award
    /// box and end-of-wave life handlers, hides the next button and stops the map music.
    /// </summary>
    public void showNextBattle()
    {
        hitCoe = 1;
        
        BattleMain.Instance.awardBoxHandler(0);
        nextBN.gameObject.SetActive(false);
        BattleMain.Instance.addEndPowerLife(true);

		if (BattleMain.Instance != null && BattleMain.Instance.terrain != null) 
		{
			BattleMain.Instance.terrain.GetComponent<map>().stopMusic();
		}

    }

    private void QuitFight()
    {
        // Started on MainGame rather than this UI, so it keeps running after Terminate calls
        // StopAllCoroutines.
        MainGame.instance.StartCoroutine(BattleMain.Instance.OpenBeforeUI(false, false));

    }

    /// <summary>
    /// Restores normal time scale, removes the three listeners added in Initialite and clears the
    /// static instance. It stops this UI's coroutines, including running skill events and kill
    /// banners, then destroys the ready effect and both cached summoner skill casters.
    /// </summary>
    protected override void Terminate()
    {
        Time.timeScale = 1;
        UIEventCenter.RemoveEventListener("fight_cast", fightCast);
        UIEventCenter.RemoveEventListener("actors_start", closeTime);
        UIEventCenter.RemoveEventListener("actors_stop", openTime);
        instance = null;
        StopAllCoroutines();

        if (summonskillEffect && summonskillEffect != null)
        {
            Destroy(summonskillEffect);
            summonskillEffect = null;
        }

        if(summonskillObj != null)
        {
            Destroy(summonskillObj);
        }
        if(targetsummonskillObj != null)
        {
            Destroy(targetsummonskillObj);
        }

        summonskillObj = null;
        targetsummonskillObj = null;
        base.Terminate();
    }

    public void PlayGuide()
    {

    }

    /// <summary>
    /// Counts Update frames during which GamePauseUI.instance is null.
    /// </summary>
    public int fightFrameCount = 0;

    /// <summary>
    /// Seconds left in the wave, refreshed every Update and recorded with speed changes.
    /// </summary>
    public float leftTime = 0;
    public bool isPause = false;
}
