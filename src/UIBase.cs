/*
 * Base for screens built from prefabs. It keeps every nested UIPanel at an offset from its own
 * depth, shows or hides the screen together with the main UI's return button, and can play an
 * opening fade and scale. Initialite registers all child panels and records each one's authored
 * depth as its offset. Setting depth then places the root panel at the new value and each nested
 * panel at that value plus its offset. LoadUIPrefab instantiates a prefab under a parent, moves
 * its children onto the parent, renames the parent and hides the emptied instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIBase : UITemplate
{
    //配置文件中的assetId
    public string assetId;

    protected enum HomeButtonType
    {
        NONE = 0,
        SHOW = 1,
        HIDE = 2
    }

    //此预设相对父容器矩阵的深度
    private int mDepth;
    //默认情况下，此UI是否呈激活状态
    private bool specActive = true;
    //inner panel list
    private Dictionary<UIPanel, int> mPanelList = new Dictionary<UIPanel, int>();

    public UIBase()
    {
    }

    protected void LoadUIPrefab(string prefab, Transform parent, bool resources = true)
    {
        GameObject parentGO = parent.gameObject;
        // A prefab that fails to load leaves go null, and the layer check below then throws.
        GameObject go = resources ? Resources.Load(prefab) as GameObject :
                                (Assets.Load<UnityEngine.Object>(prefab, Global.AssetBundleUI) as GameObject);
        if (go.layer != parentGO.layer)
        {
            // The layer is set on the loaded prefab before cloning, so the clone matches the
            // parent's layer.
            NGUITools.SetLayer(go, parentGO.layer);
        }

        GameObject child = NGUITools.AddChild(parentGO, go);

        Transform cTransform = child.transform;
        // Reparenting removes a child from cTransform and shifts the later indexes, so the loop
        // runs backwards to keep the remaining indexes valid.
        for (int i = cTransform.childCount - 1; i >= 0; i--)
        {
            cTransform.GetChild(i).parent = parent;
        }

        parentGO.name = child.name;
        child.SetActive(false);
        child.hideFlags = HideFlags.HideInHierarchy;
    }

    /// <summary>
    /// 是否激活此UI
    /// </summary>
    public bool SpecActive
    {
        get
        {
            return specActive;
        }
        set
        {
            specActive = value;
            this.gameObject.SetActive(specActive);
            if (MainUI.instance)
                MainUI.instance.btnReturn.gameObject.SetActive(specActive);
        }
    }

    /// <summary>
    /// 深度设置
    /// </summary>
    public int depth
    {
        get
        {
            return mDepth;
        }
        set
        {
            // Returning early on an unchanged value keeps offsets from being reapplied.
            if (mDepth == value) return;
            mDepth = value;

            UIPanel panel = GetComponent<UIPanel>();
            if (panel != null)
                panel.depth = value;

            // Example: a nested panel authored at depth 3 goes to 13 when depth is set to 10, and
            // to 23 when it is set to 20.
            foreach (var pair in mPanelList)
                pair.Key.depth = value + pair.Value;
        }
    }

    protected override void Initialite()
    {
        Initialite(HomeButtonType.NONE, null);
    }

    //处理完，界面获得焦点或失去焦点之后的回调方法
    protected virtual void OnFocusChanged(bool actived)
    {
    }

    protected override void Terminate()
    {
        base.Terminate();
    }

    /// 初始化
    /// buttonType:返回主界面按钮显示：0：不显示 1：显示 2：不显示，仍播放打开动画
    /// tips:按钮提示文字
    protected virtual void Initialite(HomeButtonType buttonType, string tips)
    {
        // Passing true includes panels on inactive children, so they also follow depth changes.
        UIPanel[] panels = GetComponentsInChildren<UIPanel>(true);
        foreach (var panel in panels)
            AddPanel(panel);

        //启动界面打开动画
        if (buttonType != HomeButtonType.NONE)
        {
            // The open animation runs only for modal screens opened with SHOW or HIDE.
            if (this is IModal)
                CoroutineUtil.Instance.StartCoroutine(StartOpenEffect(panels));
        }
    }

    private void alphaTween(UIPanel[] panels, bool preshow)
    {
        foreach (var panel in panels)
        {
            panel.enabled = preshow;
            // Panels are enabled only when preshow is true. When they are, each fades from 0.1 to
            // full alpha over 0.5 seconds.
            if (panel.enabled)
            {
                panel.alpha = 0.1f;
                TweenAlpha ta = TweenAlpha.Begin(panel.gameObject, 0.5f, 1.0f);
                ta.method = UITweener.Method.EaseOut;
            }
        }
    }

    /// <summary>
    /// The effect runs on CoroutineUtil.Instance, not on this screen. It keeps the root and nested
    /// panels disabled for one frame, then fades them in.
    /// </summary>
    private IEnumerator StartOpenEffect(UIPanel[] panels)
    {
        UIPanel panel = GetComponent<UIPanel>();
        panel.enabled = false;

        alphaTween(panels, false);

        yield return new WaitForEndOfFrame();

        // The root panel is checked again after the wait, in case the screen was destroyed during
        // that frame.
        if (panel)
        {
            panel.enabled = true;
            panel.alpha = 0.1f;
            alphaTween(panels, true);
            TweenAlpha ta = TweenAlpha.Begin(panel.gameObject, 0.35f, 1.0f);
            ta.method = UITweener.Method.EaseOut;

            if (this is IModal)
            {
                UIPanel mask = UIManager.maskLayer.GetComponent<UIPanel>();
                // The mask and root panel both restart at alpha 0.1 and reach 1 over 0.35 seconds,
                // while the screen scales up from 0.1 to full size over 0.4 seconds.
                mask.alpha = panel.alpha = 0.1f;
                TweenAlpha tween = TweenAlpha.Begin(mask.gameObject, 0.35f, 1.0f);
                tween.method = UITweener.Method.EaseOut;

                gameObject.transform.localScale = Vector3.one;
                iTween.ScaleFrom(gameObject, iTween.Hash("scale", Vector3.one * 0.1f, "time", 0.4f, "easeType", iTween.EaseType.easeOutBack));
            }
        }
    }

    protected void AddPanel(UIPanel panel)
    {
        // Duplicates are skipped, and so is the screen's own root panel, whose depth the depth
        // setter assigns directly.
        if (mPanelList.ContainsKey(panel) ||
            panel.gameObject == gameObject) return;

        mPanelList.Add(panel, panel.depth);
        // The panel is shifted by the current depth, so a panel added after depth was set lines up
        // with the others.
        panel.depth += mDepth;
    }

    internal static void InternalFocusChanged(UIBase view, bool active)
    {
        view.OnFocusChanged(active);
    }
}
