/*
 * A list cell for one reward. It finds its ItemIcon child once, then passes each ItemData it
 * receives to that icon.
 */
using UnityEngine;

public class KaelRewardListRender : UITemplate
{
    private UIItemIcon itemIcon;

    protected override void Initialite()
    {
        base.Initialite();
        Transform container = transform;
        itemIcon = ObjectUtil.Find<UIItemIcon>("ItemIcon", container).GetComponent<UIItemIcon>();
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);
        var val = data as ItemData;

        itemIcon.SetIcon(val);

    }

    protected override void Terminate()
    {
        base.Terminate();
    }

}
