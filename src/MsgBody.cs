using System;
using System.Text;
using SimpleJSON;

/// <summary>
/// A message of the chat channel. The long poll pushes {"id":n,"text":"&lt;base64 of UTF-8&gt;"} and
/// ChatClient hands the decoded text here; that text is the message itself:
/// {"channel":1,"uid":42,"name":"...","icon":"hero_1","level":10,"content":"...","time":1700000000}
/// (channel as dataCache.ChatOnData reads it, time in epoch seconds). A history entry
/// (user.load's chatHistory) is the pushed form, as an object or as a JSON string.
/// </summary>
public class MsgBody
{
	public int mChannel;
	public string mContent;
	public int mUid;
	public string mName;
	public string mIcon;
	public int mLevel;
	public int mTime;

	public MsgBody(string text)
	{
		Read(JSON.Parse(text));
	}

	public MsgBody(JSONNode node)
	{
		if (node is JSONData)
		{
			node = JSON.Parse(node.Value);
		}
		if (node != null && node["text"] != null)
		{
			node = JSON.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(node["text"])));
		}
		Read(node);
	}

	private void Read(JSONNode node)
	{
		if (node == null)
		{
			return;
		}
		mChannel = node["channel"].AsInt;
		mContent = node["content"];
		mUid = node["uid"].AsInt;
		mName = node["name"];
		mIcon = node["icon"];
		mLevel = node["level"].AsInt;
		mTime = node["time"].AsInt;
	}

	public string GetContent()
	{
		return mContent ?? string.Empty;
	}

	/// <summary>When it was sent, on the server's clock: "HH:mm".</summary>
	public string GetTime()
	{
		return TimeUtil.IntToDataTime(mTime).ToString("HH:mm");
	}
}
