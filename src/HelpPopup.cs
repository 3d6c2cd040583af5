/*
 * Builds a help catalog from numbered text keys and shows one topic at a time. Initialite collects
 * topic numbers, fills catalogList and shows the first; a click goes through OnContentClick to
 * show, which sets current and refills the list so OnContentUpdate moves the Selected mark.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Help: a catalog of topics (helptitle1, helptitle2, ... as far as the text table has them) on
/// the left; a click shows that topic's text.
/// </summary>
public class HelpPopup : BaseHelpPopup, IModal
{
	private const int MAX_TOPICS = 100;

	private List<int> topics = new List<int>();
	private int current;

	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.SHOW);
		catalogList.onContentClick += OnContentClick;
		// Stops at the first number whose title lookup returns the key itself, or after 100;
		// titles 1 to 3 present give topics [1, 2, 3].
		for (int i = 1; i <= MAX_TOPICS && Localization.Get("helptitle" + i) != "helptitle" + i; i++)
		{
			topics.Add(i);
		}
		catalogList.setData(topics, true);
		// With no topics, 0 means none and both texts stay empty.
		show(topics.Count > 0 ? topics[0] : 0);
	}

	private void show(int topic)
	{
		current = topic;
		titleTxt.text = topic == 0 ? string.Empty : Localization.Get("helptitle" + topic);
		descTxt.text = topic == 0 ? string.Empty : Localization.Get("helpdesc" + topic);
		// Refilling redraws every row, so only the current topic shows Selected.
		catalogList.setData(topics, true);
	}

	protected override void OnContentUpdate(UILoopDraggablePanel panel, GameObject go, object data)
	{
		int topic = (int)data;
		ObjectUtil.Find<UILabel>("Label", go.transform).text = Localization.Get("helptitle" + topic);
		ObjectUtil.Find<UISprite>("Selected", go.transform).gameObject.SetActive(topic == current);
	}

	protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target)
	{
		object data = catalogList.getData(go);
		if (data is int)
		{
			show((int)data);
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}
	}

	protected override void Terminate()
	{
		// Removes the handler added in Initialite.
		catalogList.onContentClick -= OnContentClick;
		base.Terminate();
	}
}
