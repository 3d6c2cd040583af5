/*
 * One row in TalentChoosePop's list, showing a talent page's icon and name. The row is marked when
 * its id equals the popup's selectPageid. A click writes the row's id there and has the popup
 * reset its list data, so every row re-evaluates its mark.
 */
using UnityEngine;

public class TalentChooseRender : UIZoomButton
{
	public UISprite iconImg;

	public UILabel nameTxt;

	public UISprite selectIcon;

	private UIEventListener btnListener;

	private UserTalentPageData info;

	// --- 初始化 ---

	// 初始化 UI 组件引用，绑定点击事件。
	protected override void Initialite()
	{
		base.Initialite();
		Transform transform = base.transform;
		this.iconImg = ObjectUtil.Find<UISprite>("iconImg", transform).GetComponent<UISprite>();
		this.nameTxt = ObjectUtil.Find<UILabel>("nameTxt", transform).GetComponent<UILabel>();
		this.selectIcon = ObjectUtil.Find<UISprite>("selectIcon", transform).GetComponent<UISprite>();
		this.btnListener = UIEventListener.Get(base.gameObject);
		this.btnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
	}

	// 方法签名：ButtonClickHandler(GameObject go)
	// 作用：处理按钮点击事件。
	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		// Assumes TalentChoosePop.instance is open.
		TalentChoosePop.instance.selectPageid = this.info.id;
		TalentChoosePop.instance.refresh();
	}

	// --- 数据填充 ---

	// 方法签名：OnDataChange(object pro)
	// 作用：根据数据刷新 UI 显示。
	protected override void OnDataChange(object pro)
	{
		base.OnDataChange(this.data);
		// If the data is not a talent page, the row keeps whatever it showed before.
		this.info = (this.data as UserTalentPageData);
		if (this.info != null)
		{
			this.iconImg.spriteName = this.info.getIcon();
			this.nameTxt.text = this.info.getName();
			this.selectIcon.gameObject.SetActive(TalentChoosePop.instance.selectPageid == this.info.id);
		}
	}
}
