/*
 * Builds one tab per distinct level of type-1 equipment, sorted ascending, on up to fourteen fixed
 * tab cells. showTab marks the chosen tab and fills shown with that level's equipment. scrollTo
 * keeps firstIndex, the first visible entry, inside shown and enables the arrows. The arrows move
 * firstIndex by PAGE_SIZE through scrollTo.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Equipment book: every equipment in the game, one tab per equipment level; the arrows page
/// through the list and a click on one shows its attributes.
/// </summary>
public class EquipBookPopup : BaseEquipBookPopup, IModal
{
	private const int PAGE_SIZE = 8;

	private List<TabRender> tabs;
	private List<int> levels = new List<int>();
	private List<EquipInfoData> shown = new List<EquipInfoData>();
	private int firstIndex;

	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.SHOW);
		titleTxt.text = Localization.Get("equipbooktitle");
		nullTxt.text = Localization.Get("equipnulltip");
		list.onContentClick += OnContentClick;
		tabs = new List<TabRender>() { bngcell0, bngcell1, bngcell2, bngcell3, bngcell4, bngcell5, bngcell6,
			bngcell7, bngcell8, bngcell9, bngcell10, bngcell11, bngcell12, bngcell13 };
		foreach (EquipInfoData info in StaticData.Instance.equipDictionary.Values)
		{
			if (info.type == 1 && !levels.Contains(info.level))
			{
				levels.Add(info.level);
			}
		}
		levels.Sort();
		for (int i = 0; i < tabs.Count; i++)
		{
			// Levels beyond the fourteenth get no tab, and tabs beyond the level count are hidden.
			tabs[i].gameObject.SetActive(i < levels.Count);
			if (i < levels.Count)
			{
				tabs[i].SetText("Lv." + levels[i]);
			}
		}
		// The group sorts its cells by name (bngcell10 before bngcell2), so a click is mapped back
		// through the tab itself.
		bnGroup.GetChildrenFromTransfrom();
		// FindIndex gives -1 for an item that is no tab. showTab then deselects every tab and
		// shows an empty list with the empty-text note.
		bnGroup.onContentClick = (g, item) => showTab(tabs.FindIndex(t => t.gameObject == item));
		showTab(0);
	}

	private void showTab(int index)
	{
		for (int i = 0; i < tabs.Count; i++)
		{
			tabs[i].selected = i == index;
		}
		shown = new List<EquipInfoData>();
		if (index >= 0 && index < levels.Count)
		{
			foreach (EquipInfoData info in StaticData.Instance.equipDictionary.Values)
			{
				if (info.type == 1 && info.level == levels[index])
				{
					shown.Add(info);
				}
			}
			// Lower quality first, with equal qualities ordered by id so the order is stable.
			shown.Sort((a, b) => a.quality != b.quality ? a.quality.CompareTo(b.quality) : a.id.CompareTo(b.id));
		}
		list.setData(shown, true);
		pageBar.reset();
		nullTxt.gameObject.SetActive(shown.Count == 0);
		scrollTo(0);
	}

	private void scrollTo(int index)
	{
		// With an empty list the upper bound is Max(0, -1) = 0, so firstIndex stays 0.
		firstIndex = Mathf.Clamp(index, 0, Mathf.Max(0, shown.Count - 1));
		list.ScrollToIndex(firstIndex);
		leftBN.gameObject.SetActive(firstIndex > 0);
		// With 20 entries, pages start at 0, 8 and 16. At 16, 16 + 8 is not below 20, so the right
		// arrow hides on the last page.
		rightBN.gameObject.SetActive(firstIndex + PAGE_SIZE < shown.Count);
	}

	protected override void OnContentUpdate(UILoopDraggablePanel panel, GameObject go, object data)
	{
		EquipInfoData info = data as EquipInfoData;
		if (info == null)
		{
			return;
		}
		ObjectUtil.Find<UIItemIcon>("icon", go.transform).SetIcon(info);
		ObjectUtil.Find<UILabel>("nameTxt", go.transform).text = info.name;
	}

	protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target)
	{
		EquipInfoData info = list.getData(go) as EquipInfoData;
		if (info != null)
		{
			// The popup shows the name and attribute text on two lines.
			UIManager.Open<PopTipUI>().SetPopUI(info.name + "\n" + info.getAttrName());
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}
		else if (go == leftBN.gameObject)
		{
			scrollTo(firstIndex - PAGE_SIZE);
		}
		else if (go == rightBN.gameObject)
		{
			scrollTo(firstIndex + PAGE_SIZE);
		}
	}

	protected override void Terminate()
	{
		list.onContentClick -= OnContentClick;
		base.Terminate();
	}
}
