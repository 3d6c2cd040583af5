/*
 * Cell for one sign-in day. OnDataChange shows the reward icon and amount, a VIP double-reward
 * badge whose form depends on LanguageType, a claimed flag with graying, and a highlight for the
 * current day. Clicking sends RpcCheckincheckin only when GetSignAble allows this item. Pressing
 * shows a reward tooltip that is stored on SigninPanel.Instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SigninRender : UIZoomButton
{
	private UserCheckinData profile
	{
		get
		{
			return Profile.Instance.userCheckin;
		}
	}

	public UISprite bg;

	public UIItemIcon ItemIcon;

	public UILabel num;

	public UISprite flag;

	public UISprite vip;

	public UISprite bg1;

	public UISprite bg3;

	public UILabel vipDouble;

	public UISprite v;

	private SignInInfoData item;

	private UISprite qualityImg2;

	protected override void Initialite()
	{
		base.Initialite();
		Transform trans = base.transform;
		bg = ObjectUtil.Find<UISprite>("bg", trans).GetComponent<UISprite>();
		ItemIcon = ObjectUtil.Find<UIItemIcon>("ItemIcon", trans).GetComponent<UIItemIcon>();
		num = ObjectUtil.Find<UILabel>("num", trans).GetComponent<UILabel>();
		flag = ObjectUtil.Find<UISprite>("flag", trans).GetComponent<UISprite>();
		vip = ObjectUtil.Find<UISprite>("vip", trans).GetComponent<UISprite>();
		bg1 = ObjectUtil.Find<UISprite>("bg1", trans).GetComponent<UISprite>();
		bg3 = ObjectUtil.Find<UISprite>("bg3", trans).GetComponent<UISprite>();
		vipDouble = ObjectUtil.Find<UILabel>("vipDouble", trans).GetComponent<UILabel>();
		v = ObjectUtil.Find<UISprite>("v", trans).GetComponent<UISprite>();
		qualityImg2 = ObjectUtil.Find<UISprite>("ItemIcon/qualityImg2", trans).GetComponent<UISprite>();
		UIEventListener.Get(base.gameObject).onClick = ButtonClickHandler;
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (profile.GetSignAble(item, false))
		{
			StartCoroutine(checkin());
		}
	}

	private IEnumerator checkin()
	{
		yield return StartCoroutine(new RpcCheckincheckin().execute());
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		// Hidden first and shown again only for type 101 rewards, so a reused cell does not keep
		// it from earlier data.
		qualityImg2.gameObject.SetActive(false);
		item = (data as SignInInfoData);
		// Evaluated before the null check, so GetSignVisible also receives a null item when the
		// data is not a SignInInfoData.
		bg3.gameObject.SetActive(profile.GetSignVisible(item));
		if (item != null)
		{
			if (SigninPanel.Instance != null)
			{
				// Each bound cell overwrites the panel's item, so after a list fill it holds the
				// last item bound.
				SigninPanel.Instance.item = item;
			}
			ItemIcon.UseBigCostIcon = true;
			ItemIcon.SetIcon(item.GetRewardItem());
			num.text = "x" + item.num;
			// doubleCondition is also the key into vipInfoDictionary for LanguageType 2; 0 or
			// below hides all three badge parts.
			bool isDouble = item.doubleCondition > 0;
			vip.gameObject.SetActive(isDouble);
			vipDouble.gameObject.SetActive(isDouble);
			v.gameObject.SetActive(isDouble);
			if (isDouble)
			{
				// Types 1 and 3 show a red number before the text and load the "vipvbiao" sprite
				// from commonAtlas. Type 2 shows only the text, with the per-level JapanIcon
				// tilted 45 degrees. Any other type leaves text and sprite as they were.
				if (MainGame.instance.LanguageType == 1 || MainGame.instance.LanguageType == 3)
				{
					vipDouble.text = "[FF5454]" + item.doubleCondition + "[-] " + Localization.Get("signDouble");
					v.atlas = (Assets.Load("atlas/commonAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas);
					v.spriteName = "vipvbiao";
				}
				else if (MainGame.instance.LanguageType == 2)
				{
					vipDouble.text = Localization.Get("signDouble");
					v.spriteName = StaticData.Instance.vipInfoDictionary[item.doubleCondition].JapanIcon;
					v.transform.localEulerAngles = new Vector3(v.transform.localEulerAngles.x, v.transform.localEulerAngles.y, 45f);
				}
			}
			// A claimed day shows the flag and grays every visible part of the cell.
			bool signOver = profile.GetSignOver(item);
			flag.gameObject.SetActive(signOver);
			Function.SetGray(bg.gameObject, signOver);
			Function.SetGray(ItemIcon.gameObject, signOver);
			Function.SetGray(num.gameObject, signOver);
			Function.SetGray(vip.gameObject, signOver);
			Function.SetGray(vipDouble.gameObject, signOver);
			Function.SetGray(v.gameObject, signOver);
			if (item.type == 101)
			{
				qualityImg2.gameObject.SetActive(true);
			}
			// Highlight needs all three: this sequence equals the current award number, the day
			// has a double reward, and the check-in status is 1.
			if (item.sequence == profile.currentAwardNum() && isDouble && profile.status == 1)
			{
				bg1.gameObject.SetActive(true);
			}
			else
			{
				bg1.gameObject.SetActive(false);
			}
		}
	}

	private void OnPress(bool v)
	{
		showTooltip(v);
	}

	private void showTooltip(bool v)
	{
		// ItemToolTip.Begin receives the panel's existing tooltip and its result is stored back,
		// so the panel's Terminate can destroy it.
		ItemData data = item.GetRewardItem();
		SigninPanel.Instance.itemToolTip = ItemToolTip.Begin(v, SigninPanel.Instance.transform, SigninPanel.Instance.itemToolTip, data);
	}

	private void OnDrag(Vector2 delta)
	{
		if (!(Mathf.Abs(delta.y) > 2f) && Mathf.Abs(delta.x) > 2f)
		{
		}
	}
}
