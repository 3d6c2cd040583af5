/*
 * Runs the alchemy popup, where the player pays a cost for a gain a limited number of times set by
 * VIP level. refresh works out the remaining uses and fills in the next use's cost, gain and
 * button layout. useBN1 buys one use after a confirm popup, and useBN2 buys every remaining use in
 * a coroutine. refreshResState adds one result record to the list and runs refresh again. The
 * static instance reaches the open popup until Terminate clears it.
 */
using System.Collections;
using System.Collections.Generic;

public class AlchemyPopup : BaseAlchemyPopup, IForward, IModal
{
	public static AlchemyPopup instance;
	public static string ALCHEMY_ICON = "task_icon11";
	
	/// <summary>
	/// Remaining uses are the VIP midas allowance minus the midasTimes already used, recomputed in
	/// refresh; zero or less means none are left.
	/// </summary>
	private int leftnum = 0;
	/// <summary>
	/// Holds the result records, newest first, each a cost_gain_crit_ string that AlchemyRender
	/// splits.
	/// </summary>
	public ArrayList curlist;
	
	protected override void Initialite ()
	{
		base.Initialite (UIBase.HomeButtonType.SHOW,null);
		instance=this;
		list.CellRenderName="AlchemyRender";
		this.curlist = new ArrayList();
		tipTxt.text = Localization.Get("alchemytip");
		useBN2.text = Localization.Get("alchemybn2");
		nullTxt.text = Localization.Get("alchemynulltip");
		bottomSpt.gameObject.SetActive(false);
		refresh();
	}
	
	protected override void ButtonClickHandler (UnityEngine.GameObject go)
	{
		if (go == closeBN.gameObject) {
			UIManager.Close(this);
		} else if (go == useBN1.gameObject) {
			// With no uses left the same button opens the VIP details panel, which matches the
			// alchemybn3 label set in refresh.
			if (leftnum > 0) {
				if (checkPrice()) {
					UIManager.Open<PopUpUI>().SetPopUI(2,string.Format(Localization.Get("alchemyasknow"),int.Parse(numTxt1.text),1),null,null,startRpc1);
				}
			}else{
				VIPPanel _vippanel =UIManager.Open<VIPPanel>();
				_vippanel.IsDetail=true;
			}
		}else if (go == useBN2.gameObject) {
			// Both buttons stay disabled until the confirm is cancelled or midasHandler finishes,
			// so a second batch cannot start meanwhile.
			useBN1.disabled=true;
			useBN2.disabled=true;
			UIManager.Open<PopUpUI>().SetPopUI(2,string.Format(Localization.Get("alchemyasknow"),midasAllCost(),leftnum),null,null,startRpc2);
		}
	}
	
	private void startRpc1(UnityEngine.GameObject go, bool confirm){
		if(confirm){
			new RpcUsermidas().GetRequest();
		}else{
			useBN1.disabled=false;
			useBN2.disabled=false;
		}
	}
	
	private void startRpc2(UnityEngine.GameObject go, bool confirm){
		if(confirm){
			this.StartCoroutine(midasHandler());
		}else{
			useBN1.disabled=false;
			useBN2.disabled=false;
		}
	}
	
	private bool checkPrice(){
		// The cost is parsed from the text of numTxt1, so refresh must have filled it with a
		// number first.
		return Profile.Instance.CheckPrice(101, 0, int.Parse(numTxt1.text), true);
	}
	
	private int midasAllCost(){
		MidasInfoData _midasInfoData;
		int allcost=0;
		// Sums the costs for keys midasTimes+1 to midasTimes+leftnum and skips keys without data;
		// for example, midasTimes 3 and leftnum 2 add the costs of keys 5 and 4.
		for(int i=leftnum;i>0;i--){
			if(StaticData.Instance.midasDicitonary.TryGetValue(Profile.Instance.userExtend.midasTimes + i, out _midasInfoData)){
				allcost += _midasInfoData.cost;
			}
		}
		return allcost;
	}
	
	private IEnumerator midasHandler(){
		// leftnum and the numTxt1 cost are read again on each pass, and they change only through
		// refresh, which refreshResState calls. The 0.4 second wait spaces out the requests.
		while(leftnum > 0 && checkPrice()){
			yield return this.StartCoroutine(new RpcUsermidas().execute());
			yield return new UnityEngine.WaitForSeconds(0.4f);
		}
		yield return new UnityEngine.WaitForEndOfFrame();
		useBN1.disabled=false;
		useBN2.disabled=false;
	}
	
	private void refresh(){
		useBN1.text=Localization.Get("alchemybn1");
		taskIcon.spriteName = ALCHEMY_ICON;
		VipInfoData _vipLevelInfoData=Profile.Instance.user.getVip();
		leftnum=_vipLevelInfoData.midas-Profile.Instance.userExtend.midasTimes;
		
		descTxt.text = string.Format(Localization.Get("alchemytitle"),Util.fontColorSet("" + leftnum , leftnum <= 0 ,"[FF0000]"),_vipLevelInfoData.midas);
		
		
		MidasInfoData _midasInfoData;
		
		// The next use is key midasTimes+1, and the gain shown is the corp firstMidas plus that
		// entry's extraGain.
		if ( leftnum > 0 && StaticData.Instance.midasDicitonary.TryGetValue(Profile.Instance.userExtend.midasTimes + 1, out _midasInfoData) ){
			nullTxt.gameObject.SetActive(false);
			useBN1.text = Localization.Get("alchemybn1");
			numTxt1.text="" + _midasInfoData.cost;
			numTxt2.text="" + (Profile.Instance.user.getCorp().firstMidas + _midasInfoData.extraGain);
			// With two or more uses left the batch button appears and useBN1 moves to x -115;
			// otherwise useBN1 is centred at 0.
			if(leftnum>1){
				useBN2.gameObject.SetActive(true);
				Function.SetLocalPostionX(useBN1.transform,-115);
			}else{
				useBN2.gameObject.SetActive(false);
				Function.SetLocalPostionX(useBN1.transform,0);
			}
		} else {
			nullTxt.gameObject.SetActive(true);
			useBN1.text = Localization.Get("alchemybn3");
			useBN2.gameObject.SetActive(false);
			Function.SetLocalPostionX(useBN1.transform,0);
		}
		showSpt.gameObject.SetActive(!nullTxt.gameObject.activeSelf);
	}
	
	public void refreshResState(int cost,int allnum,int crit){
		// Inserting at 0 keeps the newest result at the top; for example, cost 20, gain 3000 and
		// crit 2 give 20_3000_2_.
		this.curlist.Insert(0,cost+"_"+allnum+"_"+crit+"_");//0:alchemynum 1:gainnum 2:crit
		bottomSpt.gameObject.SetActive(true);
		list.setData(this.curlist,true);
		refresh();
	}

	protected override void Terminate ()
	{
		instance=null;
		base.Terminate ();
	}
}
