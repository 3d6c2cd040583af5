/// <summary>
/// Loads a popup prefab with two background sprites, a title, an OK button and a recycling list. It
/// routes the button to ButtonClickHandler and the list to OnContentUpdate before the base setup.
/// OnCellDestroyed clears the references.
/// </summary>
public class BasePopActivityDropUI : UIBase
{
    public UISprite bg0;
    public UISprite bg1;
    public UIZoomButton btnOK2;

    public UIEventListener btnOK2Listener;
    public UILabel titleTxt;
    public UILoopDraggablePanel list;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform uiTransform = this.transform;
        this.LoadUIPrefab((this.assetId != null) ? this.assetId : "UI/UIPrefabs/PopActivityDropUI", uiTransform, true);
        //find components
        this.bg0 = ObjectUtil.Find<UISprite>("bg0", uiTransform);
        this.bg1 = ObjectUtil.Find<UISprite>("bg1", uiTransform);
        this.btnOK2 = ObjectUtil.Find<UIZoomButton>("BtnOK2", uiTransform);
        if (this.btnOK2 != null)
        {
            this.btnOK2Listener = UIEventListener.Get(this.btnOK2.gameObject);
            this.btnOK2Listener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.titleTxt = ObjectUtil.Find<UILabel>("titleTxt", uiTransform);
        this.list = ObjectUtil.Find<UILoopDraggablePanel>("List", uiTransform);
        // List must exist in the prefab because it is used without a null check. Its cells load
        // from this path.
        this.list.PrefabPath = "Cell/PopActivityDropUI_List_Cell";
this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        // Runs after the button and list are bound.
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed()
    {
        this.bg0 = null;
        this.bg1 = null;
        this.btnOK2 = null;
        this.titleTxt = null;
        this.list = null;
        base.OnCellDestroyed();
    }
}
