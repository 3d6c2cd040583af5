/// <summary>
/// Loads a popup prefab holding two background sprites, a title label, an OK button and a recycling
/// list. The button click goes to ButtonClickHandler and list updates go to OnContentUpdate. The
/// base setup follows, and OnCellDestroyed later clears all five references.
/// </summary>
public class BasePopAwardUI : UIBase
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
        this.LoadUIPrefab((this.assetId != null) ? this.assetId : "UI/UIPrefabs/PopAwardUI", uiTransform, true);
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
        // This is dereferenced without a null check, unlike BtnOK2, so the prefab must contain
        // List. Its cells are built from this path.
        this.list.PrefabPath = "Cell/PopAwardUI_List_Cell";
this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        // Called once every field and binding above is in place.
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
