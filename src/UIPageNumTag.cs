/*
 * Shows "current/total" pages for the UILoopDraggablePanel on target. Awake caches the panel and
 * label, LateUpdate recomputes while both exist, and reset sizes the page count on first use or
 * when called again after the data changes.
 */
using UnityEngine;

public class UIPageNumTag : UITemplate
{
	public GameObject target;

	private UILoopDraggablePanel list;

	public float perPageNum;

	public float maxpage = -1f;

	private UILabel label;

	private float preScrollnum = -1f;

	private void Awake()
	{
		if (target != null)
		{
			list = target.gameObject.GetComponent<UILoopDraggablePanel>();
		}
		label = base.gameObject.GetComponent<UILabel>();
	}

	public void reset()
	{
		if (perPageNum == 0f)
		{
			// Example: 12 cells with 4 per line give 8 per page; 20 items then give maxpage 2.5.
			perPageNum = list.gridinfo.cellNum - list.gridinfo.maxPerLine;
		}
		maxpage = (float)list.datasCount / perPageNum;
		preScrollnum = -1f;
	}

	private void Caculate()
	{
		if (maxpage == -1f)
		{
			reset();
		}
		float scrollValue = list.GetScrollValue();
		// Text is rebuilt only when the scroll value moves; reset sets preScrollnum to -1 to force
		// one rebuild.
		if (preScrollnum != scrollValue)
		{
			preScrollnum = scrollValue;
			// Example with maxpage 2.5 at half scroll: ceil(1.25) = 2, clamped to between 1 and
			// ceil(2.5) = 3, giving "2/3".
			float num = Mathf.CeilToInt(scrollValue / list.GetScrollMaxValue() * maxpage);
			label.text = string.Concat(Mathf.Min(Mathf.CeilToInt(maxpage), Mathf.Max(1f, num)));
			label.text = label.text + "/" + Mathf.CeilToInt(maxpage);
		}
	}

	private void LateUpdate()
	{
		if (list && (bool)label)
		{
			Caculate();
		}
	}
}
