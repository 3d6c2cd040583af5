/*
 * Shows one mail in a modal popup, with text taken from the mail or from its template and any
 * reward attachments laid out below. Send either shows the mail at once or sends RpcMailread.
 * refresh builds the view and stores the rewards, which the close button checks later. The static
 * instance lets item cells reach the shared tooltip, and Terminate clears it.
 */
using UnityEngine;
using System.Collections.Generic;
using SimpleJSON;
using System;

public class MailDetailPopup : BaseMailDetailPopup,IModal
{
	public static  MailDetailPopup instance;

	public ItemToolTip itemToolTip;

	public UserMailData umd;

	private List<ItemData> rewards;

	public BoxCollider bc;
	public UIEventListener labelMailBodyEvent;


	protected override void Initialite()
	{
		base.Initialite(HomeButtonType.NONE);

		// MailEquipRender reads this static reference to attach its tooltip.
		MailDetailPopup.instance = this;
		closeBtn.text = Localization.Get("closeBN");

		equipList.CellRenderName = "MailEquipRender";
		Util.setTextureAlpha(bg,"xinjiandi");

		bc = attachGroup.GetComponent<BoxCollider>();

		if (labelMailBody != null)
		{
			labelMailBodyEvent = UIEventListener.Get(labelMailBody.gameObject);
			labelMailBodyEvent.onClick = ButtonClickHandler;
		}

	}

	public void Send(int act)
	{
		// A read mail without prepared rewards is shown locally and never sends a request here;
		// every other case sends RpcMailread with the given act.
		if (umd.status != DataStatus.UnRead)
		{
			if (rewards == null || rewards.Count <= 0)
			{

				gameObject.SetActive(true);

				refresh();

				return;
			}
		}
		new RpcMailread(umd,act).GetRequest();
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);

		if (go.gameObject == closeBtn.gameObject)
		{

			// While rewards are listed, the close button shows the claim label, so pressing it
			// sends act 2 and the popup stays open.
			if (rewards != null  && rewards.Count > 0)
			{

				Send(2);
			}
			else
			{
				UIManager.Close(this);
			}



		}

		//打开超链接
		if(go.gameObject == labelMailBody.gameObject)
		{
			string url = labelMailBody.GetUrlAtPosition(UICamera.lastWorldPosition);
			if (url != null)
				Application.OpenURL(url);
		}
	}

	public void refresh()
	{
		title.text = umd.title;

		labelSender.text = string.Format(Localization.Get("mailSender"),umd.sender);
		labelMailBody.text = umd.body;

		if (umd.tplId != 0)
		{
			PostInfoData postData = null;
			if (StaticData.Instance.mailTemplateDictionary.ContainsKey(umd.tplId))
			{
				postData = StaticData.Instance.mailTemplateDictionary[umd.tplId];
			}
			if (postData !=null)
			{
				title.text = postData.title;

				labelSender.text = string.Format(Localization.Get("mailSender"),postData.addresser);
				labelMailBody.text = replaceStr(postData.content,umd.body);
			}
		}
		Vector3 pos = labelMailBody.transform.localPosition;
		Vector3 sendPos = labelSender.transform.localPosition;
		// The sender line goes 20 units below the bottom edge of the body, which is its top
		// position minus its height.
		sendPos = new Vector3(sendPos.x,pos.y - labelMailBody.height - 20 , sendPos.z);
		labelSender.transform.localPosition = sendPos;

		rewards = umd.CreateReward();

		if (rewards.Count > 0)
		{

			attachGroup.gameObject.SetActive(true);
			attachGroup.transform.localPosition = new Vector3(0,pos.y - labelMailBody.height - 40, 0);
			labelDesc.transform.localPosition = new Vector3(-180, 0,0);
			labelDesc.text = Localization.Get("mailAttach");

			closeBtn.text = Localization.Get("mailRewardGet");


			List<ItemData> list = new List<ItemData>();
			List<ItemData> coinItems = new List<ItemData>();
			foreach (ItemData item in rewards)
			{
				// Items with a type above 100 are drawn as coin rows; all other items go to the
				// equip grid.
				if(item.GetItemType()>100)
				{
					coinItems.Add(item);
				}
				else
				{
					list.Add(item);
				}


			}


			GameObject obj = Resources.Load("UI/CoinItem") as GameObject;
	    	for (int i = 0; i < coinItems.Count; i++) {
				GameObject go = Instantiate(obj) as GameObject;
				go.transform.parent = attachGroup.transform;
				go.transform.localScale = Vector3.one;
				// Coin rows are stacked 40 units apart starting at -40: the first at -40, the
				// second at -80.
				go.transform.localPosition = new Vector3(-150, -40 - 40*i, 0);
				go.GetComponent<UICoinItem>().SetData(coinItems[i]);
			}

			equipList.setData(list,true);
			// The grid and the collider grow with the coin rows. With 2 coins the grid sits at
			// -150 and the collider is 260 tall, centred at -130, so it extends downward from the
			// group origin.
			equipList.transform.localPosition = new Vector3(0,-coinItems.Count*40 - 70,0);

			bc.size = new Vector3(400,coinItems.Count*40+180,1);
			bc.center = new Vector3(0, -bc.size.y/2, 0);

		}
		else
		{
			attachGroup.gameObject.SetActive(false);
			closeBtn.text = Localization.Get("closeBN");

		}

	}

	public string replaceStr(string s,string rs)
	{
		// Fills {key} placeholders in the template text s with values from the JSON object in rs.
		// An empty template returns rs unchanged.
		if(s == string.Empty) return rs;
		int bidx = -1;
		int fidx = -1;
		JSONNode json = JSON.Parse(rs);

		while(true)
		{
			// Each pass takes the first '{' and the first '}' and needs at least one character
			// between them. Otherwise the loop ends, and any remaining braces stay as text.
			bidx = s.IndexOf('{');
			fidx = s.IndexOf('}');

			if(bidx >= 0 && fidx >= 0 && fidx - bidx >=2 )
			{
				string keyStr = s.Substring(bidx,fidx-bidx + 1);
				// A missing key gives an empty value. Replace then swaps every occurrence of that
				// placeholder, so each distinct key takes one pass.
				string valStr = json[s.Substring(bidx + 1,fidx - bidx - 1)];
				if(valStr == null) valStr = string.Empty;
				if(keyStr == "{time}")
				{
					valStr = (valStr == string.Empty)?"0":valStr;
					valStr = TimeUtil.FormatTime(int.Parse(valStr),1);
				}
				else if(keyStr == "{boss}")
				{
					// The {boss} value is an NPC id. When no NPC is found, the raw id text is
					// inserted.
					int val = (valStr == string.Empty)?0:int.Parse(valStr);
					ChallengeNpcInfoData baseData = UserUnionData.getNpcInfo(val );
					if(baseData != null)
					{
						valStr = baseData.name;
					}
				}
				else	if(keyStr == "{name1}")
				{
					if(valStr == "1") valStr = Localization.Get("mineQuality1");
					if(valStr == "2") valStr = Localization.Get("mineQuality2");
					if(valStr == "3") valStr = Localization.Get("mineQuality3");
				}
				s = s.Replace(keyStr,valStr);
			}
			else
			{
				break;
			}
		}

		return s;
	}

	protected override void Terminate()
	{
		base.Terminate();
		MailDetailPopup.instance = null;

		if (itemToolTip && itemToolTip != null )
		{
			UnityEngine.GameObject.Destroy(itemToolTip);
			itemToolTip = null;
		}
	}

}
