/*
 * Binds the guide arrow: it loads the arrow prefab and caches the Target transform with its Arrow
 * and Line sprites, which OnCellDestroyed clears before the base teardown.
 */
using UnityEngine;

public class BaseGuideArrow : UIBase {
    public Transform target;
    public UISprite arrow;
    public UISprite line;
    
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        Transform parent = base.transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/GuideArrow", parent, true);
        target = ObjectUtil.Find<Transform>("Target", parent);
        // Both sprites are children of Target, so moving Target carries them with it.
        arrow = ObjectUtil.Find<UISprite>("Target/Arrow", parent);
        line = ObjectUtil.Find<UISprite>("Target/Line", parent);
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.target = null;
        this.arrow = null;
        this.line = null;
        base.OnCellDestroyed();
        }
}
