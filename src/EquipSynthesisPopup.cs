/*
 * Popup that shows one equipment item, chosen through the static equipId. Depending on the static
 * info slot, it either offers to put the item on a hero or opens a right-hand panel for
 * synthesizing the item from materials. Both statics must be set before the popup opens, because
 * Initialite calls refresh straight away. refresh picks the mode, and refreshSynPanel keeps
 * curlist as a breadcrumb stack of the items the player has drilled into. synlists and canSyn
 * describe the recipe of the top item, and okBN2 either synthesizes, flags missing materials or
 * steps back up that stack.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class EquipSynthesisPopup : BaseEquipSynthesisPopup, IModal
{
	/// <summary>
	/// Set in Initialite and cleared in Terminate, so other code can reach the popup while it is
	/// open.
	/// </summary>
	public static EquipSynthesisPopup instance;

	/// <summary>
	/// Breadcrumb of items shown in the right panel. The last entry is the item whose recipe is
	/// displayed, and earlier entries are the items it was reached from.
	/// </summary>
	private List<EquipInfoData> curlist;

	/// <summary>
	/// Id of the item at the end of curlist; the price check and the synthesis request both use it.
	/// </summary>
	public int curId;

	/// <summary>
	/// True only when the shown recipe has at least one material and every material passes
	/// checkNumFull; canSynHandler recomputes it.
	/// </summary>
	private bool canSyn;

	/// <summary>
	/// Recipe rows for the item at the end of curlist, as returned by getSysInfoByEquipId.
	/// </summary>
	public List<EquipFormationInfoData> synlists;

	private EquipInfoData curEquip;

	/// <summary>
	/// Read by refresh as a key into StaticData.Instance.equipDictionary, so it must name an
	/// existing item.
	/// </summary>
	public static int equipId;

	/// <summary>
	/// Null means there is no hero slot, so only synthesis is offered; otherwise it supplies the
	/// hero and slot position used for wearing.
	/// </summary>
	public static EquipPositonData info;

	/// <summary>
	/// Listener on the full-screen mask, so a click outside the panels reaches ButtonClickHandler
	/// and closes the popup.
	/// </summary>
	public UIEventListener closeListener;

	// --- 初始化 ---

	// 初始化 UI 界面，设置各个渲染器和按钮的本地化文本，绑定点击事件。
	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.NONE, null);
		instance = this;
		this.synGroup.CellRenderName = "EquipSynRender";
		this.list.CellRenderName = "EquipListSynRender";
		this.sourceList.CellRenderName = "HeroSoulRender";
		this.okBN.text = Localization.Get("equpsynbn2");
		this.synBN.text = Localization.Get("equipsynbn1");
		this.costTipTxt.text = Localization.Get("equipsyntip");
		// Both close buttons start hidden; openRight shows closeBN and closeRight shows closeBtn.
		this.closeBtn.gameObject.SetActive(false);
		this.closeBN.gameObject.SetActive(false);
		this.curlist = new List<EquipInfoData>();
		// The hero detail popup underneath has its actor state switched off here, and Terminate
		// switches it back on.
		if (HeroInfoDescPopup.instance)
		{
			HeroInfoDescPopup.instance.setActorState(false);
		}
		// curlist must exist before this call, because refresh can reach refreshSynPanel, which
		// appends to it.
		this.refresh();
		this.maskSpt.width = UIManager.mainwidth;
		this.maskSpt.height = UIManager.mainheight;
		this.closeListener = UIEventListener.Get(this.maskSpt.gameObject);
		this.closeListener.onClick = this.ButtonClickHandler;
	}

	// 方法签名：OnFocusChanged(bool actived)
	// 作用：在界面获得焦点时刷新内容。
	protected override void OnFocusChanged(bool actived)
	{
		// Rebuilds everything when focus returns, so owned counts and recipe state are read again.
		if (actived)
		{
			this.refresh();
		}
	}

	// --- UI 刷新 ---

	// 刷新界面显示，根据当前选中装备的合成状态更新 UI。
	public void refresh()
	{
		// Dictionary indexer: an equipId that is not a key throws KeyNotFoundException.
		this.curEquip = StaticData.Instance.equipDictionary[EquipSynthesisPopup.equipId];
		this.itemIcon.SetIcon(this.curEquip);
		this.nameTxt.text = this.curEquip.name;
		int ownNum = Profile.Instance.GetOwnNum(this.curEquip.GetItemType(), this.curEquip.id);
		this.ownNumText.text = string.Format(Localization.Get("packageOwnNumText"), ownNum);
		this.propertyTxt.text = this.curEquip.getAttrName();
		this.descTxt.text = this.curEquip.desc;
		// Three modes: with no slot, the synthesis panel opens. With a slot that already holds a
		// user equip, its attributes show with a plain OK button that closes. With an empty slot,
		// the wear button shows if the item is in storage, and the synthesis panel opens if it is
		// not.
		if (EquipSynthesisPopup.info == null)
		{
			this.tipTxt.text = string.Format(Localization.Get("equipsyslv2"), this.curEquip.level);
			this.leftbnHandler(true);
			this.openRight();
			this.refreshSynPanel(this.curEquip);
		}
		else
		{
			UserEquipData userEquip = EquipSynthesisPopup.info.getUserEquip();
			if (userEquip != null)
			{
				this.propertyTxt.text = userEquip.getAttrName();
				this.leftbnHandler(false);
				this.closeRight();
				this.okBN.text = Localization.Get("okBN");
			}
			else
			{
				bool flag = Profile.Instance.getStoreDataById(EquipSynthesisPopup.info.equipinfo.id) != null;
				if (flag)
				{
					this.closeRight();
					this.leftbnHandler(false);
					// Example: hero level 20 with item level 30 shows the level-requirement text
					// and grays okBN; at hero level 30 or above, the can-wear text shows instead.
					this.tipTxt.text = (EquipSynthesisPopup.info.hero.level < this.curEquip.level) ? string.Format(Localization.Get("equipsyslv"), this.curEquip.level) : Localization.Get("equipsyscan");
					this.okBN.graydisabled = (EquipSynthesisPopup.info.hero.level < this.curEquip.level);
				}
				else
				{
					this.leftbnHandler(true);
					this.tipTxt.text = Localization.Get("equipsyscan");
					this.openRight();
					this.refreshSynPanel(this.curEquip);
				}
			}
		}
	}

	// 方法签名：leftbnHandler(bool showsyn)
	// 作用：控制左侧按钮的显示状态。
	private void leftbnHandler(bool showsyn)
	{
		// okBN and synBN are never shown together.
		this.okBN.gameObject.SetActive(!showsyn);
		this.synBN.gameObject.SetActive(showsyn);
	}

	// 方法签名：refreshSynPanel(EquipInfoData pro)
	// 作用：刷新合成面板，显示合成材料列表及目标装备信息。
	public void refreshSynPanel(EquipInfoData pro)
	{
		// Looks for pro in the breadcrumb by id.
		int num = -1;
		for (int i = 0; i < this.curlist.Count; i++)
		{
			EquipInfoData equipInfoData = this.curlist[i];
			if (equipInfoData.id == pro.id)
			{
				num = i;
				break;
			}
		}
		// If pro is new, it is pushed as a deeper level. If pro is already present, everything
		// after it is dropped: curlist [A,B,C] with pro B becomes [A,B].
		if (num == -1)
		{
			this.curlist.Add(pro);
		}
		else
		{
			this.curlist.RemoveRange(num + 1, this.curlist.Count - num - 1);
		}
		this.curId = pro.id;
		this.list.setData(this.curlist, true);
		this.targetIcon.SetIcon(pro);
		this.nameTxt1.text = pro.name;
		this.synlists = pro.getSysInfoByEquipId();
		// canSyn has to follow every change of synlists, because okBN2 reads it.
		this.canSynHandler();
		this.composePanel.gameObject.SetActive(this.synlists.Count > 0);
		if (this.synlists.Count > 0)
		{
			this.synBN.text = Localization.Get("equipsynbn1");
			// Centers the material row. With cellWidth 100 and 3 materials, the group moves to x =
			// -100, so the cells sit at -100, 0 and 100, and the line height is 100*2+8 = 208.
			Function.SetLocalPostionX(this.synGroup.transform, -(this.synGroup.cellWidth / 2f) * (float)(this.synlists.Count - 1));
			this.lineSpt.height = (int)this.synGroup.cellWidth * (this.synlists.Count - 1) + 8;
			Function.SetLocalPostionX(this.targetIcon.transform, 0f);
			this.synGroup.setData(pro.getSysInfoByEquipId());
			// The label follows checkCanSyn(1), the same test ButtonClickHandler uses to choose
			// between flagging materials and stepping back.
			this.okBN2.text = Localization.Get((!pro.checkCanSyn(1)) ? "equipsynbn3" : "equipsynbn4");
			this.composePanel.gameObject.SetActive(true);
			this.originPanel.gameObject.SetActive(false);
			this.priceTxt.text = string.Empty + pro.composePrice;
		}
		else
		{
			// An item with no recipe gets a source list showing where to obtain it, instead of a
			// compose panel.
			this.synBN.text = Localization.Get("equipsynbn0");
			this.tipTxt2.text = Localization.Get("soulgettip");
			Function.SetLocalPostionX(this.targetIcon.transform, -100f);
			this.originPanel.gameObject.SetActive(true);
			this.composePanel.gameObject.SetActive(false);
			HeroSoulPopup.handlerSourceUI(pro, this.sourceList, this.nullTxt);
			this.okBN2.text = Localization.Get("equipsynbn3");
		}
	}

	// 方法签名：canSynHandler()
	// 作用：检查是否可以进行合成。
	private void canSynHandler()
	{
		// An empty recipe can never be synthesized.
		if (this.synlists.Count > 0)
		{
			bool flag = true;
			foreach (EquipFormationInfoData current in this.synlists)
			{
				if (!current.checkNumFull())
				{
					flag = false;
					break;
				}
			}
			this.canSyn = flag;
		}
		else
		{
			this.canSyn = false;
		}
	}

	// --- 动画与特效 ---

	// 方法签名：synHandler()
	// 作用：处理合成逻辑及动画播放。
	private IEnumerator synHandler()
	{
		UIManager.Lock(null);
		DelayPlaySound.playSoundNow(0xB);
		this.SynupEffect();
		// The 1.5 s wait lets the 1 s fly animations from SynupEffect finish before the request
		// runs.
		yield return new WaitForSeconds(1.5f);
		yield return base.StartCoroutine(new RpcStoresynthesis(this.synlists, this.curId).execute());
		// After the request, a drilled-into material steps back to its parent, which also trims
		// curlist; at the root the whole popup refreshes.
		if (this.curlist.Count > 1)
		{
			this.refreshSynPanel(this.curlist[this.curlist.Count - 2]);
		}
		else
		{
			this.refresh();
		}
		yield return new WaitForEndOfFrame();
		yield break;
	}

	// 方法签名：SynupEffect()
	// 作用：播放合成成功时的视觉特效。
	private void SynupEffect()
	{
		for (int i = 0; i < this.synGroup.items.Count; i++)
		{
			GameObject gameObject = this.synGroup.items[i];
			EquipSynRender component = gameObject.GetComponent<EquipSynRender>();
			// Only active cells animate, so pooled inactive cells are skipped.
			if (gameObject.activeSelf)
			{
				// Each material icon flies to the target icon at 0.8 scale over 1 s and is then
				// grayed.
				base.StartCoroutine(FlyUtils.PlayFlyIcon(component.equipIcon.gameObject, this.targetIcon.gameObject, this.depth, Vector3.one * 0.8f, 1f, null, null));
				Function.SetGray(component.equipIcon.gameObject, true);
			}
		}
		ParticlesControl particlesControl = Function.showParticle("UI_zhuangbeihecheng", this.targetIcon.iconSprite.gameObject, 5, "UI");
		particlesControl.Play(2f, true);
	}

	// 方法签名：ButtonClickHandler(GameObject go)
	// 作用：处理所有按钮的点击事件。
	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		// This is the item on the left, not the right-panel target.
		EquipInfoData equipInfoData = this.curEquip;
		if (go == this.okBN.gameObject)
		{
			// okBN is shown only through leftbnHandler(false), which refresh calls only when info
			// is set, so info is non-null here.
			if (EquipSynthesisPopup.info.getUserEquip() != null)
			{
				UIManager.Close(this);
			}
			else if (EquipSynthesisPopup.info.hero.level >= equipInfoData.level)
			{
				// Started on CoroutineUtil.Instance, so it does not depend on this popup staying
				// active after wearEquip closes it.
				CoroutineUtil.Instance.StartCoroutine(this.wearEquip());
			}
			else
			{
				UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("heroequiplevel"), equipInfoData.level));
			}
		}
		else if (go == this.synBN.gameObject)
		{
			this.openRight();
		}
		else if (go == this.okBN2.gameObject)
		{
			// Order: with all materials full, pay and synthesize. Otherwise, if the top item
			// passes checkCanSyn(1), flag the missing materials. Otherwise step back one level, or
			// collapse the right panel when already at the root.
			if (this.canSyn)
			{
				// Synthesis starts only if CheckPrice accepts the target's composePrice.
				if (Profile.Instance.CheckPrice(102, 0, StaticData.Instance.equipDictionary[this.curId].composePrice, true))
				{
					base.StartCoroutine(this.synHandler());
				}
			}
			else if (this.curlist[this.curlist.Count - 1].checkCanSyn(1))
			{
				this.groupHandler();
			}
			else
			{
				if (this.curlist.Count > 1)
				{
					this.refreshSynPanel(this.curlist[this.curlist.Count - 2]);
				}
				else
				{
					this.synBN.gameObject.SetActive(true);
					this.closeRight();
				}
			}
		}
		else if (go == this.maskSpt.gameObject || go == this.closeBN.gameObject || go == this.closeBtn.gameObject)
		{
			UIManager.Close(this);
		}
	}

	// 方法签名：groupHandler()
	// 作用：为尚未拥有的合成材料显示提示。
	private void groupHandler()
	{
		// Plays the tip animation on each material cell whose ownEquip is false.
		using (List<GameObject>.Enumerator enumerator = this.synGroup.items.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				EquipSynRender component = enumerator.Current.GetComponent<EquipSynRender>();
				if (!component.ownEquip)
				{
					base.StartCoroutine(component.showSynTip(true));
				}
			}
		}
	}

	// 方法签名：openRight()
	// 作用：打开右侧详情面板。
	private void openRight()
	{
		// The left panel slides to -210 and the right one opens at 130; closeRight moves the left
		// panel back to 0.
		Function.SetLocalPostionX(this.rightSpt.transform, 130f);
		Function.SetLocalPostionX(this.leftSpt.transform, -210f);
		this.rightSpt.gameObject.SetActive(true);
		this.synBN.gameObject.SetActive(false);
		this.closeBN.gameObject.SetActive(true);
		this.closeBtn.gameObject.SetActive(false);
	}

	// 方法签名：closeRight()
	// 作用：关闭右侧详情面板。
	private void closeRight()
	{
		this.closeBtn.gameObject.SetActive(true);
		Function.SetLocalPostionX(this.leftSpt.transform, 0f);
		this.rightSpt.gameObject.SetActive(false);
	}

	// 方法签名：wearEquip()
	// 作用：执行穿戴装备的网络请求及动画播放。
	private IEnumerator wearEquip()
	{
		UIManager.Lock(null);
		DelayPlaySound.playSoundNow(0xF);
		// Attributes are captured before the request, so generRunAttrTip can show the change after
		// wearing.
		ObscuredFloat[] preattr = EquipSynthesisPopup.info.hero.allattr;
		// While the guide is active, the guide step is set to a fixed value before the request.
		if (Profile.Instance.userExtend.isInGuide())
		{
			Profile.newHandStep = 2007;
		}
		yield return CoroutineUtil.Instance.StartCoroutine(new RpcHerowear(EquipSynthesisPopup.info).execute());
		// The popup closes before the effects run, because they play on the hero detail popup.
		UIManager.Close(this);
		yield return new WaitForEndOfFrame();
		if (HeroInfoDescPopup.instance)
		{
			// postion is 1-based: slot 1 maps to items[0].
			HeroInfoequipRender component = HeroInfoDescPopup.instance.equipGroup.items[EquipSynthesisPopup.info.postion - 1].GetComponent<HeroInfoequipRender>();
			if (component != null)
			{
				ParticlesControl particlesControl = Function.showParticle("UI_wujiangchuanzhuangbei", component.equipIcon.iconSprite.gameObject, 5, "UI");
				particlesControl.Play(0.5f, true);
			}
			HeroInfoDescPopup.instance.showAddEffect(EquipSynthesisPopup.info.hero.generRunAttrTip(preattr), false);
		}
		yield break;
	}

	// 方法签名：Terminate()
	// 作用：界面销毁时清理资源及恢复状态。
	protected override void Terminate()
	{
		// Restores the actor state that Initialite switched off.
		if (HeroInfoDescPopup.instance)
		{
			HeroInfoDescPopup.instance.setActorState(true);
		}
		base.Terminate();
		EquipSynthesisPopup.instance = null;
	}
}
