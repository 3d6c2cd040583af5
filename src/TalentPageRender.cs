/*
 * Tab for one talent page in TalentPopup: it shows the page name and selected state and, on the
 * current page only, an edit button that swaps the label for a text input. isEditNow drives
 * refreshitem. saveBN and submitting the input both go through saveHandler, which validates the
 * name and sends a rename request. The current page is found by matching
 * TalentPopup.instance.currentPageIndex + 1 against the page id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TalentPageRender : UITemplate
{
	public UIZoomButton editBN;

	private UIEventListener btnBuyListener;

	private UIEventListener btnBuyListener2;

	private UserTalentPageData info;

	public UILabel inputTxt;

	public UIInput InputItem;

	private TabRender tabBN;

	public UIZoomButton saveBN;

	public Transform editSpt;

	/// <summary>
	/// True while the input is shown; editBN sets it, and a save or new data clears it.
	/// </summary>
	private bool isEditNow;

	// --- 初始化 ---

	// 初始化 UI 组件引用，绑定点击事件。
	protected override void Initialite()
	{
		base.Initialite();
		Transform transform = base.transform;
		this.editBN = ObjectUtil.Find<UIZoomButton>("editBN", transform).GetComponent<UIZoomButton>();
		this.InputItem = ObjectUtil.Find<UIInput>("editSpt/InputItem", transform).GetComponent<UIInput>();
		this.inputTxt = ObjectUtil.Find<UILabel>("editSpt/InputItem/inputTxt", transform).GetComponent<UILabel>();
		this.tabBN = ObjectUtil.Find<TabRender>("tabBN", transform).GetComponent<TabRender>();
		this.saveBN = ObjectUtil.Find<UIZoomButton>("editSpt/saveBN", transform).GetComponent<UIZoomButton>();
		this.editSpt = ObjectUtil.Find<Transform>("editSpt", base.transform);
		this.btnBuyListener = UIEventListener.Get(this.editBN.gameObject);
		this.btnBuyListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		this.btnBuyListener2 = UIEventListener.Get(this.saveBN.gameObject);
		this.btnBuyListener2.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		// Submitting the input saves in the same way as pressing saveBN.
		EventDelegate.Add(this.InputItem.onSubmit, new EventDelegate.Callback(this.saveHandler));
	}

	// 方法签名：ButtonClickHandler(GameObject go)
	// 作用：处理编辑按钮和保存按钮的点击事件。
	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == this.editBN.gameObject)
		{
			this.isEditNow = true;
			this.refreshitem();
		}
		else if (go == this.saveBN.gameObject)
		{
			this.saveHandler();
		}
	}

	// 方法签名：saveHandler()
	// 作用：处理保存逻辑，包括校验名称有效性及重命名请求。
	public void saveHandler()
	{
		// Empty input is ignored and the input stays open.
		if (this.InputItem.value == string.Empty)
		{
			return;
		}
		// A name containing an ASCII space or a full-width space is rejected and the input
		// cleared, while editing stays on.
		if (this.InputItem.value.IndexOf(" ") != -1 || this.InputItem.value.IndexOf("　") != -1)
		{
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("createwrongtip2"));
			this.InputItem.value = string.Empty;
			return;
		}
		this.isEditNow = false;
		// A request is sent only if the name changed and no other page uses it; otherwise editing
		// just closes.
		if (this.inputTxt.text != this.info.name && this.checkError(this.inputTxt.text))
		{
			base.StartCoroutine(this.renameHandler());
		}
		else
		{
			this.refreshitem();
		}
	}

	// 方法签名：checkError(string name)
	// 作用：检查名称是否重复。
	private bool checkError(string name)
	{
		foreach (UserTalentPageData current in Profile.Instance.userTalentPage)
		{
			// The page being renamed is skipped, so keeping its own name is not a clash.
			if (current.id != this.info.id && current.getName() == name)
			{
				UIManager.Open<PopUpUI>().SetPopUI(Localization.Get("talentnamecheck"));
				return false;
			}
		}
		return true;
	}

	// 方法签名：renameHandler()
	// 作用：执行重命名网络请求。
	public IEnumerator renameHandler()
	{
		// Renames the page at currentPageIndex + 1, the only tab that shows editBN.
		yield return base.StartCoroutine(new RpcTalentsetpagename(TalentPopup.instance.currentPageIndex + 1, this.inputTxt.text).execute());
		this.data = this.info;
		yield break;
	}

	// --- 数据填充 ---

	// 方法签名：OnDataChange(object pro)
	// 作用：根据数据刷新 UI 显示。
	protected override void OnDataChange(object pro)
	{
		base.OnDataChange(this.data);
		// Null data leaves the tab as it is, including isEditNow.
		if (pro == null)
		{
			return;
		}
		this.isEditNow = false;
		this.info = (this.data as UserTalentPageData);
		if (this.info != null)
		{
			// Uses the same test as editBN: only the current page's tab is selected.
			this.tabBN.selected = (TalentPopup.instance.currentPageIndex + 1 == this.info.id);
			this.editBN.gameObject.SetActive(TalentPopup.instance.currentPageIndex + 1 == this.info.id);
			UILabel label = this.tabBN.label;
			string text = this.info.getName();
			this.tabBN.selectLabel.text = text;
			label.text = text;
		}
		this.refreshitem();
	}

	// 方法签名：refreshitem()
	// 作用：根据编辑状态刷新输入框及标签的显示状态。
	private void refreshitem()
	{
		// editBN hides while the input is open.
		this.editBN.gameObject.SetActive(TalentPopup.instance.currentPageIndex + 1 == this.info.id && !this.isEditNow);
		this.InputItem.isSelected = this.isEditNow;
		this.editSpt.gameObject.SetActive(this.isEditNow);
		this.tabBN.selectLabel.gameObject.SetActive(!this.isEditNow);
	}
}
