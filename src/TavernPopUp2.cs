/*
 * Plays the ball-reveal sequence for a tavern draw and then grants the rewards. Begin starts a
 * chain: a background glow, then either seven balls coloured by each reward's hero star or item
 * quality, or one centre ball for a single reward. Seven balls gather to CENTERPOS and spread
 * back, with iTween completion callbacks counted in playCount. After that, ShowEffect,
 * DoShowEffect and DisplayItem burst and reveal one ball per step, advancing aniCount.
 * SkipAnimation stops that chain and reveals everything at once. Either path ends by granting the
 * Award, clearing TavernUI2's buying flag and showing the rebuy and OK buttons.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TavernPopUp2 : BaseTavernPopUp2, IModal
{
    private const float INIT_HEIGHT = 640;
	private const float INIT_WIDTH = 960;
	
    public static TavernPopUp2 Instance;
	
    /// <summary>
    /// Local position the balls move to during the gathering animation.
    /// </summary>
    private Vector3 CENTERPOS = new Vector3(6f,53f,0);
    /// <summary>
    /// Number of balls in the multi-reward layout; the reveal chain stops once aniCount reaches it.
    /// </summary>
    private int BALL_NUMBER = 7;
    /// <summary>
    /// Index into ballList and rewardsList of the ball currently being revealed.
    /// </summary>
    private int aniCount;
    private ItemToolTip itemToolTip;

    private ParticlesControl openBallEffect;
    private ParticlesControl ballEffect;
    private ParticlesControl openingEffect;
    /// <summary>
    /// Start positions of the balls, in the same order as ballList, used to move them back after
    /// gathering.
    /// </summary>
    private List<Vector3> ballPosList = new List<Vector3>();
    private List<UIWidget> ballList = new List<UIWidget>();
    /// <summary>
    /// Ball particle effects keyed by 1-based ball number. Dictionary.Add throws if a number
    /// repeats.
    /// </summary>
    private Dictionary<int, ParticlesControl> effectsList = new Dictionary<int, ParticlesControl>();

    public List<ItemData> rewardsList;
    
    /// <summary>
    /// Counts iTween completion callbacks so that the next stage starts once per animation rather
    /// than once per ball.
    /// </summary>
    private int playCount;

    protected override void Initialite() {
        base.Initialite();
        Instance = this;
		
		InitSceneSize();

        buyBtn.text = Localization.Get("tavernRebuy");
        okBtn.text = Localization.Get("okBN");
        bg.mainTexture = Util.GetImgMap("tavernBg2");
        ballGroup1.gameObject.SetActive(false);
        ballGroup2.gameObject.SetActive(false);
        buyBtn.gameObject.SetActive(false);
        okBtn.gameObject.SetActive(false);
    }

	private void InitSceneSize() {
		int height = UIManager.mainheight;
    	// Height divided by the 640 design height gives the scale. The width is the larger of the
    	// screen width and 960 scaled; for example, height 720 gives scale 1.125 and a width of at
    	// least 1080, so the background keeps at least the design aspect.
    	float scale = height / INIT_HEIGHT;
    	int width = Mathf.Max(UIManager.mainwidth, (int)(INIT_WIDTH * scale));
    	
    	bg.height = height;
    	bg.width = width;
    }

    public void Begin() {
        StartCoroutine(DoBegin());
    }

    private IEnumerator DoBegin()
    {
        // 背景发光
        openingEffect = Function.ParticleshowAlways("UI_jiuguan_quanping", bg.gameObject, openingEffect, true, 1, "UI");
        openingEffect.transform.localScale = new Vector3(310f,320f,1f);
        
        // 等背景发光播成什么样子......
        yield return new WaitForSeconds(0.5f);
        // 抽到的物品多于一个
        if(rewardsList.Count > 1){
            ballGroup1.gameObject.SetActive(true);
            ballList.Add(ball1);
	        ballList.Add(ball2);
	        ballList.Add(ball3);
	        ballList.Add(ball4);
	        ballList.Add(ball5);
	        ballList.Add(ball6);
	        ballList.Add(ball7);

            for(int i =0; i < ballList.Count; i++){
                UISprite pic = ObjectUtil.Find<UISprite>("ball", ballList[i].transform).GetComponent<UISprite>();
                // The ball number is read from the name after its first four characters, minus
                // one, so a ball whose name ends in 3 there reads rewardsList[2]. With more than
                // one reward, the list therefore needs an entry for each of the seven balls.
                int idx = int.Parse(ballList[i].name.Substring(4)) - 1;
                ItemData item = rewardsList[idx];
                // Cleared so the call is not handed the previous ball's effect.
                ballEffect = null;

                // 记录球初始位置（用于球抖动后复位）
                ballPosList.Add(ballList[i].transform.localPosition);

                // Heroes of three or more stars and items of quality 5 or more get the first
                // sprite and effect. Heroes of two or fewer stars and items of quality 3 to 4 get
                // the second, and lower-quality items get a third. Rewards of other types keep the
                // default sprite and get no effect.
                if (item.GetItemType() == 2) {
                    int star = item.getHero().getHeroStar(0).star;
                    if(star >= 3){
                        pic.spriteName = "longzhu-caise";
                        ballEffect = Function.ParticleshowAlways("UI_jiuguan_longzhu_cai", pic.gameObject, ballEffect, true, 1, "UI");
                        effectsList.Add(idx + 1, ballEffect);
                    }else if(star <= 2){
                        pic.spriteName = "longzhu-jinse";
                        ballEffect = Function.ParticleshowAlways("UI_jiuguan_longzhu_huang", pic.gameObject, ballEffect, true, 1, "UI");
                        effectsList.Add(idx + 1, ballEffect);
                    }
                } else if (item.GetItemType() == 1) {
                    int quality = item.GetQuality();
                    if(quality >= 5){
                        pic.spriteName = "longzhu-caise";
                        ballEffect = Function.ParticleshowAlways("UI_jiuguan_longzhu_cai", pic.gameObject, ballEffect, true, 1, "UI");
                        effectsList.Add(idx + 1, ballEffect);
                    }else if(quality <= 4 && quality >2) {
                        pic.spriteName = "longzhu-jinse";
                        ballEffect = Function.ParticleshowAlways("UI_jiuguan_longzhu_huang", pic.gameObject, ballEffect, true, 1, "UI");
                        effectsList.Add(idx + 1, ballEffect);
                    }
                    else{
                        pic.spriteName = "longzhu-yinse";
                        ballEffect = Function.ParticleshowAlways("UI_jiuguan_longzhu_bai", pic.gameObject, ballEffect, true, 1, "UI");
                        effectsList.Add(idx + 1, ballEffect);
                    }
                }
            }
        }else {
            // 只抽到了1个物品，则只显示中间的球
            ballGroup2.gameObject.SetActive(true);
            ballList.Add(ball);
            // Only the single ball gets its tooltip listener here; in the multi-ball path the
            // listener is attached as each item is revealed.
            AwardRender award = ObjectUtil.Find<AwardRender>("rewardItem", ball.transform);
            UIEventListener.Get(award.gameObject).onPress = ShowToolTip;
            ItemData item = rewardsList[0];
            UISprite pic = ObjectUtil.Find<UISprite>("ball", ball.transform).GetComponent<UISprite>();
            if (item.GetItemType() == 2) {
                int star = item.getHero().getHeroStar(0).star;
                if(star >= 3){
                    pic.spriteName = "longzhu-caise";
                    ballEffect = Function.ParticleshowAlways("UI_jiuguan_longzhu_cai", pic.gameObject, ballEffect, true, 1, "UI");
                    effectsList.Add(1, ballEffect);
                }else if(star <= 2){
                    pic.spriteName = "longzhu-jinse";
                    ballEffect = Function.ParticleshowAlways("UI_jiuguan_longzhu_huang", pic.gameObject, ballEffect, true, 1, "UI");
                    effectsList.Add(1, ballEffect);
                }
            }else if (item.GetItemType() == 1) {
                int quality = item.GetQuality();
                if(quality >= 5){
                    pic.spriteName = "longzhu-caise";
                    ballEffect = Function.ParticleshowAlways("UI_jiuguan_longzhu_cai", pic.gameObject, ballEffect, true, 1, "UI");
                    effectsList.Add(1, ballEffect);
                }else if(quality <= 4 && quality > 2) {
                    pic.spriteName = "longzhu-jinse";
                    ballEffect = Function.ParticleshowAlways("UI_jiuguan_longzhu_huang", pic.gameObject, ballEffect, true, 1, "UI");
                    effectsList.Add(1, ballEffect);
                }
                else{
                    pic.spriteName = "longzhu-yinse";
                    ballEffect = Function.ParticleshowAlways("UI_jiuguan_longzhu_bai", pic.gameObject, ballEffect, true, 1, "UI");
                    effectsList.Add(1, ballEffect);
                }
            }
            // The single ball skips the gathering animation, so this pause gives time before its
            // burst.
            yield return new WaitForSeconds(1.0f);
        }
        
        CollapaseAnimation();
    }

    private void CollapaseAnimation() {
        if(rewardsList.Count > 1){
            StartCoroutine(DoCollapaseAnimation());
        } else {
            ShowEffect();
        }
    }

    // 球的聚集动画
    private IEnumerator DoCollapaseAnimation() {
        yield return new WaitForSeconds(0.5f);
        // Reset before the moves start, since CollapaseComplete counts up from zero.
        playCount = 0;

        for(int i = 0; i< ballList.Count;i++){
            // Each move calls CollapaseComplete when it finishes, so seven moves produce seven
            // callbacks.
            iTween.MoveTo(ballList[i].gameObject,iTween.Hash("position",CENTERPOS,"time",0.3f,"islocal",true,"easeType","easeInOutQuad","oncomplete",new System.Action(CollapaseComplete)));
        }
    }

    private void CollapaseComplete()
    {
        // Earlier callbacks only increment the count. With 7 balls, the first six raise playCount
        // from 0 to 6, and the seventh sees 6 >= 6 and starts the expansion.
        if(playCount >= ballList.Count-1) {
            ExpandAnimation();
        } else{
            playCount++;
        }
    }

    // 球的分散动画
    private void ExpandAnimation()
    {
        StartCoroutine(DoExpandAnimation());
    }
    private IEnumerator DoExpandAnimation() {
        yield return new WaitForSeconds(0.5f);
        playCount =0;

        for(int i = 0; i< ballList.Count;i++){
            // ballPosList[i] matches ballList[i] because both were filled in the same loop in
            // DoBegin.
            iTween.MoveTo(ballList[i].gameObject,iTween.Hash("position",ballPosList[i],"time",0.3f,"islocal",true,"easeType","easeInOutQuad","oncomplete",new System.Action(ExpandComplete)));
        }
    }
    
    private void ExpandComplete()
    {
        // Counts the same way as CollapaseComplete, so the last return move starts the reveal.
        if(playCount >= ballList.Count-1) {
            ShowEffect();
        } else{
            playCount++;
        }
    }

    private void ShowEffect() {
        skipBtn.gameObject.SetActive(true);
        // SkipAnimation sets aniCount to BALL_NUMBER, so no further reveal starts here after a
        // skip.
        if(aniCount < BALL_NUMBER) {
            StartCoroutine(DoShowEffect());
        }
    }

    // 球的破裂特效
    private IEnumerator DoShowEffect(){
        UISprite pic = ObjectUtil.Find<UISprite>("ball", ballList[aniCount].transform).GetComponent<UISprite>();
        openBallEffect = null;
        // Burst effect on the ball sprite. Half a second later the sprite is hidden and the reward
        // item is shown in its place.
        openBallEffect = Function.ParticleshowAlways("UI_jiuguan_longzhu_baozha", pic.gameObject, openBallEffect, true, 2, "UI");
        yield return new WaitForSeconds(0.5f);
        pic.gameObject.SetActive(false);
        if(aniCount < BALL_NUMBER){
            StartCoroutine(DisplayItem());
        }
        yield return null;
    }

    // 物品出现
    private IEnumerator DisplayItem()
    {
        UIWidget ball = ballList[aniCount];
        // The reward is chosen by aniCount, the position in ballList, not by the number parsed
        // from the ball name in DoBegin.
        ItemData item = rewardsList[aniCount];
        //碎片 展示炫耀动画是英雄
        if (item.GetItemType() == 2)
        {
            // The hero is shown in GainHeroUI first, and the reveal waits for that window to
            // close. An owned hero is converted only after refresh, so the ball shows the
            // converted item.
            GainHeroUI ghu = UIManager.Open<GainHeroUI>();
            ghu.refresh(item, false);
            ghu.close = false;
            
            //如果已经拥有，就显示成碎片
            if (Profile.Instance.getHeroDataById(item.itemId) != null) {
                item = ItemData.HeroToSoul(item);
            }
            yield return StartCoroutine(ghu.waitForClose());
        }
        AwardRender award = ObjectUtil.Find<AwardRender>("rewardItem", ball.transform);
        award.gameObject.SetActive(true);

        award.data = item;
        UIEventListener.Get(award.gameObject).onPress = ShowToolTip;

        yield return new WaitForSeconds(0.1f);

        // The reveal ends after the only ball or after the seventh (aniCount 6). Otherwise
        // aniCount advances and ShowEffect reveals the next ball.
        if(ballList.Count == 1 || aniCount == BALL_NUMBER - 1) {
            skipBtn.gameObject.SetActive(false);

            // The full rewardsList is granted, not the converted items shown on the balls.
            Award awa = new Award(rewardsList, null);
            awa.getAward(0, string.Empty);
            TavernUI2.Instance.buying = false;

            buyBtn.gameObject.SetActive(true);
            okBtn.gameObject.SetActive(true);
        }
        else {
            aniCount++;
            ShowEffect();
        }
    }

    private void SkipAnimation() {
        // Stops every coroutine on this popup, including the reveal chain and any wait on
        // GainHeroUI, so no later step of that chain runs.
        StopAllCoroutines();

        skipBtn.gameObject.SetActive(false);

        aniCount = BALL_NUMBER;
        for(int idx = 0; idx < ballList.Count; ++idx) {
            var ball = ObjectUtil.Find<UISprite>("ball", ballList[idx].transform).GetComponent<UISprite>();
            var reward = ObjectUtil.Find<AwardRender>("rewardItem", ballList[idx].transform);

            ball.gameObject.SetActive(false);

            var item = rewardsList[idx];
            // Owned heroes are converted as in DisplayItem, but without opening GainHeroUI.
            if (item.GetItemType() == 2 && Profile.Instance.getHeroDataById(item.itemId) != null) {
                item = ItemData.HeroToSoul(item);
            }

            reward.gameObject.SetActive(true);
            reward.data = item;
            UIEventListener.Get(reward.gameObject).onPress = ShowToolTip;
        }

        Award awa = new Award(rewardsList, null);
        awa.getAward(0, string.Empty);
        TavernUI2.Instance.buying = false;

        buyBtn.gameObject.SetActive(true);
        okBtn.gameObject.SetActive(true);
    }

    void ShowToolTip(GameObject go, bool v) 
    {
        itemToolTip = ItemToolTip.Begin(v, transform, itemToolTip, go.GetComponent<AwardRender>().data as ItemData);
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        if (go == buyBtn.gameObject)
        {
            // Rebuy and OK are ignored while TavernUI2 still reports a purchase in progress; skip
            // is handled at any time.
            if (TavernUI2.Instance.buying)
            {
                return;
            }
            // The popup closes before TavernUI2 starts the next draw.
            UIManager.Close(this);
            TavernUI2.Instance.ContinueBuy();
        }
        else if (go == okBtn.gameObject)
        {
            if (TavernUI2.Instance.buying)
            {
                return;
            }
            UIManager.Close(this);
        }
        else if (go == skipBtn.gameObject) {
            SkipAnimation();
        }
    }

    protected override void Terminate()
    {
        if (itemToolTip && itemToolTip != null)
        {
            Destroy(itemToolTip);
            itemToolTip = null;
        }
        // Cleared so that the lists no longer hold this popup's balls and effects after it closes.
        ballList.Clear();
        effectsList.Clear();
        // During the guide, the TavernUI2 object is made active again when this popup closes.
        if(Profile.Instance.userExtend.isInGuide()) {
            TavernUI2.Instance.gameObject.SetActive(true);
        }
        base.Terminate();
    }
}
