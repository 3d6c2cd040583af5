/*
 * Builds the union war popup. Initialite loads the prefab, binds each named child to a field,
 * sends the four buttons' clicks to ButtonClickHandler and passes item list cells to
 * OnContentUpdate. OnCellDestroyed clears the widget fields. Both methods do their own work first
 * and call the base version last.
 */
using UnityEngine;

public class BaseUnionWarPopup : UIBase {

    public UIZoomButton ruleBN;
    public UIEventListener ruleBNListener;

    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;

    public UILoopDraggablePanel itemList;

    public UILabel leftTxt;

    public UIZoomButton awardBN;
    public UIEventListener awardBNListener;

    public UIZoomButton killBN;
    public UIEventListener killBNListener;

    public UILabel descTxt;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        Transform trans = base.transform;
        // A non-null assetId replaces the default prefab path, so a different prefab with the same
        // child names can be loaded through the same lookups.
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/UnionWarPopup", trans, true);
        this.ruleBN = ObjectUtil.Find<UIZoomButton>("ruleBN", trans);
        if(this.ruleBN != null)
        {
            this.ruleBNListener = UIEventListener.Get(this.ruleBN.gameObject);
            this.ruleBNListener.onClick = this.ButtonClickHandler;
        }
        // The close button sits under the elite node, so its path must include that parent, unlike
        // the other buttons.
        this.closeBN = ObjectUtil.Find<UIZoomButton>("elite/closeBN", trans);
        if(this.closeBN != null)
        {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            this.closeBNListener.onClick = this.ButtonClickHandler;
        }
        this.itemList = ObjectUtil.Find<UILoopDraggablePanel>("itemList", trans);
        // The list is used without the null check the buttons get, so the prefab must contain an
        // itemList node. Each cell it creates comes from this cell prefab path.
        this.itemList.PrefabPath = "Cell/UnionWarPopup_ItemList_Cell";
        this.itemList.onContentUpdate += this.OnContentUpdate;
        this.leftTxt = ObjectUtil.Find<UILabel>("leftTxt", trans);
        this.awardBN = ObjectUtil.Find<UIZoomButton>("awardBN", trans);
        if(this.awardBN != null)
        {
            this.awardBNListener = UIEventListener.Get(this.awardBN.gameObject);
            this.awardBNListener.onClick = this.ButtonClickHandler;
        }
        this.killBN = ObjectUtil.Find<UIZoomButton>("killBN", trans);
        if(this.killBN != null)
        {
            this.killBNListener = UIEventListener.Get(this.killBN.gameObject);
            this.killBNListener.onClick = this.ButtonClickHandler;
        }
        this.descTxt = ObjectUtil.Find<UILabel>("descTxt", trans);
        base.Initialite(buttonType, tips);
    }

    protected override void OnCellDestroyed()
    {
        this.ruleBN = null;
        this.closeBN = null;
        this.itemList = null;
        this.leftTxt = null;
        this.awardBN = null;
        this.killBN = null;
        this.descTxt = null;
        base.OnCellDestroyed();
    }

}
