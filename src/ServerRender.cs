/*
 * Renders one server cell in ServerUI's list. OnDataChange stores the ServerListData and shows its
 * name and a localized status wrapped in NGUI color tags chosen by newFlag. serverListData hands
 * the stored server back when ServerUI handles a cell click.
 */
using UnityEngine;

public class ServerRender : UIZoomButton
{
	//members
    private UILabel serverName;
    private UILabel serverFlag;
    private ServerListData serverData;
    public ServerListData serverListData{
        get{
            return this.serverData;
        }
    }
    protected override void Initialite()
    {
        base.Initialite();
        UIEventListener.Get(this.gameObject).onClick += this.ButtonClickHandler;

        Transform transform = base.transform;
		serverName = ObjectUtil.Find<UILabel>("serverName", transform).GetComponent<UILabel>();
		serverFlag = ObjectUtil.Find<UILabel>("serverFlag", transform).GetComponent<UILabel>();
    }

    protected override void Terminate()
    {
        base.Terminate();
    }

    protected override void ButtonClickHandler(UnityEngine.GameObject go)
    {
        base.ButtonClickHandler(go);

    }

    protected override void OnDataChange(object data)//重写联动data改变 
    {
        if (data is ServerListData)
        {
            serverData = data as ServerListData;
            string tempStr = serverData.serverName;
            // newFlag 1 selects the first color tag and loginServerTips3; any other value selects
            // the second tag and loginServerTips4.
            serverName.text = serverData.newFlag == 1 ? "[52FD40]" + tempStr + "[-]" : "[FF5454]"+tempStr+"[-]";
            serverFlag.text = serverData.newFlag == 1 ?"[52FD40]"+ Localization.Get("loginServerTips3")+"[-]" : "[FF5454]"+Localization.Get("loginServerTips4")+"[-]";
        }
        base.OnDataChange(data);
    }
}
