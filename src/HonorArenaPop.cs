/*
 * Runs the honor arena board, a grid of at most 5 columns by 6 rows in which each entry of
 * Profile.Instance.userArenaList becomes one HonorArenaRender placed by tileX and tileY. Clicking
 * a tile stores it as selectedArenaData, waits for an info RPC and opens EnemyInfoPop; confirming
 * that leads to hero selection and then a battle. When the popup opens with pending
 * changeArenaList entries, DestroyRenders removes those tiles and adds the bigHonorList tiles.
 * DropRenders then shifts tiles down into gaps pass by pass before RefreshSuperBigBox repositions
 * boxBig. Refreshing in cooldown and buying both pass CheckPrice and a confirmation before sending
 * their RPC.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;

public class HonorArenaPopup : BaseHonorArenaPopup, IModal
{
	public const string ASSET_PRE = "UI/UIPrefabs/HonorArenaReneder";
	/// <summary>
	/// Used as the cell spacing on both axes.
	/// </summary>
	private const int PIC_HEIGHT = 88;
	public const int MAX_TILE_X = 5;
	public const int MAX_TILE_Y = 6;
	/// <summary>
	/// Used both as the pause before each drop pass and as the tween time of a single drop.
	/// </summary>
	public const float DROP_DUR = 0.2f;

	/// <summary>
	/// Used by HonorArenaRender clicks to reach the open popup.
	/// </summary>
	public static HonorArenaPopup instance;
	/// <summary>
	/// boxBig's starting local position, captured in Initialite; RefreshSuperBigBox always offsets
	/// from these values rather than from boxBig's current position.
	/// </summary>
	private float yPos;
	private float xPos;

	public Dictionary<object, HonorArenaRender> renderDic = new Dictionary<object, HonorArenaRender>();
	/// <summary>
	/// Holds the live tiles; GetRenderByXY and GetClearedLayerNumber search only this list.
	/// </summary>
	public List<HonorArenaRender> renderList = new List<HonorArenaRender>();
	
	public HonorArenaPopup()
	{
	}
	protected override void Initialite()
	{
		instance = this;
		base.Initialite();
		yPos = boxBig.transform.localPosition.y;
		xPos = boxBig.transform.localPosition.x;

		shopBN.text = Localization.Get ("honorArenaBtn1");
		buyBN.text = Localization.Get ("honorArenaBtn2");
		refreshBN.text = Localization.Get ("honorArenaBtn3");

		titleText1.text = Localization.Get ("honorArenaTitle1");
		titleText2.text = Localization.Get ("honorArenaTitle2");
		titleText3.text = Localization.Get ("honorArenaTitle3");
		titleLabel4.text = Localization.Get ("honorArenaTitle4");
		descTxt.text = Localization.Get ("honorArenaHelp");

	
		price.text = Profile.Instance.userExtend.GetDailyHonors ().ToString ();

		RefreshTimes ();
		RefreshRender ();

		// Runs after RefreshRender because DestroyRenders looks up existing tiles by their
		// coordinates.
		if (Profile.Instance.changeArenaList.Count > 0)
						DestroyRenders ();

		RefreshSuperBigBox ();
		enemyNum.text = Profile.Instance.GetHonorArenaEnemyNum ().ToString ();
	}
	public void RefreshRender ()
	{
		foreach (var userArenaData in Profile.Instance.userArenaList)
		{
			HonorArenaRender render = Util.CreateInstance<HonorArenaRender>(ASSET_PRE);
			Util.AddChild(boxContainer, render.gameObject.transform);
			render.gameObject.SetActive(true);
			render.data = userArenaData;
			// tileY is 1-based: row 1 sits at y 0 and row 3 at y -176; column x sits at x * 88.
			render.gameObject.transform.localPosition = new Vector3(userArenaData.tileX * PIC_HEIGHT, -(userArenaData.tileY - 1) * PIC_HEIGHT, 0);
			renderList.Add (render);

		}
	}
	void Update()
	{
		// Clamped at 0 so an expired cooldown shows zero rather than a negative time.
		int time = Math.Max (Profile.Instance.user.arenaCdEndTime - TimeUtil.GetNowInt (), 0);
		cdTimes.text = TimeUtil.FormatTime (time);
	}
	public void CleanRender()
	{
		Util.RemoveAllChildGameObject(boxContainer);
	}
	public void RefreshTimes()
	{
		times.text =Profile.Instance.user.GetArenaRemainTimes().ToString ();
		// The buy button appears only after at least 10 arena wins today and while arenaDailyBuy
		// is still 0.
		buyBN.gameObject.SetActive (Profile.Instance.user.arenaDayWins >= 10 && Profile.Instance.userExtend.arenaDailyBuy == 0);
		// With no attempts left or no enemies remaining, the refresh button is hidden.
		bool bL = Profile.Instance.user.GetArenaRemainTimes() <= 0 || (Profile.Instance.GetHonorArenaEnemyNum () <= 0);
		refreshBN.gameObject.SetActive (!bL);
		if (bL) {
			cdTimes.text = TimeUtil.FormatTime(0);
		}
	}
	public void RefreshSuperBigBox()
	{
		// Smallest tileY among the tiles minus one, i.e. the number of empty rows above the
		// topmost tile. If the topmost tile is in row 3 the result is 2 and boxBig moves to yPos -
		// 176. An empty renderList yields 5, which equals MAX_TILE_Y - 1 and hides the box.
		int layerNumber = GetClearedLayerNumber ();
		boxBig.gameObject.SetActive (layerNumber >= 0 && layerNumber != (MAX_TILE_Y -1));

		boxBig.transform.localPosition = new Vector3 (xPos, yPos - layerNumber * PIC_HEIGHT);
	}
	public int GetClearedLayerNumber()
	{
		int iMax = MAX_TILE_Y;
		foreach (var item in renderList) {
			if(item.arenaData.tileY < iMax)
			{
				iMax = item.arenaData.tileY;
			}
		}
		return iMax - 1;
	}
	public void GetEnemy(int x,int y)
	{
		// Started on MainGame.instance's coroutine runner.
		MainGame.instance.StartCoroutine(showEnemyInfo(x,y));
	}
	private IEnumerator showEnemyInfo(int x,int y)
	{
		// The RPC must finish before the popup opens, because the popup is filled from
		// Profile.Instance.selectedArenaData.
		yield return StartCoroutine (new RpcHonorarenaposinfo (x,y).execute ());
		UIManager.Open<EnemyInfoPop> ().refresh (Profile.Instance.selectedArenaData, true, new EnemyInfoPop.ChooseDelegates(fightpreHandler));
	}
	private void fightpreHandler(GameObject go,bool confirm)
	{
		// EnemyInfoPop invokes this with confirm=true for both its fight and quit buttons.
		if(confirm){
			// Remaining attempts are rechecked here; with none left a message is shown instead of
			// hero selection.
			if(Profile.Instance.user.GetArenaRemainTimes() > 0){
				UIManager.Open<HeroChooseUI>().SetPopUI(UserFormationDataBase.TYPE_HONORARENA,new HeroChooseUI.ChooseDelegate(fightHandler),null);
			}
			else{
				UIManager.Open<PopUpUI>().SetPopUI(Localization.Get ("mineTimesOver"));
			}
		}
	}
	private void fightHandler(GameObject go,List<UserHeroData> herolist,bool confirm)
	{
		if(confirm){
			// Battle begins with the selected tile's data, the honor arena formation type and a
			// zero delay.
			MainGame.instance.StartCoroutine(BattleMain.Begin(UserFormationDataBase.TYPE_HONORARENA,Profile.Instance.selectedArenaData,0f));
		}
	}

	public void DestroyRenders()
	{
		// The selected tile's object is captured before any tile is destroyed, so the honor tip
		// can anchor to it. A render must exist at the selected coordinates.
		GameObject goTipStand = GetRenderByXY (Profile.Instance.selectedArenaData.tileX, Profile.Instance.selectedArenaData.tileY).gameObject;
		// Each changed cell is removed from renderList and userArenaList at once, so later lookups
		// treat it as empty, while its visual destruction finishes about 1.5 s later.
		foreach (var item in Profile.Instance.changeArenaList) {
			HonorArenaRender render = GetRenderByXY(item.tileX,item.tileY);
			renderList.Remove(render);
			Profile.Instance.userArenaList.Remove(render.arenaData);
			render.DestroySelf();
				}
		Profile.Instance.changeArenaList.Clear ();

		// New tiles are created only while enemies remain, but bigHonorList is appended to
		// userArenaList and cleared either way.
		if (Profile.Instance.GetHonorArenaEnemyNum ()!=0) {
						foreach (var item in Profile.Instance.bigHonorList) {
								HonorArenaRender render = Util.CreateInstance<HonorArenaRender> (ASSET_PRE);
								Util.AddChild (boxContainer, render.gameObject.transform);
								render.gameObject.SetActive (true);
								render.data = item;
								render.gameObject.transform.localPosition = new Vector3 (item.tileX * PIC_HEIGHT, -(item.tileY - 1) * PIC_HEIGHT, 0);
								renderList.Add (render);
						}
				}

		Profile.Instance.userArenaList.AddRange (Profile.Instance.bigHonorList);
		Profile.Instance.bigHonorList.Clear ();

		// Both coroutines run side by side; the honor tip waits one second, which overlaps the
		// first drop passes.
		MainGame.instance.StartCoroutine (DropRenders ());
		MainGame.instance.StartCoroutine (ShowTipGetHonor (goTipStand));
	}

	private IEnumerator ShowTipGetHonor (GameObject go)
	{
		yield return new WaitForSeconds(1f);
		RunningTipMgr.showFrom (string.Format( Localization.Get ("honorArenaGetHonor"), Profile.Instance.arenaHonor),go,2);
	}

	/// <summary>
	/// Each pass waits DROP_DUR and then scans every column from row 6 upward. Once an empty cell
	/// is met, every tile above it moves down one row. Passes repeat until one moves nothing, then
	/// boxBig is repositioned. Example: tiles at rows 2, 3 and 6 become 3, 4 and 6 after pass one
	/// and 4, 5 and 6 after pass two, and pass three ends the loop.
	/// </summary>
	private IEnumerator DropRenders()
	{
		yield return new WaitForSeconds (DROP_DUR);

		bool changed = false;
		for(int x = 0; x < MAX_TILE_X; x++)
		{
			bool startDrop = false;
			for(int y = MAX_TILE_Y; y >= 1; y--)
			{
				HonorArenaRender render = GetRenderByXY(x, y);
				if(startDrop)
				{
					if(render)
					{
						changed = true;
						DropArenaRender(render);
					}
				}
				else if(!render)
					startDrop = true;
			}
		}
		if(changed)
			MainGame.instance.StartCoroutine(DropRenders());
		else
			RefreshSuperBigBox ();
	}

	public void DropArenaRender(HonorArenaRender render)
	{
		UserArenaData d = render.arenaData;
		// Honor tiles (small or big) that reach row 4, which is MAX_TILE_Y - 2, are removed
		// instead of dropping further, so they never enter row 5.
		if(d.tileY == MAX_TILE_Y-2) 
		{
			if(d.typeId == ArenaElementInfoDataBase.TYPE_SMALL_HONOR ||
			   d.typeId == ArenaElementInfoDataBase.TYPE_BIG_HONOR)
			{
				renderList.Remove(render);
				Profile.Instance.userArenaList.Remove(render.arenaData);
				render.DestroySelf();
				return;
			}
		}
		// Mutates the shared UserArenaData, so Profile.Instance.userArenaList sees the new row
		// too; the tween moves the tile to match.
		render.arenaData.tileY ++;
		iTween.MoveTo (render.gameObject, iTween.Hash ("y", -(render.arenaData.tileY - 1) * PIC_HEIGHT, "islocal", true, "time", DROP_DUR, "easeType", iTween.EaseType.easeInOutQuart));
	}
	#region functions

	/// <summary>
	/// Linear search of renderList returning the first match; null means the cell is empty, which
	/// DropRenders relies on.
	/// </summary>
	public HonorArenaRender GetRenderByXY(int x,int y)
	{
		foreach (var item in renderList) {
			if(item.arenaData.tileX == x && item.arenaData.tileY == y)
			{
				return item;
			}		
		}
		return null;
	}

	#endregion
	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if(go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}
		else if(go==refreshBN.gameObject)
		{
			// During cooldown a refresh needs the price check and a confirmation showing the cost
			// of 50, the same amount passed to CheckPrice; outside cooldown it is sent at once.
			if(Profile.Instance.user.IsArenaIncd())
			{
				if(checkPrice()){
					UIManager.Open<PopUpUI>().SetPopUI(2,string.Format(Localization.Get ("honorArenaTip1"),50),null,null,startRpc1);
				}
			}
			else
			{
				refreshRpc();
			}
		}
		else if(go==buyBN.gameObject)
		{
			if(checkPrice()){
				UIManager.Open<PopUpUI>().SetPopUI(2,string.Format(Localization.Get ("honorArenaTip2"),50),null,null,startRpc2);
			}
		}
		else if(go==shopBN.gameObject)
		{
			UIManager.Open<ShopUI>().setShopType(6);
		}
	}
	private bool checkPrice(){
		return Profile.Instance.CheckPrice (101, 0, 50);
	}
	private void startRpc1(GameObject go,bool confirm)
	{
		if(confirm){
			refreshRpc();
		}
	}
	private void startRpc2(GameObject go,bool confirm)
	{
		if(confirm){
			new RpcHonorarenabuy().GetRequest();
		}
	}
	private void refreshRpc()
	{
		new RpcHonorarenarefresh().GetRequest();
	}
	protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target)
	{
		base.OnContentClick(panel, go, target);
	}
	
	protected override void Terminate()
	{
		instance = null;
		base.Terminate();
	}
}
public class HonorArenaRender : UITemplate
{
	UISprite renderBg;
	UISprite renderBg2;
	UISprite heroImg;
	UISprite awardbox;

	public UserArenaData arenaData;
	public HonorArenaRender()
	{
	}
	protected override void Initialite()
	{
		base.Initialite();	
		Transform thisTrans = this.transform;
		renderBg = ObjectUtil.Find<UISprite>("renderBg", thisTrans).GetComponent<UISprite>();
		renderBg2 = ObjectUtil.Find<UISprite>("renderBg2", thisTrans).GetComponent<UISprite>();
		heroImg = ObjectUtil.Find<UISprite>("heroImg", thisTrans).GetComponent<UISprite>();
		awardbox = ObjectUtil.Find<UISprite>("awardbox", thisTrans).GetComponent<UISprite>();

		UIEventListener.Get (this.gameObject).onClick = this.ButtonClickHandler;
		HiddenAll ();
	}
	private void HiddenAll()
	{
		renderBg.gameObject.SetActive (false);
		renderBg2.gameObject.SetActive (false);
		heroImg.gameObject.SetActive (false);
		awardbox.gameObject.SetActive (false);
	}
	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);	
		// Tiles whose playId is "0" ignore clicks.
		if (arenaData.playId != "0") {
			Profile.Instance.selectedArenaData = arenaData;
			HonorArenaPopup.instance.GetEnemy (arenaData.tileX, arenaData.tileY);
		}
	}
	public void DestroySelf()
	{
		MainGame.instance.StartCoroutine (DestroySelfCoro ());
	}
	/// <summary>
	/// Waits 0.5 s, hides all sprites, plays the burst particle for one second, then destroys the
	/// object, about 1.5 s in total.
	/// </summary>
	private IEnumerator DestroySelfCoro()
	{
		yield return new WaitForSeconds (0.5f);
		HiddenAll ();
		ParticlesControl effect = Function.showParticle ("UI_rongyu_baokai", this.gameObject, 30, "UI");
				effect.Play (1f, true);
		yield return new WaitForSeconds (1f);
		Destroy (this.gameObject);
	}
	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		arenaData = data as UserArenaData;
		// Types 1–3 show a frame plus the user icon, type 4 only a frame, and 5–6 a chest
		// background plus icon. Any other type leaves every sprite hidden by HiddenAll.
		switch (arenaData.typeId) {
			case 1:
				renderBg.gameObject.SetActive(true);
				heroImg.gameObject.SetActive(true);
				renderBg.spriteName = "tongkuang";
				heroImg.spriteName = arenaData.userIcon;
				break;
			case 2:
				renderBg.gameObject.SetActive(true);
				heroImg.gameObject.SetActive(true);
				renderBg.spriteName = "yinkuang";
				heroImg.spriteName = arenaData.userIcon;
				break;
			case 3:
				renderBg.gameObject.SetActive(true);
				heroImg.gameObject.SetActive(true);
				renderBg.spriteName = "jinkuang";
				heroImg.spriteName = arenaData.userIcon;
				break;
			case 4:
				renderBg.gameObject.SetActive(true);
				renderBg.spriteName = "shitou";
				break;
			case 5:
				renderBg2.gameObject.SetActive(true);
				awardbox.gameObject.SetActive(true);
				renderBg2.spriteName = "baoxiang";
				awardbox.spriteName = "baoxiang12";
				break;
			case 6:
				renderBg2.gameObject.SetActive(true);
				awardbox.gameObject.SetActive(true);
				renderBg2.spriteName = "baoxiangBg2";
				awardbox.spriteName = "baoxiangIcon";
				break;
			default:
				break;
		}
	}

	protected override void Terminate()
	{
		base.Terminate();
	}
}
