/*
 * Keeps one long-polling chat connection. init stores the host and port, builds channel names from
 * the user's server, union and id, and opens a Socket whose events drive the rest. On connect it
 * writes a raw HTTP GET naming every channel and starts a watchdog. Each data event stamps
 * dataCache.chatTime and decodes one JSON message into a MsgBody for dataCache. A close event
 * clears isConnect and schedules Connect again. textRecordDecode separately feeds stored history
 * for the four standard channels.
 */
using System.Collections.Generic;
using System;

public class ChatClient
{
	private static ChatClient _instance;
	
	private Socket socket;
	
	private string host;
	
	private int port;
	
	/// <summary>
	/// Set as soon as Connect starts, and cleared only by the connect-failed and close events, so
	/// Connect does nothing while a connection is pending or open.
	/// </summary>
	public bool isConnect=false;
	
	/// <summary>
	/// Maps channel id to name: 0 is World_0, 1 is World_&lt;serverId&gt;, 2 is
	/// Union_&lt;serverId&gt;_&lt;unionId&gt; when in a union, and 3 is User_&lt;id&gt;.
	/// </summary>
	public Dictionary<int, string> channelList;

	public ChatClient()
	{
		this.channelList=new Dictionary<int,string>();
	}
	
	public static ChatClient Instance
	{
		get
		{
			if (ChatClient._instance == null)
			{
				ChatClient._instance = new ChatClient();
			}
			return ChatClient._instance;
		}
	}

	public void init(string h, int p)
	{
		// An empty host or a port of zero or less leaves everything untouched, and no socket is
		// created.
		if (h==string.Empty)
		{
			return;
		}
		if (p<=0)
		{
			return;
		}
		this.host = h;
		this.port = p;
		// Channels and listeners are set up only with the first socket. A later call with a socket
		// present just updates host and port, which keeps Add from meeting duplicate keys.
		if (this.socket==null)
		{
			this.channelList.Add(0, "World_0");
			this.channelList.Add(1, "World_" + Profile.Instance.user.serverId);
			
			if(Profile.Instance.user.unionId > 0){
				this.channelList.Add(2, "Union_" + Profile.Instance.user.serverId + "_" + Profile.Instance.user.unionId);	
			}
			
			this.channelList.Add(3, "User_" + Profile.Instance.user.id);
			
			this.socket = new Socket();
			this.socket.AddEventListener("socket_connect", new System.Action<BaseEvent>(this.ONCONNECT));
			this.socket.AddEventListener("socket_connect_faild", new System.Action<BaseEvent>(this.ONCONNECT_FAILD));
			this.socket.AddEventListener("socket_data", new System.Action<BaseEvent>(this.ONDATA));
			this.socket.AddEventListener("socket_close", new System.Action<BaseEvent>(this.ONCLOSE));
			this.Connect();
		}
	}
	
	public void addChannle(int id,string name){
		if(this.channelList.ContainsKey(id)){
			this.channelList.Remove(id);
		}
		this.channelList.Add(id,name);
	}
	
	public void delChannle(int id){
		if(this.channelList.ContainsKey(id)){
			this.channelList.Remove(id);
		}
	}
	
	public void Connect()
	{
		if (!this.isConnect)
		{
			dataCache.Instance.chatTime = UnityEngine.Time.time;
			this.socket.Connect(this.host, this.port);
			this.isConnect = true;
		}
	}
	
	private void ONCONNECT(BaseEvent evt)
	{
		string chanelstr="/lp";
		// Channel names become path segments in the dictionary's enumeration order; for example,
		// serverId 5, user 42 and no union give /lp/World_0/World_5/User_42.
		foreach(string chanel in this.channelList.Values){
			chanelstr += "/"+ chanel;
		}
		this.socket.WriteUTFBytes( getHttpHead("GET",chanelstr,string.Empty) );
		this.socket.Flush();
		TaskManager.Timeout(new System.Action(this.checkTime),1000);
	}

