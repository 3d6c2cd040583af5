/*
 * Renders one union-war boss card and opens its challenge popup when tapped. OnDataChange looks up
 * the boss's static NPC info by the ChallengeInfoData id. It treats the boss as unlocked when that
 * id is at most the user's showBossId, darkens or lights the card to match, and fills the name and
 * health from the live UnionBossData. The unlocked flag it stores gates ButtonClickHandler, so
 * clicks do nothing until data has been set.
 */
using UnityEngine;


public class UnionWarRender : UIZoomButton
	{

	private UITexture card; //卡牌的背景图片
	private UITexture heroImg; //英雄的头像图片

	private UISlider bloodBar; //boss血量的滑块
	private UILabel barTxt; //滑块上显示百分比的文字

	private UILabel nameTxt; //boss的名字

	private Transform openSpt;

	private UIEventListener btnListener;

	private ChallengeInfoData info;
	private ChallengeNpcInfoData npcInfo;
	private UISprite cardIcon;
	public UILabel dieTxt;
	private bool isopen=false;
	
	protected override void Initialite()
	{
		base.Initialite();
		Transform transform = base.transform;
		this.card = ObjectUtil.Find<UITexture>("card", transform).GetComponent<UITexture>();
		this.heroImg = ObjectUtil.Find<UITexture>("heroImg", transform).GetComponent<UITexture>();
		this.nameTxt = ObjectUtil.Find<UILabel>("nameTxt", transform).GetComponent<UILabel>();
		this.openSpt = ObjectUtil.Find<Transform>("openSpt", transform).GetComponent<Transform>();

		// bloodBar and barTxt sit under openSpt, so toggling openSpt shows or hides both at once.
		this.bloodBar = ObjectUtil.Find<UISlider>("openSpt/bloodBar", transform).GetComponent<UISlider>();
		this.barTxt = ObjectUtil.Find<UILabel>("openSpt/barTxt", transform).GetComponent<UILabel>();
		this.dieTxt = ObjectUtil.Find<UILabel>("dieTxt", transform).GetComponent<UILabel>();
		this.cardIcon = ObjectUtil.Find<UISprite>("cardIcon", transform).GetComponent<UISprite>();
		this.dieTxt.text= Localization.Get ("journeydie");

		// The listener is on the card's own GameObject, so a tap anywhere on the card reaches
		// ButtonClickHandler.
		this.btnListener = UIEventListener.Get(this.gameObject);
		this.btnListener.onClick = new UIEventListener.VoidDelegate (this.ButtonClickHandler);


	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (this.isopen)
		{
			UIManager.Open<UnionWarBossPopup>().refresh(this.info,npcInfo);
			DelayPlaySound.playSoundNow("vteamboss_"+this.info.id,true);
		}
	}

	protected override void OnDataChange(object pro)
	{
		base.OnDataChange(this.data);
		if (this.data == null)
		{
			return;
		}
		this.info = (this.data as ChallengeInfoData);
		this.npcInfo=UserUnionData.getNpcInfo (this.info.id);
		if(this.npcInfo!=null)
		{
			// The frame texture index is rank minus one, e.g. rank 3 loads "kapai-2".
			this.card.mainTexture = Util.GetAlphaIcon ("kapai-"+(this.npcInfo.rank-1));
			this.heroImg.mainTexture = Util.GetIconTexture ("big_" + (this.npcInfo.image));
			// Ids up to showBossId are open, e.g. ids 1 to 4 when showBossId returns 4.
			this.isopen=((int)this.info.id <= Profile.Instance.userUnion.showBossId());
			if (this.isopen) {
				Function.SetDark (this.heroImg, false);
				Function.SetDark (this.card, false);
				Function.SetDarkAll (this.cardIcon.gameObject, false);
			}
			else{
				Function.SetDark (this.heroImg, true);
				Function.SetDark (this.card, true);
				Function.SetDarkAll (this.cardIcon.gameObject, true);
			}
			this.nameTxt.text = this.isopen? this.npcInfo.name: Localization.Get("equipsyngoto");
			this.openSpt.gameObject.SetActive (this.isopen);
			// Hidden first so that only the defeated branch below turns it back on.
			this.dieTxt.gameObject.SetActive (false);
			if(this.isopen)
			{
				UnionBossData boss=Profile.Instance.userUnion.getUnionWarBossById (this.info.id);
				if (boss!=null)
				{ 
					// Fill is current hp over the NPC's max hp, clamped to 0..1; 250 of 1000 gives
					// 0.25.
					this.bloodBar.value = Mathf.Clamp01((float)boss.hp / (float)this.npcInfo.hp);
					this.barTxt.text =UnionBossChallengeData.showHarm(boss.hp,this.npcInfo.hp);
					// A defeated boss swaps the bar for the defeat label and darkens the hero
					// image, while the card frame stays lit.
					if(boss.hp<=0)
					{
						Function.SetDark(this.heroImg,true);
						this.dieTxt.gameObject.SetActive (true);
						this.openSpt.gameObject.SetActive (false);
					}
				} 
				else
				{ 
					// With no live boss record the bar shows full health.
					this.bloodBar.value = 1;
					this.barTxt.text = "100%";
				}
					
				
				
			} 
		}
	
	}
}
