/*
 * List cell that shows one stage drop item. Pressing the cell opens the detail window's shared
 * item tooltip, and releasing it closes the tooltip.
 */
using UnityEngine;

public class CampaignDetailRender : UITemplate {

    public UIItemIcon item;
    ChallengeDropInfoData info;
    protected override void Initialite () {
        base.Initialite ();
        Transform railTrans = this.transform;

        item = ObjectUtil.Find<UIItemIcon> ("item", railTrans).GetComponent<UIItemIcon> ();
    }

    protected override void OnDataChange (object data) {
        base.OnDataChange (data);
        // A value that is not a ChallengeDropInfoData leaves the icon unchanged.
        info = data as ChallengeDropInfoData;
        if (info == null) {
            return;
        }
        item.SetIcon (info.GetItemData ());
    }

    void OnPress(bool v) {
        showTooltip (v);
    }
    void showTooltip (bool v) {
        if(CampaignDetailBase.instance) {
            // Begin gets the current tooltip and returns the one to keep, so it is stored back on
            // the window and reused on the next press.
            CampaignDetailBase.instance.itemToolTip = ItemToolTip.Begin(v, CampaignDetailBase.instance.transform, CampaignDetailBase.instance.itemToolTip, info.GetItemData());
            
        }
    }
}
