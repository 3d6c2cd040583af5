using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The recycling (loop) list. It sits on the object with the clipping UIPanel; the cells are copies
/// of the prefab at "UI/UIPrefabs/" + PrefabPath, parented under the child UIGrid (Grid), and only
/// the items in view (plus one line) get a cell: the pool is reused as the list scrolls, item i
/// always showing in cell i % pool size.
/// The Grid gives the cell size and the lines as NGUI lays them out: arrangement Horizontal with
/// maxPerLine N puts N cells a row and scrolls vertically, Vertical with maxPerLine N puts N cells a
/// column and scrolls horizontally, maxPerLine 0 makes one line along the arrangement. The view
/// length is the panel's baseClipRegion; with no clip region every item is in view.
/// Scrolling moves the panel's transform as NGUI's scroll views do.
/// </summary>
public class UILoopDraggablePanel : MonoBehaviour
{
	public delegate void OnContentUpdate(UILoopDraggablePanel panel, GameObject go, object data);
	public delegate void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target);
	public delegate void OnContentSelected(UILoopDraggablePanel panel, GameObject go, bool isSelected);
	public delegate void OnPageIndexChanged(UILoopDraggablePanel panel, int index);

	public class GridInfo
	{
		public int cellNum;
		public int maxPerLine = 1;
	}

	public string PrefabPath;
	/// <summary>The render component added by this type name to each cell that lacks it.</summary>
	public string CellRenderName = string.Empty;
	public OnContentUpdate onContentUpdate;
	public OnContentClick onContentClick;
	public OnContentSelected onContentSelected;
	public OnPageIndexChanged onPageIndexChanged;
	/// <summary>Called once the list has been laid out after each setData, at the end of that frame.</summary>
	public Action callBack;
	/// <summary>A drag ends on a whole line (page).</summary>
	public bool needConstrainToNextCell;
	/// <summary>No dragging while all items fit in the view.</summary>
	public bool disableDragIfFits;
	public List<object> datas = new List<object>();
	public GridInfo gridinfo = new GridInfo();

	UIPanel mPanel;
	UIGrid mGrid;
	Vector3 origin, offset;
	float scroll;
	int page;
	bool pendingCallBack;
	bool dragging;
	float dragStart;
	Vector3 pressPoint;
	readonly List<GameObject> cells = new List<GameObject>();
	readonly List<int> cellIndex = new List<int>();
	readonly HashSet<int> selection = new HashSet<int>();

	public UIPanel panel { get { Init(); return mPanel; } }

	public UIGrid Grid { get { Init(); return mGrid; } }

	public int datasCount { get { return datas.Count; } }

	void Awake()
	{
		Init();
	}

	void Init()
	{
		if (mGrid != null)
			return;
		mPanel = GetComponent<UIPanel>();
		if (mPanel == null)
			mPanel = gameObject.AddComponent<UIPanel>();
		mGrid = GetComponentInChildren<UIGrid>();
		if (mGrid == null)
			mGrid = NGUITools.AddChild<UIGrid>(gameObject);
		// The cells are placed here; the grid's own layout would put the pooled cells in pool order.
		mGrid.enabled = false;
	}

	bool Horizontal { get { return (Grid.arrangement == UIGrid.Arrangement.Horizontal) == (Grid.maxPerLine <= 0); } }

	int PerLine { get { return Mathf.Max(1, Grid.maxPerLine); } }

	float LineLength { get { return Mathf.Max(1f, Horizontal ? Grid.cellWidth : Grid.cellHeight); } }

	float ViewLength { get { return Horizontal ? panel.baseClipRegion.z : panel.baseClipRegion.w; } }

	int LineCount { get { return (datas.Count + PerLine - 1) / PerLine; } }

	/// <summary>Lines that have cells: those in view and one more, or all lines when nothing clips.</summary>
	int PoolLines { get { return ViewLength > 0f ? Mathf.CeilToInt(ViewLength / LineLength) + 1 : Mathf.Max(1, LineCount); } }

	public void setData(IEnumerable data)
	{
		setData(data, false);
	}

	/// <summary>Shows these items; keepPosition leaves the list where it is scrolled to, otherwise it goes back to the start.</summary>
	public void setData(IEnumerable data, bool keepPosition)
	{
		datas = new List<object>();
		if (data != null)
		{
			foreach (object o in data)
				datas.Add(o);
		}
		if (!keepPosition)
			scroll = 0f;
		Refresh(true);
		pendingCallBack = true;
	}

	public void addData(object data)
	{
		datas.Add(data);
		Refresh(false);
	}

	/// <summary>Empties the list; destroyCells also drops the pooled cells.</summary>
	public void clearDatas(bool destroyCells = false)
	{
		datas.Clear();
		selection.Clear();
		scroll = 0f;
		if (destroyCells)
		{
			foreach (GameObject cell in cells)
				Destroy(cell);
			cells.Clear();
			cellIndex.Clear();
		}
		Refresh(true);
	}

	public object getData(GameObject go)
	{
		int i = cells.IndexOf(go);
		return i >= 0 && cellIndex[i] >= 0 && cellIndex[i] < datas.Count ? datas[cellIndex[i]] : null;
	}

	/// <summary>The cells in use, in item order.</summary>
	public List<GameObject> getItemList()
	{
		List<int> order = new List<int>();
		for (int i = 0; i < cells.Count; i++)
			if (cellIndex[i] >= 0)
				order.Add(i);
		order.Sort((a, b) => cellIndex[a].CompareTo(cellIndex[b]));
		return order.ConvertAll(i => cells[i]);
	}

	/// <summary>The cell that shows data, or null when it is not in view.</summary>
	public GameObject getItem(object data)
	{
		int index = datas.IndexOf(data);
		int i = index < 0 ? -1 : cellIndex.IndexOf(index);
		return i < 0 ? null : cells[i];
	}

	/// <summary>Selects the item and brings it into view.</summary>
	public void setSelected(int index)
	{
		setSelected(new int[] { index });
		ScrollToIndex(index);
	}

	public void setSelected(int[] indexes)
	{
		selection.Clear();
		foreach (int i in indexes)
			selection.Add(i);
		for (int i = 0; i < cells.Count; i++)
			if (cellIndex[i] >= 0)
				Select(cells[i], cellIndex[i]);
	}

	public void setSelected(object[] items)
	{
		setSelected(Array.ConvertAll(items, o => datas.IndexOf(o)));
	}

	public void ScrollToIndex(int index)
	{
		SetScroll(index / PerLine * LineLength);
	}

	public void gotoData(object data)
	{
		int index = datas.IndexOf(data);
		if (index >= 0)
			ScrollToIndex(index);
	}

	public float GetScrollValue()
	{
		return scroll;
	}

	public float GetScrollMaxValue()
	{
		return ViewLength > 0f ? Mathf.Max(0f, LineCount * LineLength - ViewLength) : 0f;
	}

	/// <summary>Scrolls to a fraction of the way through the list (0 the start, 1 the end).</summary>
	public void SetDragAmount(float amount, bool updateScrollbars)
	{
		SetScroll(amount * GetScrollMaxValue());
	}

	/// <summary>The line the list shows at this panel position, negative as the list scrolls forward.</summary>
	public int getPositionIndex(Vector3 position)
	{
		Vector3 d = position - origin;
		return Mathf.RoundToInt((Horizontal ? d.x : -d.y) / LineLength);
	}

	public void Press(bool pressed)
	{
		dragging = pressed && !(disableDragIfFits && GetScrollMaxValue() <= 0f);
		if (dragging)
		{
			dragStart = scroll;
			pressPoint = Pointer();
		}
		else if (!pressed && needConstrainToNextCell)
			SetScroll(Mathf.Round(scroll / LineLength) * LineLength);
	}

	public void Drag()
	{
		if (!dragging)
			return;
		Vector3 d = Pointer() - pressPoint;
		SetScroll(dragStart + (Horizontal ? -d.x : d.y));
	}

	Vector3 Pointer()
	{
		Transform p = transform.parent;
		return p != null ? p.InverseTransformPoint(UICamera.lastWorldPosition) : UICamera.lastWorldPosition;
	}

	/// <summary>Scrolls there; onPageIndexChanged hears when this changes the line at the start of the view.</summary>
	void SetScroll(float value)
	{
		int before = page;
		scroll = value;
		Refresh(false);
		if (page != before && onPageIndexChanged != null)
			onPageIndexChanged(this, page);
	}

	/// <summary>Moves the panel to the scroll position and binds the cells to the items in view; rebind redoes every cell.</summary>
	void Refresh(bool rebind)
	{
		Init();
		// Cells under a hidden list are not set up yet (their Awake has not run): bind them when it shows.
		if (!gameObject.activeInHierarchy)
		{
			refreshOnEnable = true;
			return;
		}
		scroll = Mathf.Clamp(scroll, 0f, GetScrollMaxValue());
		page = Mathf.RoundToInt(scroll / LineLength);
		// Whatever else moved the panel stays; only the scroll part of its position is replaced.
		origin = transform.localPosition - offset;
		offset = Horizontal ? new Vector3(-scroll, 0f, 0f) : new Vector3(0f, scroll, 0f);
		transform.localPosition = origin + offset;
		int perLine = PerLine;
		gridinfo.maxPerLine = perLine;
		gridinfo.cellNum = PoolLines * perLine;
		int first = Mathf.FloorToInt(scroll / LineLength) * perLine;
		int end = Mathf.Min(datas.Count, first + gridinfo.cellNum);
		while (cells.Count < Mathf.Min(gridinfo.cellNum, datas.Count) && AddCell()) { }
		int pool = Mathf.Min(cells.Count, gridinfo.cellNum);
		for (int i = 0; i < cells.Count; i++)
		{
			if (i >= pool)
			{
				Unbind(i);
				continue;
			}
			int index = first + ((i - first) % pool + pool) % pool;
			if (index >= end)
				Unbind(i);
			else if (rebind || cellIndex[i] != index)
				Bind(i, index);
		}
	}

	bool refreshOnEnable;

	void OnEnable()
	{
		if (refreshOnEnable)
		{
			refreshOnEnable = false;
			Refresh(true);
		}
	}

	bool AddCell()
	{
		GameObject prefab = Assets.Load("UI/UIPrefabs/" + PrefabPath) as GameObject;
		if (prefab == null)
		{
			Debug.LogError("UILoopDraggablePanel: no cell prefab UI/UIPrefabs/" + PrefabPath);
			return false;
		}
		GameObject cell = NGUITools.AddChild(Grid.gameObject, prefab);
		cell.name = "cell" + cells.Count;
		UILoopDraggablePanelContents contents = cell.GetComponent<UILoopDraggablePanelContents>();
		if (contents == null)
			contents = cell.AddComponent<UILoopDraggablePanelContents>();
		contents.draggablePanel = this;
		cells.Add(cell);
		cellIndex.Add(-1);
		return true;
	}

	void Unbind(int i)
	{
		cellIndex[i] = -1;
		cells[i].SetActive(false);
	}

	void Bind(int i, int index)
	{
		GameObject cell = cells[i];
		cellIndex[i] = index;
		int line = index / PerLine, col = index % PerLine;
		cell.transform.localPosition = Horizontal ? new Vector3(line * Grid.cellWidth, -col * Grid.cellHeight, 0f)
			: new Vector3(col * Grid.cellWidth, -line * Grid.cellHeight, 0f);
		cell.SetActive(true);
		object item = datas[index];
		UITemplate render = Render(cell);
		if (render != null)
			render.data = item;
		else
		{
			UIRichText rich = cell.GetComponentInChildren<UIRichText>();
			if (rich != null)
				rich.text = item == null ? string.Empty : item.ToString();
		}
		if (onContentUpdate != null)
			onContentUpdate(this, cell, item);
		Select(cell, index);
	}

	UITemplate Render(GameObject cell)
	{
		// The render is added when a cell is first bound, so a CellRenderName set after setData counts too.
		UITemplate render = string.IsNullOrEmpty(CellRenderName) ? null
			: (cell.GetComponent(CellRenderName) ?? cell.AddComponent(CellRenderName)) as UITemplate;
		return render != null ? render : cell.GetComponentInChildren<UITemplate>();
	}

	void Select(GameObject cell, int index)
	{
		bool selected = selection.Contains(index);
		UITemplate render = Render(cell);
		if (render != null)
			render.selected = selected;
		if (onContentSelected != null)
			onContentSelected(this, cell, selected);
	}

	void LateUpdate()
	{
		if (pendingCallBack)
		{
			pendingCallBack = false;
			StartCoroutine(CallBackAtEndOfFrame());
		}
	}

	IEnumerator CallBackAtEndOfFrame()
	{
		// After the frame's destroys, so a screen the same click closed is gone when the callBack opens another.
		yield return new WaitForEndOfFrame();
		if (callBack != null)
			callBack();
	}
}
