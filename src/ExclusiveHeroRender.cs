/*
 * List cell showing one hero's icon and name; data that isn't a HeroInfoData leaves the cell
 * unchanged. While ExclusivePanel is open, pressing the cell passes the press state and the hero
 * to ItemToolTip.Begin.
 */
using UnityEngine;

public class ExclusiveHeroRender : UITemplate
{
    private UIHeroIcon heroIcon;
    private UILabel heroName;
    private HeroInfoData info;

    protected override void Initialite()
    {
        base.Initialite();
        Transform t = base.transform;
        heroIcon = ObjectUtil.Find<UIHeroIcon>("heroIcon", t).GetComponent<UIHeroIcon>();
        heroName = ObjectUtil.Find<UILabel>("heroName", t).GetComponent<UILabel>();
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);
        this.info = (data as HeroInfoData);
        if (this.info != null)
        {
            this.heroIcon.setData(this.info);
            this.heroName.text = this.info.name;
        }
    }

    /// <summary>
    /// NGUI sends this message with true on press and false on release.
    /// </summary>
    private void OnPress(bool v)
    {
        this.showTooltip(v);
    }

    private void showTooltip(bool v)
    {
        if (ExclusivePanel.instance)
        {
            // Stores the returned tooltip on the panel, and the next call passes it back in.
            ExclusivePanel.instance.itemToolTip = ItemToolTip.Begin(
                v, ExclusivePanel.instance.transform, ExclusivePanel.instance.itemToolTip, ItemData.CreateFrom(2, this.info.id, 1));
        }
    }
}
