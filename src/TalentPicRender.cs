/*
 * Clickable cell for one talent in TalentPopup's tree: it shows invested points over the maximum,
 * grays itself when locked, adds a point on click and shows a tooltip while pressed. Its count is
 * the saved level on the current page plus pending additions in TalentPopup.instance.addIdArr. A
 * click only appends to that list and asks the popup to refreshData. Update counts frames held, so
 * that releasing a long press which showed the tooltip does not also add a point.
 */
using System;
using UnityEngine;

public class TalentPicRender : UIZoomButton
{
	public TalentInfoData info;

	private Transform showspt;

	private UISprite bg2;

	private UILabel curnumTxt;

	private UISprite bg1;

	private UISprite icon;

	private UISprite qualityImg;

	/// <summary>
	/// Saved level plus pending additions for this talent.
	/// </summary>
	private int addnum;

	private UIEventListener btnBuyListener;

	/// <summary>
	/// True when the row requirement or the prerequisite talent is unmet; while set, clicks add
	/// nothing.
	/// </summary>
	private bool grayshow;

	/// <summary>
	/// The row-requirement part alone, used to decide whether the tooltip lists it.
	/// </summary>
	private bool showpre2;

	/// <summary>
	/// Frames held, reset to 0 on any frame without a press.
	/// </summary>
	private int presstime;

	private bool isPress;

	// --- 初始化 ---

	// 初始化 UI 组件引用，绑定点击和按压事件。
	protected override void Initialite()
	{
		base.Initialite();
		Transform transform = base.transform;
		this.showspt = ObjectUtil.Find<Transform>("showspt", transform).GetComponent<Transform>();
		this.bg2 = ObjectUtil.Find<UISprite>("showspt/bg2", transform).GetComponent<UISprite>();
		this.curnumTxt = ObjectUtil.Find<UILabel>("showspt/curnumTxt", transform).GetComponent<UILabel>();
		this.bg1 = ObjectUtil.Find<UISprite>("showspt/bg1", transform).GetComponent<UISprite>();
		this.icon = ObjectUtil.Find<UISprite>("showspt/icon", transform).GetComponent<UISprite>();
		this.qualityImg = ObjectUtil.Find<UISprite>("showspt/qualityImg", transform).GetComponent<UISprite>();
		this.btnBuyListener = UIEventListener.Get(base.gameObject);
		this.btnBuyListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		this.btnBuyListener.onPress = new UIEventListener.BoolDelegate(this.OnPressHandlr);
	}

	// --- 交互处理 ---

