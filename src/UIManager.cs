/*
 * Static manager for NGUI screens that keeps every open UIBase in UIBaseList, bottom to top, with
 * a parallel UIBaseTypeList holding the same types in the same order. Open reuses or creates a
 * panel, moves it to the top, and gives it a depth one UI_MAX_DEPTH step above the topmost active
 * panel. One shared mask layer sits one step below the topmost active IModal panel. Close shifts
 * the depths of the panels above down, moves the mask, reshows the panels a push panel hid, and
 * then destroys or hides the panel. The marker interfaces IModal, IForward, IPushPanel, IClosePop
 * and INotHideMain choose which of these steps run. The static constructor needs the "UI Root"
 * camera and anchor objects to exist on first use.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;

public static class UIManager {
    /// <summary>
    /// Depth step between panels. Example: the first panel gets depth 1; a modal opened after it
    /// gets the mask at 101 and itself at 201.
    /// </summary>
    public readonly static int UI_MAX_DEPTH = 100;
    public static GameObject Root;          //UI根节点
    public static GameObject Forward;		//模态UI根节点
    public static UICamera RootCamera;      //根UI对应的摄像机
    public static UICamera ForwardCamera;	//模态UI摄像机
    public static Transform maskLayer;      //模态窗口用的遮罩

    /// <summary>
    /// Both lists must stay index-aligned, because BringToTop and RemoveBefore remove the same
    /// index from each.
    /// </summary>
    public static List<UIBase> UIBaseList = new List<UIBase>();             //UI集合
    public static List<Type> UIBaseTypeList = new List<Type>();             //UI类型集合
    public static bool skipAnim = true;
    /// <summary>
    /// Counts fight-mode mask requests; time resumes only when the count drops back to zero.
    /// </summary>
    public static int setCount = 0;
    private static string maskname = "maskLayerobj";

    /// <summary>
    /// Runs once on first access, destroys every existing child of the Root anchor, and builds the
    /// shared mask at 0.8 alpha.
    /// </summary>
    static UIManager() {
        Root = GameObject.Find("UI Root/UICamera/Anchor");
        Forward = GameObject.Find("UI Root/CameraForward/Anchor");
        Forward.gameObject.layer = LayerMask.NameToLayer("UIForward");
        Function.DestroyChildren(Root.transform);
        RootCamera = GameObject.Find("UI Root/UICamera").GetComponent<UICamera>();
        ForwardCamera = GameObject.Find("UI Root/CameraForward").GetComponent<UICamera>();
        // Depth-only clearing lets the UI camera draw over what earlier cameras rendered.
        RootCamera.camera.clearFlags = CameraClearFlags.Depth;
        maskLayer = CreateMaskLayer(0.8f);
    }

    /// <summary>
    /// 查询下一个界面的深度
    /// </summary>
    public static int GetNextDepth() {
        // Returns the topmost active panel's depth plus one step; hidden or pushed panels are
        // skipped, and 1 is returned when no panel is active.
        int count = UIBaseList.Count;
        if (count > 0) {
            //从后往前索引，找到上一个激活的界面
            for (int i = count - 1; i >= 0; i--) {
                UIBase ui = UIBaseList[i];
                if (ui && ui.gameObject.activeSelf) {
                    return ui.depth + UI_MAX_DEPTH;
                }
            }
        }
        return 1;
    }

    /// <summary>
    /// 显示界面
    /// </summary>
    public static object OpenType(Type t) {
        // Uses reflection to call the generic Open<T> with a type known only at runtime, as
        // ReOpenAll needs.
        MethodInfo methodInfo = typeof(UIManager).GetMethod("Open", BindingFlags.Static | BindingFlags.Public);
        MethodInfo gmethodInfo = methodInfo.MakeGenericMethod(t);
        return gmethodInfo.Invoke(null, null);
    }

    /// <summary>
    /// 显示界面 传type
    /// </summary>
    public static object OpenWithType(Type t, Type s, object data) {
        MethodInfo methodInfo = typeof(UIManager).GetMethod("OpenWith", BindingFlags.Static | BindingFlags.Public);
        MethodInfo gmethodInfo = methodInfo.MakeGenericMethod(t, s);
        return gmethodInfo.Invoke(null, new object[]{data});
    }

    /// <summary>
    /// 显示界面 传data
    /// </summary>
    public static T OpenWith<T, S>(S data) where T : UIBase {
        // The panel opens even when T does not implement IInitData<S>; in that case nothing is
        // initialised and null is returned.
        IInitData<S> iinit = Open<T>() as IInitData<S>;
        if (iinit != null) {
            iinit.InitData(data);
            return iinit as T;
        }
        return null;
    }

    /// <summary>
    /// 显示界面
    /// </summary>
    public static T Open<T>() where T : UIBase {
        // An existing instance is removed from both lists and re-added at the end, so it becomes
        // the top panel.
        T ui = Get<T>();
        GameObject gameobj = null;
        if (ui == null) {
            UIPanel panel = NGUITools.AddChild<UIPanel>(Root);
            gameobj = panel.gameObject;
            // The object is deactivated before AddComponent<T>, so Unity defers the component's
            // Awake until SetActive(true), after depth and list registration.
            gameobj.SetActive(false);
            ui = gameobj.AddComponent<T>();
        } else {
            gameobj = ui.gameObject;
            UIBaseList.Remove(ui);
            UIBaseTypeList.Remove(typeof(T));
        }
        int depth = GetNextDepth();
        // A modal takes two steps: the mask at depth and the panel at depth + 100.
        if (ui is IModal) {
            SetMaskLayerDepth(depth, ui is IForward, false);
            depth += UI_MAX_DEPTH;
        }
        ui.depth = depth;
        UIBaseList.Add(ui);
        UIBaseTypeList.Add(typeof(T));
        gameobj.SetActive(true);
        // Forward panels move under the forward anchor and onto its layer so the forward camera
        // renders them; the forward camera root is switched on first.
        if (ui is IForward) {
            Forward.transform.parent.gameObject.SetActive(true);
            ui.transform.parent = Forward.transform;
            NGUITools.SetLayer(gameobj, Forward.layer);
        }
        if (ui is IPushPanel) {
            PushPrevPanel(ui, true);
        }
        maskHandler();
        mainbgHandler();
        return ui;
    }

    /// <summary>
    /// The mask click closes the top panel only when that panel is IClosePop; the handler is always
    /// removed before it is added, so it never stacks.
    /// </summary>
    private static void maskHandler() {
        bool otherui = false;
        UIBase ui = getPreUI();
        if (ui is IClosePop) {
            otherui = false;
        } else {
            otherui = true;
        }
        UITexture masktexbg = ObjectUtil.Find<UITexture>(maskname, maskLayer.transform);
        UIEventListener listeners = UIEventListener.Get(masktexbg.gameObject);
        if (otherui) {
            listeners.onClick -= maskClickHandler;
        } else {
            listeners.onClick -= maskClickHandler;
            listeners.onClick += maskClickHandler;
        }
    }

    public static void maskClickHandler(GameObject go) {
        if (go.name == maskname) {
            // Needs at least two panels, so the bottom panel is never closed by a mask click.
            if (UIBaseList != null && UIBaseList.Count > 1 && UIBaseList[UIBaseList.Count - 1]) {
                Close(UIBaseList[UIBaseList.Count - 1]);
            }
        }
    }

    /// <summary>
    /// 处理前面的窗口
    /// </summary>
    public static void PushPrevPanel(UIBase ui, bool isPush) {
        // Walks from the top down to index 1 and never touches index 0, hiding (push) or reshowing
        // (pop) each other panel. It stops after the first one that is itself an IPushPanel.
        // pushed, passed to MainUI.ToggleNavigate, is true on a push or when such a stop panel was
        // found.
        bool pushed = isPush;
        for (int i = UIBaseList.Count - 1; i > 0; i--) {
            UIBase uibase = UIBaseList[i];
            if (uibase != ui) {
                if (isPush) {
                    uibase.gameObject.SetActive(false);
                    UIBase.InternalFocusChanged(uibase, false);
                } else {
                    // Reshowing respects SpecActive, so a panel that cleared it stays hidden.
                    uibase.gameObject.SetActive(true && uibase.SpecActive);
                    UIBase.InternalFocusChanged(uibase, true && uibase.SpecActive);
                }
                if (uibase is IPushPanel) {
                    pushed = true;
                    break;
                }
            }
        }
        if (UIBaseList.Count > 0 && UIBaseList[0] is MainUI) {
            (UIBaseList[0] as MainUI).ToggleNavigate(pushed);
        }
        if (isPush) {
            // Only one saved state exists, so a nested push overwrites the mask state saved by an
            // outer one.
            premaskState = maskLayer.gameObject.activeSelf;
            maskLayer.gameObject.SetActive(false);
        } else {
            maskLayer.gameObject.SetActive(premaskState);
            UpdateMaskLayerDepth();
        }
    }

    public static void Close<T>() where T : UIBase {
        Close<T>(true, false, false);
    }

    public static void Close<T>(bool destroy) where T : UIBase {
        Close<T>(destroy, false, false);
    }

    public static void Close<T>(bool destroy, bool unloadUnusedAssets) where T : UIBase {
        Close<T>(destroy, unloadUnusedAssets, false);
    }

    /// <summary>
    /// The only overload that can skip mask handling; Replace uses it because it positions the mask
    /// itself.
    /// </summary>
    static void Close<T>(bool destroy, bool unloadUnusedAssets, bool ignoreMaskLayer) where T : UIBase {
        T ui = Get<T>();
        if (ui != null) {
            Close(ui, destroy, unloadUnusedAssets, ignoreMaskLayer);
        }
    }

    public static UIBase getPreUI() {
        if (UIBaseList.Count == 0) {
            return null;
        } else {
            // Returns the last entry even when that panel is inactive.
            return UIBaseList[UIBaseList.Count - 1];
        }
    }

    public static void Close(UIBase ui) {
        Close(ui, true, true, false);
    }

    public static void Close(UIBase ui, bool destroy) {
        Close(ui, destroy, true, false);
    }

    public static void Close(UIBase ui, bool destroy, bool unloadUnusedAssets) {
        Close(ui, destroy, unloadUnusedAssets, false);
    }

    static void Close(UIBase ui, bool destroy, bool unloadUnusedAssets, bool ignoreMaskLayer) {
        if (ui == null) {
            return;
        }
        // Only an active panel takes part in the depth chain, so depth and mask fixes are skipped
        // for hidden ones.
        if (ui.gameObject.activeSelf) {
            int index = UIBaseList.IndexOf(ui);
            if (index >= 0) {
                //处理上面的窗口的depth
                for (int i = index + 1, count = UIBaseList.Count; i < count; i++) {
                    UIBase obj = UIBaseList[i];
                    if (obj.gameObject.activeSelf) {
                        obj.depth -= UI_MAX_DEPTH;
                    }
                }

                //处理mask相关
                bool isForward = false;
                if (!ignoreMaskLayer) {
                    int maskDepth = 0;
                    // Finds the topmost other active modal and puts the mask one step below it.
                    // With none, maskDepth stays 0 and SetMaskLayerDepth hides the mask.
                    index = UIBaseList.FindLastIndex(obj => {
                        if (obj != ui && obj is IModal && obj.gameObject.activeSelf) {
                            maskDepth = obj.depth - UI_MAX_DEPTH;
                            isForward = obj is IForward;
                            return true;
                        }
                        return false;
                    });
       
                    SetMaskLayerDepth(maskDepth, isForward, false);
                }
            }
        }
        if (ui is IPushPanel) {//关闭这个的时候要打开
            PushPrevPanel(ui, false);
        }
        // Destroy removes the entry from both lists. Otherwise the panel stays listed but
        // inactive, so Get<T> finds it and Open reuses it.
        if (destroy) {
            if (ui != null) {
                UIBaseList.Remove(ui);
                UIBaseTypeList.Remove(ui.GetType());
            }
            UnityEngine.Object.Destroy(ui.gameObject);
            Resources.UnloadUnusedAssets();
        } else {
            ui.gameObject.SetActive(false);
        }
        mainbgHandler();
        maskHandler();
    }


    public static void mainbgHandler() {
        // Counts every listed panel, active or not, that is not INotHideMain. More than one
        // selects background mode 2; otherwise mode 1 is used and both drag-enable events are
        // sent.
        List<UIBase> listui = UIBaseList.FindAll(item=> {
            return !(item is INotHideMain);
        });
        if (listui.Count > 1) {
            if (MainUI.instance) {
                MainUI.instance.RefreshBackground(2);
            }
        } else {
            if (MainUI.instance) {
                MainUI.instance.RefreshBackground(1);
                UIEventCenter.DispatchEvent("build_drag_enable", null);
                UIEventCenter.DispatchEvent("main_drag_enable", null);
            }
        }
    }

    /// <summary>
    /// 关闭至主城
    /// </summary>
    public static void CloseToMain(int leftNum = 1) {
        // Closes from the top until leftNum panels remain; the default keeps only the bottom one.
        while (UIBaseList.Count > leftNum) {
            Close(UIBaseList[UIBaseList.Count - 1]);
        }
    }

    /// <summary>
    /// 关闭所有
    /// </summary>
    public static void CloseAll(bool unloadUnusedAssets, bool clearTypes = true) {
        // Destroys objects directly, with no depth shifting, push restore or background update,
        // then hides the mask. With clearTypes false the type list survives for the ReOpen
        // methods.
        while (UIBaseList.Count > 0) {
            int index = UIBaseList.Count - 1;
            UIBase ui = UIBaseList[index];
            UnityEngine.Object.Destroy(ui.gameObject);
            UIBaseList.RemoveAt(index);
            if (clearTypes) {
                UIBaseTypeList.RemoveAt(UIBaseTypeList.Count - 1);
            }
        }
        SetMaskLayerDepth(0, false, false);
        if (unloadUnusedAssets) {
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }
    }

    /// <summary>
    /// 重开
    /// </summary>
    public static void ReOpenAll() {
        // The list is copied and cleared first because each Open appends its type again; types
        // reopen in their original bottom-to-top order.
        List<Type> types = new List<Type>(UIBaseTypeList);
        UIBaseTypeList.Clear();
        foreach(Type t in types) {
            OpenType(t);
        }
    }

    /// <summary>
    /// 重开 从后面开 
    /// </summary>
    public static void ReOpenBack(int backLength) {
        List<Type> types = new List<Type>(UIBaseTypeList);
        UIBaseTypeList.Clear();
        // Drops the last backLength types. Example: 5 types with backLength 2 reopen the first 3.
        int rightLen = types.Count - backLength;
        for (int i = 0; i < rightLen; i++) {
            OpenType(types[i]);
        }
    }

    /// <summary>
    /// 重开 从前面开 
    /// </summary>
    public static void ReOpenForward(int foreLength) {
        List<Type> types = new List<Type>(UIBaseTypeList);
        UIBaseTypeList.Clear();
        // foreLength must not exceed the saved type count.
        for (int i = 0; i < foreLength; i++) {
            OpenType(types[i]);
        }
    }

    /// <summary>
    /// 替换界面
    /// </summary>
    public static U Replace<T, U>() where T : UIBase where U : UIBase {
        return Replace<T, U>(true, false);
    }

    public static U Replace<T, U>(bool destroy) where T : UIBase where U : UIBase {
        return Replace<T, U>(destroy, false);
    }

    public static U Replace<T, U>(bool destroy, bool unloadUnusedAssets) where T : UIBase where U : UIBase {
        // T is closed without mask handling, then the mask is placed for U before Open<U> runs.
        Close<T>(destroy, unloadUnusedAssets, true);
        if (typeof(IModal).IsAssignableFrom(typeof(U))) {
            SetMaskLayerDepth(GetNextDepth(), typeof(IForward).IsAssignableFrom(typeof(U)), false);
        } else {
            UpdateMaskLayerDepth();
        }
        return Open<U>();
    }

    /// <summary>
    /// 切换界面状态
    /// </summary>
    public static void Toggle<T>() where T : UIBase {
        Toggle<T>(true, false);
    }

    public static void Toggle<T>(bool destroy) where T : UIBase {
        Toggle<T>(destroy, false);
    }

    public static void Toggle<T>(bool destroy, bool unloadUnusedAssets) where T : UIBase {
        // An instance that exists but is inactive is reopened instead of closed.
        if (Exist<T>() && Get<T>().gameObject.activeSelf) {
            Close<T>(destroy, unloadUnusedAssets);
        } else {
            Open<T>();
        }
    }

    /// <summary>
    /// 将界面置顶
    /// </summary>
    public static void BringToTop<T>() where T : UIBase {
        UIBase ui = null;
        // Takes the first match from the bottom, including subclasses of T.
        int index = UIBaseList.FindIndex(obj => {
            if (obj is T) {
                ui = obj;
                return true;
            }
            return false;
        });
        if (index >= 0) {
            BringToTop(ui, index);
        }
    }

    public static void BringToTop(UIBase ui) {
        int index = UIBaseList.IndexOf(ui);
        if (index >= 0) {
            BringToTop(ui, index);
        }
    }

    static void BringToTop(UIBase ui, int index) {
        bool isModal = ui is IModal;
        // Removes the same index from both lists, relying on their alignment. If the panel was
        // active, the panels above drop by two steps for a modal (its mask step plus its own) or
        // one step otherwise.
        UIBaseList.RemoveAt(index);
        UIBaseTypeList.RemoveAt(index);
        if (ui.gameObject.activeSelf) {
            int subDepth = isModal ? UI_MAX_DEPTH * 2 : UI_MAX_DEPTH;
            for (int i = index, count = UIBaseList.Count; i < count; i++) {
                UIBaseList[i].depth -= subDepth;
            }
        }
        // Re-placed on top the same way Open does it, without push or mask-click handling.
        int depth = GetNextDepth();
        if (isModal) {
            SetMaskLayerDepth(depth, ui is IForward, false);
            depth += UI_MAX_DEPTH;
        }
        ui.depth = depth;
        UIBaseList.Add(ui);
        UIBaseTypeList.Add(ui.GetType());
        ui.gameObject.SetActive(true);
    }

    public static T Get<T>() where T : UIBase {
        // Returns the first listed instance of T, or null before Root is found.
        if (Root != null) {
            foreach (UIBase ui in UIBaseList) {
                if (ui is T) {
                    return (T)ui;
                }
            }
        }
        return null;
    }

    public static bool Exist<T>() where T : UIBase {
        return Get<T>() != null;
    }

    /// <summary>
    /// 模态遮罩用
    /// </summary>
    private static Transform CreateMaskLayer(float alpha, bool useTexture = true,string name = "MaskLayer") {
        // Builds either the visible mask or the invisible lock widget. The visible one is a black
        // 2x2 texture with a trigger collider named maskname. The lock one is an empty widget at a
        // near-maximum depth whose clicks go to LockCallback. Both start inactive under an unsaved
        // panel.
        UIPanel panel = NGUITools.AddChild<UIPanel>(Root);
        GameObject obj = new GameObject();
        obj.transform.parent = panel.transform;
        obj.layer = panel.gameObject.layer;
        Transform trans;
        if (useTexture) {
            Color color = Color.black;
            Texture2D tex = new Texture2D(2, 2);
            tex.SetPixels(new Color[] { color, color, color, color });
            tex.Apply();
            UITexture tx = obj.AddComponent<UITexture>();
            tx.mainTexture = tex;
            tx.height = tx.width = tex.height;
            tx.gameObject.AddComponent<BoxCollider>().isTrigger = true;
            tx.GetComponent<UIWidget>().autoResizeBoxCollider = true;
            tx.shader = Shader.Find("Unlit/Transparent Colored");
            trans = tx.transform;
            trans.name = maskname;
            tx.alpha = alpha;
        } else {
            UIWidget tx = obj.AddComponent<UIWidget>();
            tx.depth = int.MaxValue - 1;
            tx.height = tx.width = 1;
            tx.gameObject.AddComponent<BoxCollider>().isTrigger = true;
            tx.autoResizeBoxCollider = true;
            UIEventListener.Get(tx.gameObject).onClick = LockCallback;
            trans = tx.transform;
        }
        // Scaled to the screen size in UIRoot units so the collider covers the whole view.
        trans.localScale = new Vector3(mainwidth, mainheight);
        panel.gameObject.SetActive(false);
        panel.name = name;
        panel.hideFlags = HideFlags.HideAndDontSave;
        return panel.transform;
    }

    public static int mainwidth {
        get {
            // Converts the screen width into UIRoot units. Example: activeHeight 640 on a 1280x720
            // screen gives 1280 × 640/720 ≈ 1137.8, rounded up to 1138.
            UIRoot uiroot = GameObject.FindObjectOfType<UIRoot>();
            if (uiroot != null) {
                float pixelSizeAdjustment = uiroot.activeHeight/(float)Screen.height;
                return Mathf.CeilToInt((float)Screen.width*pixelSizeAdjustment);
            }
            return Screen.width;
        }
    }

    public static int mainheight {
        get {
            // Converts the screen height the same way. Example: 720 × 640/720 gives 640.
            UIRoot uiroot = GameObject.FindObjectOfType<UIRoot>();
            if (uiroot != null) {
                float pixelSizeAdjustment = uiroot.activeHeight/(float)Screen.height;
                return Mathf.CeilToInt((float)Screen.height*pixelSizeAdjustment);
            }
            return Screen.height;
        }
    }

    public static void SetMaskLayerDepth(int depth, bool forward, bool isFight = false) {
        // Depth 0 means hide. In fight mode each non-zero call pauses time and increments
        // setCount, and each zero call decrements it; only at zero does time resume and the mask
        // hide. Outside fight mode, hiding is skipped while Global.hasLuaUI is set.
        if (depth == 0 && maskLayer != null) {
            if (isFight) {
                setCount--;
                if (setCount <= 0) {
                    setCount = 0;
                    Time.timeScale = 1f;
                    maskLayer.gameObject.SetActive(false);
                }
            } else {
                if (!Global.hasLuaUI) {
                    maskLayer.gameObject.SetActive(false);
                }
            }
        } else if (maskLayer != null) {
            if (isFight) {
                Time.timeScale = 0;
                setCount++;
            }
            maskLayer.gameObject.SetActive(true);
            maskLayer.GetComponent<UIPanel>().depth = depth;
            // Layer and parent follow the panel being masked, so the correct camera renders the
            // mask.
            maskLayer.gameObject.layer = forward ? Forward.layer : Root.layer;
            maskLayer.parent = forward ? Forward.transform : Root.transform;
        }
    }

    private static void UpdateMaskLayerDepth() {
        // Puts the mask below the topmost active modal, or hides it when there is none.
        for (int i = UIBaseList.Count - 1; i >= 0; i--) {
            UIBase ui = UIBaseList[i];
            if (ui is IModal && ui.gameObject.activeSelf) {
                SetMaskLayerDepth(ui.depth - UI_MAX_DEPTH, ui is IForward,false);
                return;
            }
        }
        maskLayer.gameObject.SetActive(false);
    }

    public static void RemoveBefore() {
        // Unlists the panel just below the top without destroying it; at least two entries are
        // required.
        int index = UIBaseList.Count - 2;
        UIBaseList.RemoveAt(index);
        UIBaseTypeList.RemoveAt(index);
    }

    #region UILocker

    private static bool premaskState;
    //解锁回调
    static Callback lockCallback;
    private static Transform lockLayer;

    /// <summary>
    /// 创建UILocker
    /// </summary>
    public static void Lock(Callback callback = null) {
        // The lock layer is created lazily and reused, sitting on the forward layer above every
        // panel so all clicks go to the current callback. Each call replaces that callback.
        if (lockLayer == null) {
            lockLayer = CreateMaskLayer(0f, false, "lockLayer");
            lockLayer.gameObject.layer = Forward.layer;
            lockLayer.GetComponent<UIPanel>().depth = int.MaxValue - 1;
        }
        lockCallback = callback;
        lockLayer.parent = Forward.transform;
        lockLayer.gameObject.SetActive(true);
    }

    static void LockCallback(GameObject go) {
        if (lockCallback != null) {
            lockCallback();
        }
    }

    /// <summary>
    /// 解锁UILocker
    /// </summary>
    public static void Unlock() {
        // The callback is cleared first, so a later click on a reused layer never calls a stale
        // callback.
        lockCallback = null;
        if (lockLayer != null) {
            lockLayer.gameObject.SetActive(false);
        }
    }
    public static bool IsLocked() {
        return lockLayer != null && lockLayer.gameObject.activeSelf;
    }
    #endregion

    static bool uiLock = false;

    public static void ToggleUICamera(bool v) {
        // The flag is stored so RefreshUICamera can reapply it; passing false disables both UI
        // cameras.
        uiLock = !v;
        RefreshUICamera();
    }

    public static void RefreshUICamera() {
        if (RootCamera != null){
            RootCamera.enabled = !uiLock;
        }
        if (ForwardCamera != null) {
            ForwardCamera.enabled = !uiLock;
        }
    }
}
