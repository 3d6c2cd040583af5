/*
 * Renders one zone tab in ServerUI's grid. OnDataChange stores the zone name and puts it on both
 * labels. A click on the cell or its "bn" child clears the selected look from every tab, asks
 * ServerUI to list that zone's servers, then marks this tab selected. The selected look comes from
 * switching which label and which sprite under "bn" is active.
 */
using UnityEngine;
public class ServerTabRender : UIZoomButton
{
    private string zoneName;
    private UILabel zoneNameGround;
    private UILabel zoneNameSelect;
    private UIZoomButton bn;
    private UIEventListener bnListener;
    private UISprite background;
    private UISprite selectedSpt;
    public string ZoneName
    {
        get
        {
            return zoneName;
        }
    }
    protected override void Initialite()
    {
        base.Initialite();
        UIEventListener.Get(this.gameObject).onClick += this.ButtonClickHandler;

        Transform transform = base.transform;
        bn = ObjectUtil.Find<UIZoomButton>("bn", transform).GetComponent<UIZoomButton>();
        bnListener = UIEventListener.Get(bn.gameObject);
        // The same handler is attached to both the cell and its bn child, so a click on either one
        // selects the tab.
        bnListener.onClick += this.ButtonClickHandler;
        zoneNameGround = ObjectUtil.Find<UILabel>("bn/nameLabGround", transform).GetComponent<UILabel>();
        zoneNameSelect = ObjectUtil.Find<UILabel>("bn/nameLabSelect", transform).GetComponent<UILabel>();
        background = ObjectUtil.Find<UISprite>("bn/background", transform).GetComponent<UISprite>();
        selectedSpt = ObjectUtil.Find<UISprite>("bn/selected", transform).GetComponent<UISprite>();
    }

    protected override void Terminate()
    {
        base.Terminate();
    }

    protected override void ButtonClickHandler(UnityEngine.GameObject go)
    {
		// Every tab in the grid is reset first and this tab's selected look is applied last, so
		// exactly one tab ends up selected.
		for (int i = 0; i < ServerUI.instance.grid.GetChildList().Count; i++)
        {
            Transform item = ServerUI.instance.grid.GetChildList()[i].transform;
            ObjectUtil.Find<UILabel>("bn/nameLabGround", item).GetComponent<UILabel>().gameObject.SetActive(true);
            ObjectUtil.Find<UILabel>("bn/nameLabSelect", item).GetComponent<UILabel>().gameObject.SetActive(false);
            ObjectUtil.Find<UISprite>("bn/background", item).GetComponent<UISprite>().gameObject.SetActive(true);
            ObjectUtil.Find<UISprite>("bn/selected", item).GetComponent<UISprite>().gameObject.SetActive(false);
        }

        if (ServerUI.instance != null)
        {
            // Reads the zone from the cell's name, which ServerUI sets to the zone name. This
            // holds whether go is the cell or its "bn" child.
            ServerUI.instance.refreshList(ServerUI.instance.getServerListByID(this.gameObject.name));
        }

        base.ButtonClickHandler(go);

        zoneNameGround.gameObject.SetActive(false);
        zoneNameSelect.gameObject.SetActive(true);
        background.gameObject.SetActive(false);
        selectedSpt.gameObject.SetActive(true);
    }

    protected override void OnDataChange(object data)//重写联动data改变 
    {
        if (data is string)
        {
            zoneName = data as string;
            // Both labels get the same text, so the tab reads the same whether it is selected or
            // not.
            zoneNameGround.text = zoneNameSelect.text = zoneName;
        }
        base.OnDataChange(data);
    }
}
