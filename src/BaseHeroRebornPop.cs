/// <summary>
/// Binds the hero reborn popup to its prefab. Initialite stores the description, title, time and
/// tip labels, a hero icon, and an award area holding three caption labels and three value labels.
/// It wires the close and confirm buttons to the shared ButtonClickHandler before the base setup
/// runs.
/// </summary>
public class BaseHeroRebornPop : UIBase
{
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UILabel descTxt;
    /// <summary>
    /// 确认按钮
    /// </summary>
    public UIZoomButton okBN;
    public UIEventListener okBNListener;
    /// <summary>
    /// 文本0
    /// </summary>
    public UILabel titleTxt;
    /// <summary>
    /// 文本1
    /// </summary>
    public UILabel timeTxt;
    /// <summary>
    /// 文本2
    /// </summary>
    public UILabel tipTxt2;
    public UIHeroIcon heroIcon;
    /// <summary>
    /// 是招募的武将
    /// </summary>
    public UnityEngine.Transform awardSpt;
    /// <summary>
    /// 技能文本(灰色)
    /// </summary>
    public UILabel awardTxt3;
    /// <summary>
    /// 经验文本(灰色)
    /// </summary>
    public UILabel awardTxt2;
    /// <summary>
    /// 金币文本(灰色)
    /// </summary>
    public UILabel awardTxt1;
    public UILabel skillTxt;
    public UILabel expTxt;
    public UILabel goldTxt;


    protected override void Initialite(HomeButtonType buttonType, string tips = null)
	{
		var trans = this.transform;
		LoadUIPrefab(assetId ?? "UI/UIPrefabs/HeroRebornPop", trans, true);
		closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", trans);
		if(closeBN != null)
		{
			// Listeners exist only when their button is found, so code reaching closeBNListener or
			// okBNListener must allow for null.
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
		}
		descTxt = ObjectUtil.Find<UILabel>("descTxt", trans);
		okBN = ObjectUtil.Find<UIZoomButton>("okBN", trans);
		if(okBN != null)
		{
			okBNListener = UIEventListener.Get(okBN.gameObject);
			okBNListener.onClick = ButtonClickHandler;
		}
		titleTxt = ObjectUtil.Find<UILabel>("titleTxt", trans);
		timeTxt = ObjectUtil.Find<UILabel>("timeTxt", trans);
		tipTxt2 = ObjectUtil.Find<UILabel>("tipTxt2", trans);
		heroIcon = ObjectUtil.Find<UIHeroIcon>("heroIcon", trans);
		awardSpt = ObjectUtil.Find<UnityEngine.Transform>("awardSpt", trans);
		// All six award labels are found under awardSpt. Following the field comments, the grey
		// captions awardTxt3, awardTxt2 and awardTxt1 pair with skillTxt, expTxt and goldTxt
		// respectively.
		awardTxt3 = ObjectUtil.Find<UILabel>("awardSpt/awardTxt3", trans);
		awardTxt2 = ObjectUtil.Find<UILabel>("awardSpt/awardTxt2", trans);
		awardTxt1 = ObjectUtil.Find<UILabel>("awardSpt/awardTxt1", trans);
		skillTxt = ObjectUtil.Find<UILabel>("awardSpt/skillTxt", trans);
		expTxt = ObjectUtil.Find<UILabel>("awardSpt/expTxt", trans);
		goldTxt = ObjectUtil.Find<UILabel>("awardSpt/goldTxt", trans);
		base.Initialite(buttonType, tips);
	}
}
