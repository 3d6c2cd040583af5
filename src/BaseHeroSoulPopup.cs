/// <summary>
/// Binds the hero soul popup to its prefab. Initialite configures one looping list with its cell
/// prefab and the shared OnContentUpdate, stores several labels and a target item icon, and wires
/// the confirm, close and view buttons to ButtonClickHandler. OnCellDestroyed clears these
/// references before base cleanup.
/// </summary>
public class BaseHeroSoulPopup : UIBase
{
    public UILoopDraggablePanel list;
    public UILabel nameTxt1;
    public UIItemIcon targetIcon;
    public UILabel tipTxt;
    /// <summary>
    /// 兑换确认
    /// </summary>
    public UIZoomButton okBN2;
    public UIEventListener okBN2Listener;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UILabel numTxt;
    public UILabel nullTxt;
    /// <summary>
    /// 查看按钮（横屏）
    /// </summary>
    public UIZoomButton seeBN;
    public UIEventListener seeBNListener;


    protected override void Initialite(HomeButtonType buttonType, string tips = null)
	{
		var trans = this.transform;
		LoadUIPrefab(assetId ?? "UI/UIPrefabs/HeroSoulPopup", trans, true);
		list = ObjectUtil.Find<UILoopDraggablePanel>("List", trans);
		// list is dereferenced without a null check, so the prefab must contain a child named
		// "List", or setup stops here with an exception.
		list.PrefabPath = "Cell/HeroSoulPopup_List_Cell";
		list.onContentUpdate += OnContentUpdate;
		nameTxt1 = ObjectUtil.Find<UILabel>("nameTxt1", trans);
		targetIcon = ObjectUtil.Find<UIItemIcon>("targetIcon", trans);
		tipTxt = ObjectUtil.Find<UILabel>("tipTxt", trans);
		okBN2 = ObjectUtil.Find<UIZoomButton>("okBN2", trans);
		if(okBN2 != null)
		{
			okBN2Listener = UIEventListener.Get(okBN2.gameObject);
			// okBN2, closeBN and seeBN all share ButtonClickHandler, which must use the clicked
			// GameObject to tell which button fired.
			okBN2Listener.onClick = ButtonClickHandler;
		}
		closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", trans);
		if(closeBN != null)
		{
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
		}
		numTxt = ObjectUtil.Find<UILabel>("numTxt", trans);
		nullTxt = ObjectUtil.Find<UILabel>("nullTxt", trans);
		seeBN = ObjectUtil.Find<UIZoomButton>("seeBN", trans);
		if(seeBN != null)
		{
			seeBNListener = UIEventListener.Get(seeBN.gameObject);
			seeBNListener.onClick = ButtonClickHandler;
		}
		base.Initialite(buttonType, tips);
	}

    protected override void OnCellDestroyed()
    {
        list = null;
        nameTxt1 = null;
        targetIcon = null;
        tipTxt = null;
        okBN2 = null;
        closeBN = null;
        numTxt = null;
        nullTxt = null;
        seeBN = null;
		base.OnCellDestroyed();
    }
}
