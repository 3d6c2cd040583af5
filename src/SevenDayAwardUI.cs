/*
 * Modal panel that lists every seven-day award entry. Initialite registers the static instance,
 * sets the cell renderer and title, then fills the list through refresh. The close button closes
 * the panel, and Terminate clears the instance.
 */
using UnityEngine;

public class SevenDayAwardUI : BaseSevenDayAwardUI,IModal
{
    public static SevenDayAwardUI instance;
    public ItemToolTip itemToolTip;

    public SevenDayAwardUI()
    { }
	
	protected override void Initialite ()
	{
		base.Initialite ();

        instance = this;
        list.CellRenderName = "SevenDayRender";
        titleTxt.text = Localization.Get("mainsevendaybn");
        refresh();
    }

    public void refresh()
    {
        list.setData(StaticData.Instance.SevenDayDicionary.Values, true);
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go == closeBN.gameObject)
        {
            UIManager.Close (this);
        } 
    } 

    protected override void Terminate()
    {
        instance = null;
        base.Terminate();
    }
}
