/*
 * Grid cell for one stored rune: it shows the rune's icon and count. Pressing and holding shows a
 * tooltip through RuneUI's tooltip, and releasing hides it.
 */
using UnityEngine;

public class RuneRender : UIZoomButton {

    private UILabel num = null;                                 //显示数字的面板
    public UIItemIcon Icon;
    public UserStoreData runeData;
    public RuneRender()
    {
    }

    protected override void Initialite()
    {
        base.Initialite();
        UIEventListener.Get(this.gameObject).onClick = this.ButtonClickHandler;
        Transform cur = this.transform;
        this.Icon = ObjectUtil.Find<UIItemIcon>("Icon", cur).GetComponent<UIItemIcon>();
        this.num = ObjectUtil.Find<UILabel>("Icon/Number", cur).GetComponent<UILabel>();
    }

    protected override void Terminate()
    {
        base.Terminate();
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
    }

    protected override void OnDataChange(object data)
    {
        if (data is UserStoreData)
        {
            // Data that isn't a UserStoreData keeps the previous runeData and display.
            this.runeData = data as UserStoreData;
            this.Icon.SetIcon(this.runeData);
            this.num.text = this.runeData.num.ToString();
        }
        base.OnDataChange(data);
    }
    //增加长按提示
    private void OnPress(bool v)
    {
          // NGUI calls OnPress with true on press and false on release.
          showTooltip(v);
    }

    //显示tips
    private void showTooltip(bool v)
    {
        // Points the shared tooltip at RuneUI's instance, so RuneUI must be open. On release the
        // empty string hides it; on press it shows the name, level and attribute names on three
        // lines.
        UITooltip.MInstance = RuneUI.Instance.toolTip;
        UITooltip.Show(v ? runeData.GetName() + "\n" + "Lv." + runeData.getItemInfo().level + "\n" + "[FDAC58]" + runeData.getItemInfo().getAttrName() : string.Empty);
    }
}
