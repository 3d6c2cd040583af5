/*
 * Renders one campaign award entry: the item icon and its quantity, plus an item tooltip on the
 * campaign award window while the entry is pressed.
 */
using UnityEngine;

public class CampaignAwardItemRender : UITemplate
{
    private UIItemIcon item;
    private UILabel numTxt;
    private ItemData info;
    
    protected override void Initialite()
    {
        base.Initialite();
        item = ObjectUtil.Find<UIItemIcon>("item", this.transform);
        numTxt = ObjectUtil.Find<UILabel>("numTxt", this.transform);
    }
    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);
        if (item == null)
            return;

        info = data as ItemData;
        item.SetIcon(data);
        numTxt.text = info.itemNum + "";
    }
    void OnPress(bool v)
    {
        showTooltip(v);
    }

    private void showTooltip(bool v)
    {
        if (CampaignAwardUI.instance)
        {
            // The window's stored tooltip goes in and the returned one is kept, so press and
            // release both use the same tooltip object.
            CampaignAwardUI.instance.itemToolTip = ItemToolTip.Begin(v, CampaignAwardUI.instance.transform, CampaignAwardUI.instance.itemToolTip, info);
        }
    }

}
