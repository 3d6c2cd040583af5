/*
 * Fills one reward item cell on the victory screen, using the large cost icon style and leaving
 * the name label empty. Pressing the cell shows an item tooltip and releasing it hides the
 * tooltip. The tooltip object is stored on FightWinResultUI.instance.itemToolTip, so all cells
 * share one, and FightWinResultUI destroys it in Terminate.
 */
using UnityEngine;

public class FightWinRender : UITemplate
{
	private UISprite newIcon;
	private UIItemIcon ItemIcon;
	private UILabel nameTxt;
	private ItemData info;
	
	protected override void Initialite()
	{
		base.Initialite();
		
		Transform aimTransform = transform;
		newIcon = ObjectUtil.Find<UISprite>("newIcon", aimTransform).GetComponent<UISprite>();
		ItemIcon = ObjectUtil.Find<UIItemIcon>("ItemIcon", aimTransform).GetComponent<UIItemIcon>();
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt", aimTransform).GetComponent<UILabel>();
		newIcon.gameObject.SetActive(false);
		nameTxt.text = string.Empty;
	}
	
	protected override void OnDataChange(object pro)
	{
		info = pro as ItemData;
		ItemIcon.UseBigCostIcon = true;
		ItemIcon.SetIcon(info);
		nameTxt.text = string.Empty;
	}

    void OnPress(bool v)
    {
        showTooltip(v);
    }
	
	/// <summary>
	/// The stored tooltip is passed into ItemToolTip.Begin and replaced by what it returns. Nothing
	/// happens when no result screen instance exists.
	/// </summary>
	void showTooltip(bool v)
	{
		if (FightWinResultUI.instance)
		{
            FightWinResultUI.instance.itemToolTip = ItemToolTip.Begin(v, FightWinResultUI.instance.transform, FightWinResultUI.instance.itemToolTip, info);
		}
	}
	
	protected override void OnCellDestroyed()
	{
		newIcon = null;
		ItemIcon = null;
		nameTxt = null;
		base.OnCellDestroyed();
	}
}
