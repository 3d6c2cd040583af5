/*
 * Shows the server picker. refresh groups Profile.Instance.serverList into zones in first-seen
 * order and adds one ServerTabRender cell per zone, with the first one selected. It fills the
 * last-used and newest server boxes and lists the first zone's servers. Tabs call
 * getServerListByID and refreshList to switch zones. A click on a listed server or on either box
 * passes that ServerListData to refresh on whichever login screen has a live instance, then closes
 * the picker. refresh needs a non-empty server list.
 */
using UnityEngine;
using System.Collections.Generic;

using Spark;
public class ServerUI : BaseServerUI, IModal
{
	#region Fileds
	public static  ServerUI instance;
	
	#endregion
    /// <summary>
    /// Holds distinct zone names in the order they first appear in serverList; index 0 is the zone
    /// shown on open.
    /// </summary>
    private List<string> zoneNameList;//第一层
 

    private UILabel currentServer;
    private UILabel currentFlag;
    private UILabel newServer;
    private UILabel newServerFlag;

    /// <summary>
    /// lastServerData can stay null; newServerData is set from the newest server on every refresh.
    /// </summary>
    private ServerListData lastServerData;
    private ServerListData newServerData;

    protected override void Initialite()
    {
        base.Initialite();
		instance = this;
        serverList.onContentClick += OnContentClick;

        setFont();
        refresh();//获取数据
    }
    private void setFont()
    {
        title1.text = Localization.Get("loginServerTips1");
        title2.text = Localization.Get("loginServerTips2");
    }
    public void refresh()
    {
        Transform transform = base.transform;
        grid = ObjectUtil.Find<UIGrid>("List/grid", transform);
        currentServer = ObjectUtil.Find<UILabel>("lastServerBox/currentServer", transform);
        currentFlag = ObjectUtil.Find<UILabel>("lastServerBox/currentFlag", transform);
        newServer = ObjectUtil.Find<UILabel>("newServerBox/newServer", transform);
        newServerFlag = ObjectUtil.Find<UILabel>("newServerBox/newServerFlag", transform);
        zoneNameList = new List<string>();
        // Zones are deduplicated with GetServerID, a linear scan of zoneNameList; for example,
        // zones A, B, A give [A, B].
        foreach (ServerListData serviceItem in Profile.Instance.serverList)
        {
            if (!GetServerID(serviceItem.zoneName))
            {
                zoneNameList.Add(serviceItem.zoneName);
            }
        }
        
        for (int i = 0; i < zoneNameList.Count; i++)
        {
            GameObject zoneNameItem = NGUITools.AddChild(grid.gameObject, Assets.Load("UI/UIPrefabs/Cell/ServerUI_List_Cell") as GameObject);
            if (zoneNameItem.GetComponent<ServerTabRender>() == null)
            {
                zoneNameItem.AddComponent<ServerTabRender>();
            }
            ServerTabRender tmpTab = zoneNameItem.GetComponent<ServerTabRender>();
            // The cell's GameObject name is set to the zone name, and ServerTabRender reads it
            // back on click.
            zoneNameItem.name = zoneNameList[i];
            tmpTab.data = zoneNameList[i];
			// Only the first tab starts with the selected look, which matches the zone listed at
			// the end of refresh.
			if( i == 0 ) {
				Transform item = grid.GetChildList()[i].transform;
				 ObjectUtil.Find<UILabel>("bn/nameLabGround", item).GetComponent<UILabel>().gameObject.SetActive(false);
				 ObjectUtil.Find<UILabel>("bn/nameLabSelect", item).GetComponent<UILabel>().gameObject.SetActive(true);
				 ObjectUtil.Find<UISprite>("bn/background", item).GetComponent<UISprite>().gameObject.SetActive(false);
				 ObjectUtil.Find<UISprite>("bn/selected", item).GetComponent<UISprite>().gameObject.SetActive(true);
			}
        }
        grid.repositionNow = true;
        // The last-used box is filled only when userServer has a record whose id is still in
        // serverList; otherwise these labels are not set here.
        if (Profile.Instance.userServer != null &&Profile.Instance.userServer.Count > 0 && Profile.Instance.serverList.Exists(t=>t.id==Profile.Instance.userServer[0].serverId))
        {
            IdsData lastServerRecord = Profile.Instance.userServer[0];
            string tempStr = lastServerRecord.getServerData().serverName;
            currentServer.text = lastServerRecord.getServerData().newFlag == 1 ? "[52FD40]" + tempStr + "[-]" : "[FF5454]" + tempStr + "[-]";
            currentFlag.text = lastServerRecord.getServerData().newFlag == 1 ?"[52FD40]"+ Localization.Get("loginServerTips3")+"[-]" : "[FF5454]"+Localization.Get("loginServerTips4")+"[-]";
            // GetServerItemByID falls back to a new ServerListData when the id is missing. So
            // lastServerData is null only when there is no userServer record or no listed server
            // has its id.
            lastServerData = GetServerItemByID(lastServerRecord.serverId);


        }

        List<ServerListData> serversort = new List<ServerListData>();
        serversort.AddRange(Profile.Instance.serverList);
        // Sorting by descending openTime puts the newest server at serversort[0].
        serversort.Sort(CompareFunc);
        string newServerName = serversort[0].serverName;
        newServer.text = serversort[0].newFlag == 1 ? "[52FD40]" + newServerName + "[-]" : "[FF5454]"+newServerName+"[-]";
        newServerFlag.text = serversort[0].newFlag == 1 ?"[52FD40]"+Localization.Get("loginServerTips3")+"[-]" : "[FF5454]"+Localization.Get("loginServerTips4")+"[-]";
        newServerData = serversort[0];

        // The first zone always has at least one server, because its name came from serverList, so
        // refreshList's items[0] exists.
        refreshList(getServerListByID(zoneNameList[0]));
    }
    public void refreshList(List<ServerListData> items)
    {
        // The title takes its zone from the first item, so items must be non-empty.
        title3.text = items[0].zoneName;
        serverList.setData(items,true);
    }
    protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go,GameObject target)
    {
        if (panel == serverList)
        {
            ServerRender serverRender = target.GetComponent<ServerRender>();
            ServerListData tmpServerData = serverRender.serverListData;
			// The pick goes to the login screen that is open.
			if(LoginUIJp.instance != null) {
            	LoginUIJp.instance.refresh(tmpServerData);
			}
			if (LoginUI.instance != null) LoginUI.instance.refresh(tmpServerData);
            UIManager.Close(this);
        }
    }
    public int CompareFunc(ServerListData a, ServerListData b)
    {
        if (a.openTime < b.openTime)
        {
            return 1;
        }
        else if (a.openTime > b.openTime)
        {
            return -1;
        }
        return 0;
    }
    /// <summary>
    /// Returns true when str is already in zoneNameList; the loop runs to the end even after a
    /// match.
    /// </summary>
    private bool GetServerID(string str)
    {
        bool isExist = false;
        foreach (string item in zoneNameList) {
            if (item == str) {
                isExist = true;
            }
        }
        return isExist;
    }
    ServerListData GetServerItemByID(int id)
    {
        ServerListData tmpItem = new ServerListData();
        foreach (ServerListData item in Profile.Instance.serverList)
        {
            if (item.id == id)
            {
                tmpItem = item;
                break;
            }

        }
        return tmpItem;
    }
    /// <summary>
    /// Collects every server whose zoneName equals the argument, in serverList order; an unknown
    /// zone gives an empty list.
    /// </summary>
    public List<ServerListData> getServerListByID(string zoneNanme)
    {
        List<ServerListData> tmpItems = new List<ServerListData>();
        foreach (ServerListData item in Profile.Instance.serverList)
        {
            if (item.zoneName == zoneNanme)
            {
                tmpItems.Add(item);
            }

        }
        return tmpItems;
    }

	protected override void ButtonClickHandler (GameObject go)
	{
		if (go.gameObject == lastServerBox.gameObject) {
            ServerListData items = lastServerData;
            // lastServerData is null when no last-used server was found, and the click then does
            // nothing.
            if (items == null)
                return;
            if (LoginUIJp.instance != null)
            {
                LoginUIJp.instance.refresh(items);
            }
            if (LoginUI.instance != null) LoginUI.instance.refresh(items);
            UIManager.Close (this);
		} else if (go.gameObject == newServerBox.gameObject) {
            ServerListData items = newServerData;
            if (items == null)
                return;
            if (LoginUIJp.instance != null)
            {
                LoginUIJp.instance.refresh(items);
            }
            if (LoginUI.instance != null) LoginUI.instance.refresh(items);
            UIManager.Close (this);
		}
	}
}