	private void ONCONNECT_FAILD(BaseEvent evt)
	{
		this.isConnect = false;
	}

	private void ONDATA(BaseEvent evt)
	{
		dataCache.Instance.chatTime = UnityEngine.Time.time;
		textDecode(this.socket.ReadUTFBytes());
	}
	
	private void ONCLOSE(BaseEvent evt)
	{
		this.isConnect = false;
		this.reConnect();
	}
	
    public void Close()
    {
		if(this.socket!=null){
        	this.socket.Close(true);
		}
    }

	public void textDecode(string text){
		int starttagindex=text.IndexOf("{");  //{"id":1111,"text":""}
		int endtagindex=text.LastIndexOf("}");
		// Only the span from the first { to the last } is parsed, so surrounding text such as HTTP
		// headers is ignored. A message with an id below 0 is dropped.
		if(starttagindex >= 0 && endtagindex >= 0 && endtagindex > starttagindex){
			string decodestr=text.Substring(starttagindex,endtagindex-starttagindex+1);
			SimpleJSON.JSONNode node=SimpleJSON.JSON.Parse(decodestr);
			if(node != null && node["id"].AsInt > -1){
				// The text field holds Base64 of the UTF-8 message body.
				byte[] myBytes = System.Convert.FromBase64String(node["text"]);
				dataCache.Instance.ChatOnData(new MsgBody(System.Text.Encoding.UTF8.GetString(myBytes)));
			}
		}
	}
	
	public void textRecordDecode(string text){
		int starttagindex=text.IndexOf("{");  //{"World_0":["{"id":1111,"text":""}"]}
		int endtagindex=text.LastIndexOf("}");
		if(starttagindex >= 0 && endtagindex >= 0 && endtagindex > starttagindex){
			string decodestr=text.Substring(starttagindex,endtagindex-starttagindex+1);
			SimpleJSON.JSONNode node=SimpleJSON.JSON.Parse(decodestr);
			if(node != null){
				this.chatrecordHandler(node,"World_0");
				this.chatrecordHandler(node,"World_" + Profile.Instance.user.serverId);
				// The union key is looked up even when unionId is 0.
				this.chatrecordHandler(node,"Union_" + Profile.Instance.user.serverId + "_" + Profile.Instance.user.unionId);
				this.chatrecordHandler(node,"User_" + Profile.Instance.user.id);
			}
		}
	}
	
	private void chatrecordHandler(SimpleJSON.JSONNode node,string key){
		SimpleJSON.JSONNode kNode=node[key];
		// Walks from the last entry down to index 1 and hands each entry to dataCache.
		for(int i=kNode.Count-1;i>0;i--){
			dataCache.Instance.ChatOnData(new MsgBody(kNode[i]));
		}
	}
	
	public void checkTime(){
		if(dataCache.Instance.chatTime > 0){
			// Stops rescheduling once chat has been silent for more than 60 seconds of Time.time,
			// or if chatTime was never set above 0.
			if(UnityEngine.Time.time - dataCache.Instance.chatTime > 60){
				this.Close();
			}else{
				TaskManager.Timeout(new System.Action(this.checkTime),1000);
			}
		}
	}

	public void reConnect(){
		// Connect is retried through TaskManager.Timeout with 2000, and it does nothing if
		// isConnect was set again in the meantime.
		TaskManager.Timeout(new System.Action(this.Connect),2000);
	}

	private string getHttpHead(string type,string url,string text){
		string szText = string.Empty;
		szText += type + " "+ url +" HTTP/1.1\r\n";
		szText += "Host: " + host + ":" + port + "\r\n";
		szText += "Accept: */*\r\n";
		szText += "User-Agent: seltenor 1.0\r\n";
		szText += "Connection: Keep-Alive\r\n";
		szText += "Cache-Control: no-cache\r\n\r\n";
		return szText + text;
	}
	
}
