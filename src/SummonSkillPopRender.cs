/*
 * Cell for one summoner skill. It unlocks when the player's level reaches openLevel: it then adds
 * a UIZoomButton if none exists and attaches the click listener once. A click sends
 * RpcUsersetsummonerskilldefault with this skill's id. The current default is darkened and marked.
 * Locked cells show the lock and detach the listener. The icon and name always come from
 * skillDictionnary by the same id.
 */
using UnityEngine;

public class SummonSkillPopRender : UITemplate
{
	public UISprite Icon;

	public UISprite kuang;

	public UISprite choose;

	public UISprite Lock;

	/// <summary>
	/// Stays null while the cell is locked and serves as the marker of whether the click handler is
	/// attached.
	/// </summary>
	public UIEventListener skillvpBNListener;

	private UILabel nameTxt;

	protected override void Initialite()
	{
		base.Initialite();
		Transform trans = base.transform;
		Icon = ObjectUtil.Find<UISprite>("Icon", trans).GetComponent<UISprite>();
		kuang = ObjectUtil.Find<UISprite>("kuang", trans).GetComponent<UISprite>();
		choose = ObjectUtil.Find<UISprite>("choose", trans).GetComponent<UISprite>();
		Lock = ObjectUtil.Find<UISprite>("Lock", trans).GetComponent<UISprite>();
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt", trans).GetComponent<UILabel>();
		choose.gameObject.SetActive(false);
		Lock.enabled = true;
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		SummonerSkillOpenInfoData summonerSkillOpenInfoData = data as SummonerSkillOpenInfoData;
		new RpcUsersetsummonerskilldefault(summonerSkillOpenInfoData.id).GetRequest();
	}

	protected override void OnDataChange(object pro)
	{
		base.OnDataChange(pro);
		SummonerSkillOpenInfoData summonerSkillOpenInfoData = pro as SummonerSkillOpenInfoData;
		// Example: level 20 against openLevel 25 takes the locked branch.
		if (Profile.Instance.user.level >= summonerSkillOpenInfoData.openLevel)
		{
			UIZoomButton uIZoomButton = base.gameObject.GetComponent<UIZoomButton>();
			if (uIZoomButton == null)
			{
				base.gameObject.AddComponent<UIZoomButton>();
			}
			Lock.enabled = false;
			if (skillvpBNListener == null)
			{
				skillvpBNListener = UIEventListener.Get(base.gameObject);
				skillvpBNListener.onClick = ButtonClickHandler;
			}
			if (Profile.Instance.user.summonerSkillDefault == summonerSkillOpenInfoData.id)
			{
				// The current default skill is dimmed to about a quarter brightness and shows the
				// choose mark; the others are reset to full white.
				Icon.color = new Color(0.25f, 0.24f, 0.24f, 1f);
				kuang.color = new Color(0.25f, 0.24f, 0.24f, 1f);
				choose.gameObject.SetActive(true);
			}
			else
			{
				Icon.color = new Color(1f, 1f, 1f, 1f);
				kuang.color = new Color(1f, 1f, 1f, 1f);
				choose.gameObject.SetActive(false);
			}
		}
		else
		{
			Lock.enabled = true;
			choose.gameObject.SetActive(false);
			if (skillvpBNListener != null)
			{
				// Removing the handler means a reused cell bound to a locked skill no longer sends
				// the default-skill request.
				skillvpBNListener.onClick = null;
				skillvpBNListener = null;
			}
		}
		SkillInfoData skillInfoData = StaticData.Instance.skillDictionnary[summonerSkillOpenInfoData.id];
		Icon.spriteName = skillInfoData.GetIcon();
		nameTxt.text = skillInfoData.name;
	}
}
