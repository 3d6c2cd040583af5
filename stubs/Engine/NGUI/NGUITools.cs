// Stands in for NGUI's NGUITools (children, layers, activation) and NGUIMath (widget bounds and
// pivot offsets).
using UnityEngine;

public static class NGUITools
{
    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        foreach (Transform child in go.transform) SetLayer(child.gameObject, layer);
    }

    /// <summary>A new empty object under parent, at its origin, on its layer.</summary>
    public static GameObject AddChild(GameObject parent)
    {
        var go = new GameObject();
        Attach(go, parent);
        return go;
    }

    /// <summary>A copy of prefab under parent, at its origin with identity rotation and scale, on its layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = Object.Instantiate(prefab) as GameObject;
        Attach(go, parent);
        return go;
    }

    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = AddChild(parent);
        string name = typeof(T).Name;
        go.name = name.StartsWith("UI") ? name.Substring(2) : name;
        return go.AddComponent<T>();
    }

    static void Attach(GameObject go, GameObject parent)
    {
        if (go == null || parent == null) return;
        Transform t = go.transform;
        t.parent = parent.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        go.layer = parent.layer;
    }

    /// <summary>A new 100×100 sprite child drawn above the object's other widgets.</summary>
    public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
    {
        int depth = -1;
        foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>()) depth = Mathf.Max(depth, w.depth);
        UISprite sprite = AddChild<UISprite>(go);
        sprite.width = 100;
        sprite.height = 100;
        sprite.depth = depth + 1;
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
        return sprite;
    }

    public static bool GetActive(GameObject go) { return go && go.activeInHierarchy; }

    /// <summary>
    /// Activating also activates the children when all of them are inactive (NGUI's compatibility
    /// mode, recursively); deactivating affects the object only.
    /// </summary>
    public static void SetActive(GameObject go, bool state)
    {
        if (!go) return;
        if (!state) { go.SetActive(false); return; }
        go.SetActive(true);
        foreach (Transform child in go.transform) if (child.gameObject.activeSelf) return;
        foreach (Transform child in go.transform) SetActive(child.gameObject, true);
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null) return comp;
        }
        return null;
    }
}

public static class NGUIMath
{
    public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
    {
        int i = (int)pv;
        return new Vector2((i % 3) * 0.5f, 1f - (i / 3) * 0.5f);
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return CalculateRelativeWidgetBounds(trans, trans, false); }

    public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive) { return CalculateRelativeWidgetBounds(trans, trans, considerInactive); }

    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content) { return CalculateRelativeWidgetBounds(relativeTo, content, false); }

    /// <summary>The box around the corners of the widgets under content, in relativeTo's local space.</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
    {
        if (content == null || relativeTo == null) return new Bounds(Vector3.zero, Vector3.zero);
        bool isSet = false;
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>(considerInactive))
        {
            if (!considerInactive && !w.enabled) continue;
            foreach (Vector3 corner in w.worldCorners)
            {
                Vector3 v = relativeTo.InverseTransformPoint(corner);
                if (!isSet) { b = new Bounds(v, Vector3.zero); isSet = true; }
                else b.Encapsulate(v);
            }
        }
        return b;
    }
}