	// 方法签名：ButtonClickHandler(GameObject go)
	// 作用：处理点击事件，增加天赋点数。
	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		// Held for more than 50 frames counts as a tooltip press, not a click.
		if (this.presstime > 50)
		{
			return;
		}
		// Free points minus pending additions must leave at least one: getCurTalent 5 with 5
		// pending gives 5-5-1 = -1, so the full tip shows.
		if (TalentPopup.instance.pageData.getCurTalent() - TalentPopup.instance.addIdArr.Count - 1 < 0)
		{
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("talentusefulltip"));
			return;
		}
		if (this.addnum < this.info.highestLevel && !this.grayshow)
		{
			// The sound plays on the point that reaches the maximum.
			if (this.addnum + 1 >= this.info.highestLevel)
			{
				DelayPlaySound.playSoundNow(0xF);
			}
			TalentPopup.instance.addIdArr.Add(this.info.id);
			TalentPopup.instance.refreshData();
		}
	}

	// --- 数据填充 ---

	// 方法签名：OnDataChange(object pro)
	// 作用：根据数据刷新 UI 显示，处理置灰逻辑。
	protected override void OnDataChange(object pro)
	{
		base.OnDataChange(this.data);
		this.info = (this.data as TalentInfoData);
		this.icon.spriteName = this.info.icon;
		UserTalentData userTalentData = this.info.getInfo(TalentPopup.instance.currentPageIndex);
		this.addnum = TalentPopup.instance.countTalentNum(this.info.id);
		if (userTalentData != null)
		{
			this.addnum += userTalentData.level;
		}
		this.curnumTxt.text = string.Concat(new object[]
		{
			this.addnum,
			"/",
			this.info.highestLevel
		});
		// Maxed talents use bg1 and quality index 4; the rest use bg2 and index 1.
		if (this.addnum >= this.info.highestLevel)
		{
			this.bg1.gameObject.SetActive(true);
			this.bg2.gameObject.SetActive(false);
			this.qualityImg.spriteName = Global.ITEM_QUALITY[4];
		}
		else
		{
			this.bg1.gameObject.SetActive(false);
			this.bg2.gameObject.SetActive(true);
			this.qualityImg.spriteName = Global.ITEM_QUALITY[1];
		}
		bool flag = true;
		UserTalentPageData userTalentPageData = TalentPopup.instance.options.GetSelectData() as UserTalentPageData;
		// Row gate: ordinate n needs (n-1)*10 points. Ordinate 3 needs 20, so 15 spent plus 4
		// pending gives 19 and keeps the cell locked.
		flag = (userTalentPageData.getPointsbyIndex(TalentPopup.instance.currentSelectIndex) + TalentPopup.instance.addIdArr.Count < (this.info.ordinate - 1) * 10);
		this.showpre2 = flag;
		if (this.info.preTalentId != 0)
		{
			UserTalentData userTalentData2 = this.info.getPreInfo(TalentPopup.instance.currentPageIndex);
			int num = TalentPopup.instance.countTalentNum(this.info.preTalentId);
			// The cell is also locked while the prerequisite's saved level plus its pending points
			// stay below that talent's highestLevel.
			flag = flag || ((userTalentData2 == null) ? 0 : userTalentData2.level) + num < this.info.getPreItem().highestLevel;
		}
		// SetGray runs only when the state flips.
		if (this.grayshow != flag)
		{
			this.grayshow = flag;
			Function.SetGray(this.showspt.gameObject, this.grayshow);
		}
	}

	// 每帧更新，处理长按事件的时间计数。
	private void Update()
	{
		if (this.isPress)
		{
			// The threshold is counted in frames, so its length in time depends on frame rate.
			this.presstime++;
		}
		else
		{
			this.presstime = 0;
		}
	}

	// 方法签名：OnPressHandlr(GameObject go, bool v)
	// 作用：处理按压事件，记录按压状态并显示提示框。
	protected void OnPressHandlr(GameObject go, bool v)
	{
		this.isPress = v;
		this.showTooltip(v);
	}

	// 方法签名：showTooltip(bool v)
	// 作用：根据按压状态显示或隐藏天赋详情提示框。
	private void showTooltip(bool v)
	{
		if (v)
		{
			string color = (this.addnum < this.info.highestLevel || this.grayshow) ? "[FFFFFF]" : "[FFFF00]";
			// A talent at 0 points shows level 1's description, so it still has text.
			int level = (this.addnum == 0) ? 1 : this.addnum;
			TalentLevelInfoData levelItem = this.info.getLevelItem(level);
			string progressText = string.Format(Localization.Get("talentaddtip3"), this.addnum, this.info.highestLevel);
			// The row note appears only when the row needs points and that gate is unmet.
			string ordinateTip = ((this.info.ordinate - 1) * 10 <= 0 || !this.showpre2) ? string.Empty : (string.Format(Localization.Get("talentaddtip4"), (this.info.ordinate - 1) * 10) + "\n");
			string preTip = (this.info.preTalentId == 0 || !this.grayshow) ? string.Empty : (string.Format(Localization.Get("talentaddtip2"), this.info.getPreItem().name, this.info.getPreItem().highestLevel) + "\n");
			// Lock notes appear only while grayed, with the prerequisite line first.
			string lockTip = (!this.grayshow) ? string.Empty : (preTip + ordinateTip);
			TalentPopup.instance.tooltip.gameObject.SetActive(true);
			TalentPopup.instance.tooltipDesc.text = Util.fontColorSet(string.Concat(new object[]
			{
				this.info.name,
				"\n",
				progressText,
				"\n",
				lockTip,
				levelItem.desc
			}), true, color);
		}
		else
		{
			TalentPopup.instance.tooltip.gameObject.SetActive(false);
		}
	}

	// 方法签名：Terminate()
	// 作用：清理组件引用。
	protected override void Terminate()
	{
		base.Terminate();
		this.showspt = null;
		this.bg2 = null;
		this.curnumTxt = null;
		this.bg1 = null;
		this.icon = null;
		this.qualityImg = null;
	}
}
