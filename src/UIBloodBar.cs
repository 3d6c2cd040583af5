/*
 * Draws a health bar above a player on the UI layer. Create instantiates it, binds the target
 * transform and player, and sets its height from the player's BoxCollider. It picks the fill
 * sprite by group and starts the bar fully transparent. LateUpdate keeps a visible bar at the
 * player's screen position. When the player's life changes, or showNow is set, showBar snaps the
 * main fill to the current life and tweens a trailing fill from the old life. It then fades the
 * bar from 1 to 0.7 and hides it when the fade completes.
 */
using UnityEngine;

public class UIBloodBar : MonoBehaviour
{
	#region Public Const
	public const string ASSET_ID = "UI/BloodBar";
	#endregion
	
	#region Public Method
	/// <summary>
	/// 创建血条。
	/// </summary>
	public static UIBloodBar Create(Transform tran, player pro, GameObject cmr)
	{
		// Without a BoxCollider no bar is created, because the collider's height positions the
		// bar.
		BoxCollider c = pro.transform.GetComponent<BoxCollider>();
		if(!c) return null;
		
		UIBloodBar hud = Util.CreateInstance<UIBloodBar>(ASSET_ID);
		hud.gameObject.SetActive(true);
		hud.tran = tran;
		hud.pro = pro;
		hud.height = c.size.y;
		
		hud.preLife = pro.life;
		hud.forebg1.gameObject.SetActive(pro.group == 0);
		hud.forebg2.gameObject.SetActive(pro.group != 0);
		hud.foretween.invert = pro.group != 0;
		hud.setAlpha(0);
		return hud;
	}

	void Awake()
	{
		mTransfrom = gameObject.transform;
		forebg1 = mTransfrom.Find("Forebg1").gameObject.GetComponent<UISprite>();
		forebg2 = mTransfrom.Find("Forebg2").gameObject.GetComponent<UISprite>();
		backbg = mTransfrom.Find("backbg").gameObject.GetComponent<UISprite>();
		foretween = mTransfrom.Find("Foretween").gameObject.GetComponent<UISprite>();
	}
	#endregion

	void LateUpdate ()
	{
		if (pro == null || tran == null || fightUI.instance == null) return;

		// The bar is repositioned only while it is visible.
		if(backbg.alpha > 0)
		{
			pos = tran.position;
			mTransfrom.parent = fightUI.instance.transform;
			mTransfrom.localRotation = Quaternion.identity;
			pos.y += height;
			mEndPos = BattleMain.GetUIPosition (pos);
			mEndPos.z = 0;
			mTransfrom.position = mEndPos;
		}
		if(preLife != pro.life && !isShow)
		{
			showNow = false;
			showBar();
		}
		else if(showNow && !isShow)
		{
			showBar();
			showNow = false;
		}
	}
	
	#region Private
	private UISprite forebg1;
	private UISprite forebg2;
	private UISprite foretween;
	private UISprite backbg;
	private Vector3 mEndPos;
	private Transform tran;
	private player pro;
	private float preLife;
	private bool isShow;
	private float height;
    public bool showNow;
	public Transform mTransfrom;
	private Vector3 pos;
	public void setAlpha(float alp)
	{
		foretween.alpha = backbg.alpha = forebg2.alpha = forebg1.alpha = alp;
	}
	private void showBar()
	{
		base.transform.localScale = Vector3.one;
		foretween.alpha = backbg.alpha = forebg2.alpha = forebg1.alpha = 1;
		OnUpdateTween(pro.life);
		iTween.Stop(base.gameObject);
		// The trailing fill's duration is proportional to the change: |preLife - life| * 2 /
		// maxLife seconds. For example, a drop from 80 to 30 with maxLife 100 takes 1 second, and
		// losing a full bar takes 2.
		iTween.ValueTo(gameObject,iTween.Hash("from", preLife,"to",pro.life,"time",Mathf.Abs(preLife - pro.life) * 2.0f/pro.maxLife,"easeType",iTween.EaseType.linear,"onupdate","OnUpdateTween2"));
		preLife = pro.life;
		// A living player's bar fades for 5 seconds and a dead player's for 0.5. OnComplete then
		// sets alpha to 0.
		iTween.ValueTo(gameObject,iTween.Hash("from", 1.0f,"to",0.7f,"time",pro.life > 0 ? 5 : 0.5f,"onupdate","OnUpdateAlaTween","oncomplete",new System.Action(OnComplete)));
	}
	private void OnUpdateTween(float value)
	{
		forebg2.fillAmount = forebg1.fillAmount = value / pro.maxLife;
	}
	private void OnUpdateTween2(float value)
	{
		foretween.fillAmount = value/pro.maxLife;
	}

	private void OnUpdateAlaTween(float value)
	{
		setAlpha(value);
	}
	private void OnComplete()
	{
		isShow = false;
		setAlpha(0);
	}
	#region 销毁
	/// <summary>
	/// Once tran and pro are cleared, LateUpdate returns at once.
	/// </summary>
	public void Destory()
	{
		Util.DestroyInstance(this);
		forebg1 = forebg2 = foretween = backbg = null;
		tran = null;
		pro = null;
	}
	#endregion
	#endregion
}
