/*
 * Cell for a rune offered for smelting: it shows the rune's icon and a title with its attribute
 * names and the count still left to smelt.
 */
using UnityEngine;

public class RuneSmeltRender : UITemplate
{

    public RuneSmeltRender()
    {
    }

    public UIItemIcon Icon;
    private UILabel title = null;
    public UserStoreData runeData;
    protected override void Initialite()
    {
        base.Initialite();
        UIEventListener.Get(this.gameObject).onClick = ButtonClickHandler;
        Transform cur = this.transform;
        this.Icon = ObjectUtil.Find<UIItemIcon>("Icon", cur).GetComponent<UIItemIcon>();
        this.title = ObjectUtil.Find<UILabel>("title", cur).GetComponent<UILabel>();
    }

    protected override void Terminate()
    {
        base.Terminate();
    }


    protected override void OnDataChange(object data)
    {
        if (data is UserStoreData)
        {
            this.runeData = data as UserStoreData;
            this.Icon.SetIcon(this.runeData);
            // The count is owned minus already chosen for smelting: 5 owned with isSmeltnum 2
            // shows X3.
            this.title.text = this.runeData.getItemInfo().getAttrName() + "X" + (this.runeData.GetNumber() - this.runeData.isSmeltnum);
        }
        base.OnDataChange(data);
    }
}
