/*
 * Binds a list of item GameObjects to a list of data objects by shared index and keeps one
 * selected index. Items come from the serialized list or from the children sorted by name. setData
 * sends each entry to onContentUpdate and then to a UITemplate's data or a UIRichText's text.
 * SetSelected sends the selection to onContentSelected and to UITemplate.selected or
 * UIToggle.value. Clicks reach ContentClickHandler through UIEventListener. Update polls the
 * needGetChildren and repositionNow flags and, outside play mode, reapplies the selection every
 * frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class UIGroup : MonoBehaviour
{
    /// <summary>
    /// Acts as a trigger: Update runs Reposition on the next frame and then clears the flag.
    /// </summary>
    public bool repositionNow;
    public float cellWidth = 200;
    public float cellHeight = 200;
    public enum Arrangement { Horizontal, Vertical }
    public Arrangement arrangement;
    public List<GameObject> items;
    /// <summary>
    /// Acts as a trigger: Update rebuilds items from the children and then clears the flag.
    /// </summary>
    public bool needGetChildren = false;
    public List<object> datas;
    /// <summary>
    /// When true, SetSelected activates only the selected item and deactivates every other item.
    /// </summary>
    public bool visibleSelect = false;
    /// <summary>
    /// When true, setData deactivates an item whose data is null and activates it otherwise.
    /// </summary>
    public bool hideNullItem = false;
    public delegate void OnContentClick(UIGroup groupPanel, GameObject item);
    public delegate void OnContentSelected(UIGroup groupPanel, GameObject go, bool isSelected);
    public delegate void OnContentUpdate(UIGroup groupPanel, GameObject go, object data);
    public OnContentClick onContentClick;
    public OnContentUpdate onContentUpdate;
    public OnContentSelected onContentSelected;
    /// <summary>
    /// When true, a click selects the clicked item before onContentClick runs.
    /// </summary>
    public bool toggleOnClick = true;

    [SerializeField]
    private int mSelectIndex;
    /// <summary>
    /// Ensures RefreshItemComponent runs once, from Start or from the first enumerable setData,
    /// whichever comes first.
    /// </summary>
    bool generComponent = false;
    /// <summary>
    /// Assigning runs the full SetSelected pass, not just a field write.
    /// </summary>
    public int selectIndex
    {
        get { return mSelectIndex; }
        set
        {
            SetSelected(value);
        }
    }

    public GameObject GetItem(int index)
    {
        // Negative or out-of-range indexes, including the -1 from a failed IndexOf, return null.
        if (items != null && items.Count > 0 && items.Count > index && index >= 0)
        {
            return items[index];
        }
        return null;
    }

    public T GetItem<T>(int index) where T : MonoBehaviour
  {
    // Returns null for a missing item; otherwise looks for T on the item object itself, not on its
    // children.
    GameObject ntz = GetItem(index);
    if(ntz != null)
      return ntz.GetComponent<T>();
    return null;
  }
        

    public int GetDataIndex(object obj)
    {
        if (datas == null)
            return -1;
        return datas.IndexOf(obj);
    }
    /// <summary>
    /// Searches items, not datas, so the result is a data index only because the two lists share
    /// positions. An unknown object gives -1.
    /// </summary>
    public int GetDataIndex(GameObject go)
    {
        return items.IndexOf(go);
    }
    public object GetData(int index)
    {
        if (datas != null && datas.Count > 0 && datas.Count > index && index >= 0)
        {
            return datas[index];
        }
        return null;
    }

    public object GetData(GameObject go)
    {
        return GetData(GetDataIndex(go));
    }

    string _CellRenderName = string.Empty;
    public string CellRenderName
    {
        get { return _CellRenderName; }
        set
        {
            _CellRenderName = value;
        }
    }
    /// <summary>
    /// Indexes outside items are ignored. An index beyond datas.Count is still shown on the item
    /// but is not stored, because datas is never grown here.
    /// </summary>
    public void setData(object data, int index)
    {
        if (index >= 0 && index < items.Count)
        {
            if (index < datas.Count)
            {
                datas[index] = data;
            }
            var item = GetItem(index);
            if (onContentUpdate != null)
            {
                onContentUpdate(this, item, data);
            }
            if (hideNullItem)
                item.SetActive(data != null);
            // A UITemplate takes precedence; a UIRichText is used only when no template exists,
            // and it shows an empty string for null.
            UITemplate tmp = item.GetComponentInChildren<UITemplate>();
            if (tmp != null)
            {
                tmp.data = data;
            }
            else
            {
                UIRichText rich = item.GetComponentInChildren<UIRichText>();
                if (rich != null)
                    rich.text = data != null ? data.ToString() : string.Empty;
            }
        }
    }
    /// <summary>
    /// An item not in the list resolves to -1, which the range check above ignores.
    /// </summary>
    public void setData(object newData, GameObject item)
    {
        setData(newData, GetDataIndex(item));
    }
    /// <summary>
    /// Copies any enumerable into a new List&lt;object&gt; so it can be indexed. The first call
    /// also wires the click handlers if Start has not done so yet.
    /// </summary>
    public void setData(System.Collections.IEnumerable v)
    {
        if (!generComponent)
        {
            RefreshItemComponent();
            generComponent = true;
        }
        List<object> list = new List<object>();
        foreach (object obj in v)
        {
            list.Add(obj);
        }
        setData(list);
    }

    /// <summary>
    /// Keeps the given list by reference and rebinds every item from it.
    /// </summary>
    public void setData(List<object> v)
    {
        datas = v;
        refresh();
    }

    public void refresh()
    {
        // Example: 5 items and 3 datas give null to items 3 and 4, so they are hidden when
        // hideNullItem is set.
        for (int i = 0; i < items.Count; i++)
        {
            object data = i < datas.Count ? datas[i] : null;
            setData(data, i);
        }
        //刷新时重置选中状态
        SetSelected(selectIndex);
    }

    /// <summary>
    /// 子集选中状态处理
    /// </summary>
    /// <param name="index"></param>
    public void SetSelected(int index)
    {
        // Any value is stored, including -1 or an out-of-range index; then no item is marked as
        // selected.
        mSelectIndex = index;

        for (int i = 0; i < items.Count; i++)
        {
            GameObject t = items[i];
            if (onContentSelected != null)
            {
                onContentSelected(this, t, i == selectIndex);
            }
            if (visibleSelect)
            {
                t.SetActive(i == selectIndex);
            }

            // As in setData, a UITemplate takes precedence over a UIToggle.
            var obscript = t.GetComponentInChildren<UITemplate>();
            if (obscript != null)
            {
                obscript.selected = i == selectIndex;
            }
            else
            {
                var toggle = t.GetComponentInChildren<UIToggle>();
                if (toggle != null)
                {
                    toggle.value = i == selectIndex;

                }

            }
        }

    }

    public void SetSelected(GameObject item)
    {
        SetSelected(GetDataIndex(item));
    }

    public void SetSelected(object data)
    {
        SetSelected(GetDataIndex(data));
    }

    public object GetSelectData()
    {
        return GetData(selectIndex);
    }

    public GameObject GetSelectItem()
    {
        return GetItem(selectIndex);
    }

    public void GetChildrenFromTransfrom()
    {
        List<GameObject> govec = new List<GameObject>();
        // Every direct child becomes an item. If CellRenderName is set, it names a component that
        // is added to any child lacking it.
        foreach (Transform tr in this.transform)
        {
            if (CellRenderName != string.Empty
              && tr.gameObject.GetComponent(CellRenderName) == null)
            {
                tr.gameObject.AddComponent(CellRenderName);
            }
            govec.Add(tr.gameObject);
        }

        // Item order, and with it the data index each item receives, follows a string comparison
        // of names rather than hierarchy order.
        govec.Sort(CompareByName);
        items = govec;
    }
    /// <summary>
    /// 按照cell name 排序
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    static private int CompareByName(GameObject x, GameObject y)
    {
        return x.name.CompareTo(y.name);
    }

    /// <summary>
    /// Rebuilds items, then lines them up: col increments per item and row stays 0. Example with
    /// 200-unit cells: Horizontal puts item 2 at x 400, Vertical at y -400; z is kept.
    /// </summary>
    public void Reposition()
    {
        GetChildrenFromTransfrom();
        int row = 0;
        int col = 0;
        for (int i = 0; i < items.Count; i++)
        {
            GameObject t = items[i];
            // Names that already contain "gcell" are kept, so repeated repositioning does not keep
            // appending to them.
            if (t.name.IndexOf("gcell") == -1)
            {
                t.name = t.name + "gcell" + i;
            }
            float z = t.transform.localPosition.z;
            if (arrangement == Arrangement.Horizontal)
                t.transform.localPosition = new Vector3(cellWidth * col, -cellHeight * row, z);
            else
                t.transform.localPosition = new Vector3(cellWidth * row, -cellHeight * col, z);
            col++;
        }
    }
    /// <summary>
    /// Subscribes with +=, so a second run would add a duplicate handler per item; generComponent
    /// prevents that.
    /// </summary>
    private void RefreshItemComponent()
    {
        foreach (var item in items)
        {
            UIEventListener.Get(item).onClick += this.ContentClickHandler;
            if (CellRenderName != string.Empty
              && item.GetComponent(CellRenderName) == null)
            {
                item.AddComponent(CellRenderName);
            }

        }
    }
    /// <summary>
    /// The selection changes before onContentClick fires, so the callback already sees the new
    /// selectIndex.
    /// </summary>
    protected void ContentClickHandler(GameObject go)
    {
        if (toggleOnClick)
        {
            SetSelected(go);
        }
        if (onContentClick != null)
        {
            onContentClick(this, go);
        }
    }
    /// <summary>
    /// Reads the children only when items was not filled beforehand.
    /// </summary>
    void Start()
    {
        if (items == null || items.Count == 0)
            GetChildrenFromTransfrom();

        if (!generComponent)
        {
            RefreshItemComponent();
            generComponent = true;
        }
    }
    void Update()
    {
        if (needGetChildren)
        {
            GetChildrenFromTransfrom();
            needGetChildren = false;
        }
        if (repositionNow)
        {
            Reposition();
            repositionNow = false;
        }
        // In the editor outside play mode, the selection is reapplied every frame so edits to
        // mSelectIndex show immediately.
        if (!Application.isPlaying)
        {
            SetSelected(mSelectIndex);
        }
    }
}
