/*
 * Shows the Huarongdao journey map. Initialite loads two map textures, then either requests state
 * with RpcHuarongdaogetinfo when Profile.Instance.userHuarongdao is null or refreshes straight
 * away. refresh binds each static stage to a pre-placed JourneyRender child and shows the resets
 * left under the VIP allowance. The reset button confirms and then reruns Begin(1), which forces a
 * server refresh and scrolls the view after the frame ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class JourneyPanel : BaseJourneyPanel, IPushPanel
{

	public static JourneyPanel instance;
	private int leftnum;
	private List<JourneyRender> journeyitems=new List<JourneyRender>();
	public int currentId=0;
	private UITexture map1;
	private UITexture map2;

	public JourneyPanel ()
	{
	}

	protected override void Initialite()
	{
		base.Initialite ();
		instance = this;
		titleTxt.text = Localization.Get ("functype1");
		resetBN.text = Localization.Get ("journryresetbn");
		awardBN.text = Localization.Get ("journeyawardbn");
		ruleBN.text = Localization.Get ("journeyrulebn");
		map1=ObjectUtil.Find<UITexture>("Container/scrollPanel/content/map1",this.transform);
		map2=ObjectUtil.Find<UITexture>("Container/scrollPanel/content/map2",this.transform);
		map1.mainTexture = Util.GetCampaignMap( "huarongdaoditu1");
		map2.mainTexture = Util.GetCampaignMap( "huarongdaoditu2");
		if (Profile.Instance.userHuarongdao == null) {
			StartCoroutine(Begin(0));
		} 
		else {
			refresh(true);
		}
	}
	public IEnumerator Begin(int forcerefresh)
	{
		yield return StartCoroutine(new RpcHuarongdaogetinfo(forcerefresh).execute());
		refresh(false);
		// Waits until the end of the frame before scrolling; only the forced refresh scrolls back
		// by 100.
		yield return new WaitForEndOfFrame();
		if (forcerefresh == 1) {
			scrollPanel.GetComponent<UIScrollView>().Scroll(-100f);
		}
	}


	/// <summary>
	/// The dictionary is keyed from 1, so child "item0" receives stage 1 and "itemN" receives stage
	/// N+1; a child must exist for every stage.
	/// </summary>
	private void initMapData()
	{
		int maxcount = StaticData.Instance.huarongDicitonry.Values.Count;
		for(int i=0;i<maxcount;i++)
		{
			JourneyRender item=ObjectUtil.Find<JourneyRender>("Container/scrollPanel/content/item"+i,this.transform);
			item.data=StaticData.Instance.huarongDicitonry[i+1];
			journeyitems.Add(item);
		}
	}
	public void refresh(bool autonext = true)
	{
		currentId = UserHuarongdaoData.getHuarongId();
		initMapData ();
		VipInfoData vipdata=Profile.Instance.user.getVip();
		// VIP allowance minus resets used, floored at 0; 3 allowed with 5 used shows 0.
		leftnum = Mathf.Max(0,vipdata.huarong-Profile.Instance.userExtend.huarongdaoTimes);
		numTxt.text = string.Format (Localization.Get ("journeylefttip"), leftnum);
		// Past stage 7 the map scrolls forward so the current stage is in view.
		if (currentId > 7) {
			scrollPanel.GetComponent<UIScrollView>().Scroll(100f);
		}
	}
	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if(go == awardBN.gameObject)
		{
			UIManager.Open<ShopUI>().setShopType(5);
		}
		else if(go == ruleBN.gameObject)
		{
			UIManager.Open<RulePopup>().setText(Localization.Get ("funcruletitle"),Localization.Get ("journryrule"));
		}
		else if(go == resetBN.gameObject)
		{
			// With no resets left, a tip is shown instead of the confirmation.
			if(leftnum<=0){
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get ("journeynull"));
			}
			else{
			UIManager.Open<PopUpUI>().SetPopUI(2,Localization.Get ("journeyask"),null,null,resetHandler);
			}
		}
	}
	private void resetHandler(GameObject go,bool confirm)
	{
		if(confirm)
		{
		StartCoroutine (Begin(1));
		}
	}
	protected override void Terminate()
	{
		instance = null;
		base.Terminate();
	}
}
