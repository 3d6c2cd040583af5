/*
 * Panel that lists the player's fragment items (subtypes EQUIP_MAT6, EQUIP_MAT7, EQUIP_MAT8) as
 * ChipSynRender cells, filtered by tabs, with a sliding left-hand detail area for the selected
 * item, curItem. refresh rebuilds the sorted full list, reapplies the current tab and selects the
 * first item. Tab clicks and cell clicks, which arrive through the static Instance, change curItem
 * and call refreshLeft. The detail button opens ChipSynthesisPop for synthesis, or
 * PackageDetailPop for EQUIP_MAT8 items. Instance is set on initialisation and cleared on
 * termination so that cells and the pop can reach the live panel.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 碎片合成
/// </summary>
public class ChipSynthesisPanel :BaseChipSynthesisPanel , IPushPanel
{
	int _currentSelectIndex;
	public static ChipSynthesisPanel Instance;
	public List<UserStoreData> curlist;
	TweenPosition tp;
	UserStoreData curItem;
	protected override void Initialite ()
	{
		// Assigned before base initialisation and the later refresh, so the static reference is
		// already in place for them.
		Instance = this;
		base.Initialite ();
		// Cells of this list come from the ChipSynRender template, which calls back into this
		// panel through Instance.
		list.CellRenderName = "ChipSynRender";
		sellBN.text = Localization.Get ("packageSell");
		synBN.text = Localization.Get ("equipsynbn4");
		priceTxt.text = Localization.Get ("packageSellPrice");
		bngcell0.SetText (Localization.Get ("packageAll"));
		bngcell1.SetText (Localization.Get ("equiptype6"));
		bngcell2.SetText (Localization.Get ("equiptype7"));
		// The fourth tab, which filters to EQUIP_MAT8 in refreshDetail, is shown only when
		// Global.exclusiveFlag is set.
		if (Global.exclusiveFlag) {
			bngcell3.SetText (Localization.Get ("exclusiveTitle"));
			bngcell3.gameObject.SetActive(true);
		}else{
			bngcell3.gameObject.SetActive(false);
		}
		nullTxt.text = Localization.Get ("equipnulltip");
		options.onContentClick+=TabClickHandler;
		tp=leftAnimation.GetComponent<TweenPosition>();
		refresh ();
	}

	/// <summary>
	/// Setting the index moves the tab highlight and rebuilds the list for that tab, which is why
	/// refresh assigns the field to itself.
	/// </summary>
	public int currentSelectIndex
	{
		set {
			_currentSelectIndex = value;
			options.SetSelected (currentSelectIndex);
			refreshDetail();
		}
		get{ return _currentSelectIndex; }
	}
	private List<UserStoreData> generlist(int type=0)
	{
		List<UserStoreData> tmp=new List<UserStoreData>();
		// Type 0 gathers every store item of the three fragment subtypes. Any other value filters
		// curlist, so curlist must already be built.
		if(type==0)
			tmp=Profile.Instance.userStore.FindAll(item => item.GetSubType () == (int)ITEMTYPE.EQUIP_MAT6 || item.GetSubType () == (int)ITEMTYPE.EQUIP_MAT7 || item.GetSubType () == (int)ITEMTYPE.EQUIP_MAT8);
		else
			tmp=curlist.FindAll(item => item.GetSubType () ==type);
		return tmp;
	}
	public void refresh(){
		curlist=generlist();
		// Sorted once here, and the tab lists keep this order because FindAll preserves it.
		curlist.Sort(UserStoreData.CompareFunc4);
		currentSelectIndex = _currentSelectIndex; //刷新列表
		refreshDetail ();
		// The first sorted item becomes the selection. With an empty list the detail area is
		// hidden instead.
		curItem=curlist.Count<=0?null:curlist[0];
		if(curItem!=null){
			tp.gameObject.SetActive(true);
			tp.PlayForward();
			refreshLeft();
		}else{
			tp.gameObject.SetActive(false);
		}
	}

	protected override void Terminate ()
	{
		options.onContentClick-=TabClickHandler;
		Instance = null;
		base.Terminate ();
	}
	/// <summary>
	/// 刷新左侧
	/// </summary>
	public void refreshLeft(){
		// Having no selection, or a selection whose count is zero or less, hides the detail area.
		if(curItem==null||(curItem!=null&&curItem.num<=0)){
			closeLeft();
			return;
		}
		EquipInfoData item=curItem.getItemInfo();
		// EQUIP_MAT8 items turn the action button into a details button and show their
		// description; ButtonClickHandler branches on the same subtype.
		if (curItem.GetSubType () == (int)ITEMTYPE.EQUIP_MAT8) {
			synBN.text = Localization.Get ("packageDetail");
			synTxt.text=item.desc;
		}else{
			synBN.text = Localization.Get ("equipsynbn4");
		}
		
		price.text = item.price + string.Empty;
		
		nameTxt.text = item.name;
		desText.text = item.desc;
		desText.gameObject.SetActive(false);
		ownTxt.text = string.Format (Localization.Get ("packageOwnNumText"), curItem.num);
		descIcon.SetIcon (item);
		EquipFormationInfoData efid=item.getSysInfoBymId();
		if(efid!=null){
			// The Dictionary indexer throws if the formation's productId is not a key in
			// equipDictionary.
			EquipInfoData toitem=StaticData.Instance.equipDictionary[efid.productId];
			synTxt.text=string.Format(Localization.Get("equipsyntxt"),efid.materialNum,item.name,toitem.name);
			synTxt1.gameObject.SetActive(true);
			// Shows the owned count against materialNum, for example 7 owned against 10 needed.
			synTxt1.text=string.Format(Localization.Get("shopbuysystip"),curItem.num,efid.materialNum);
		}else{
			synTxt1.gameObject.SetActive(false);
		}
	}
	void refreshDetail()
	{
		// Tabs 1 to 3 filter curlist by subtype. Any other index leaves the list data unchanged.
		if (options.selectIndex == 0) {
			list.setData(curlist, true);
		} else if(options.selectIndex==1){
			list.setData(generlist((int)ITEMTYPE.EQUIP_MAT6), true);
		} else if(options.selectIndex==2){
			list.setData(generlist((int)ITEMTYPE.EQUIP_MAT7), true);
		} else if(options.selectIndex==3){
			list.setData(generlist((int)ITEMTYPE.EQUIP_MAT8), true);
		}
		// Once the list is filled, its callback may start the newbie guide when some item can be
		// synthesised.
		list.callBack=PlayNewbie;
		nullTxt.gameObject.SetActive(list.datas.Count <= 0);
	}
	void PlayNewbie()
	{
		if(havedCanSyn())
			Profile.Instance.PlayNewbieGuide (3901);
	}
	bool havedCanSyn()
	{
		// Walks curlist in sorted order. An item with enough material and a composePrice within
		// the user's gold gives true, while a missing formation entry or a price above the gold
		// ends the walk with false.
		foreach(UserStoreData item in curlist)
		{
			EquipInfoData eid=item.getItemInfo();
			EquipFormationInfoData efid=item.getItemInfo().getSysInfoBymId();
			if(efid==null)return false;
			if(eid.composePrice>Profile.Instance.user.gold)return false;
			if(item.num>=efid.materialNum&&eid.composePrice<=Profile.Instance.user.gold)return true;
		}
		return false;
	}
	public void TabClickHandler(UIGroup content, GameObject gameObj) {
		base.ButtonClickHandler (gameObj);
		// Reuses the setter to rebuild the list for the clicked tab, then selects that tab's first
		// entry.
		currentSelectIndex = options.selectIndex;
		if(list.datas.Count>0)
			curItem=list.datas[0] as UserStoreData;
		else
			curItem=null;
		refreshLeft();

	}
	protected override void ButtonClickHandler (GameObject go)
	{
		if (go == sellBN.gameObject) {
			UIManager.Open<PackageSellPop>().refresh(curItem);
		}else if(go==synBN.gameObject){
			if (curItem.GetSubType () == (int)ITEMTYPE.EQUIP_MAT8) {
				UIManager.OpenWith<PackageDetailPop,EquipInfoData>(curItem.getItemInfo());
			}else{
				UIManager.Open<ChipSynthesisPop>().refresh(curItem);
			}
		}
		else if (go == closeBN.gameObject) {
			UIManager.Close (this);
		}
	}
	void closeLeft()
	{
		tp.gameObject.SetActive(false);
	}

	public void showSelect(UserStoreData go)
	{
		// The slide-in tween plays only when the detail area was hidden, so clicking another cell
		// while it is open just swaps the content.
		if(!tp.gameObject.activeSelf){
			tp.gameObject.SetActive(true);
			tp.PlayForward();
		}
		curItem=go;
		refreshLeft ();
	}
}
