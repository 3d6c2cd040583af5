/*
 * Binds an input popup: two UIInput fields, a texture, labels, and refresh, close and OK buttons.
 * Initialite loads the prefab from assetId or the InheritPopup default path, finds each control by
 * name under this transform, routes found buttons to the shared ButtonClickHandler, then calls the
 * base Initialite. OnCellDestroyed nulls the bound fields before the base teardown.
 */
using UnityEngine;
//------------------------------------------------------------------------------
/// <summary>
/// BaseInheritPopup
/// </summary>
public class BaseInheritPopup : UIBase 
{
	
	#region Source Variables

	public UILabel descTxt;

	public UILabel titleTxt;

	public UIZoomButton refreshBN;

	public UIEventListener refreshBNListener;

	public UILabel tipTxt;

	public UIZoomButton closeBN;

	public UIEventListener closeBNListener;

	public UIZoomButton okBN;

	public UIEventListener okBNListener;

	/// <summary>
	/// codeItem and inputItem are separate UIInput fields; inputItem's node is named InputItem,
	/// with a capital I.
	/// </summary>
	public UIInput codeItem;

	public UIInput inputItem;

	/// <summary>
	/// Texture found at the root node codeImg; codeTip and inputTip are separate labels.
	/// </summary>
	public UITexture codeImg;

	public UILabel codeTip;

	public UILabel inputTip;

	#endregion
	
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)             
    {
    	
    	#region Source Statement

    	UnityEngine.Transform cacheTransform = this.transform;

    	// Load prefab from assetId

    	LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/InheritPopup", cacheTransform, true);



    	// descTxt is the only control looked up inside scrollPanel; every other path here is a
    	// direct child name.
    	descTxt = ObjectUtil.Find<UILabel>("scrollPanel/descTxt", cacheTransform);

    	titleTxt = ObjectUtil.Find<UILabel>("titleTxt", cacheTransform);

    	// refreshBN, closeBN and okBN are each wired only when found, and all three route clicks
    	// to the same handler.
    	refreshBN = ObjectUtil.Find<UIZoomButton>("refreshBN", cacheTransform);
    	if(refreshBN != null)
    	{
    		refreshBNListener = UIEventListener.Get(refreshBN.gameObject);
			refreshBNListener.onClick = ButtonClickHandler;
    	}

    	tipTxt = ObjectUtil.Find<UILabel>("tipTxt", cacheTransform);

    	closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", cacheTransform);
    	if(closeBN != null)
    	{
    		closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
    	}

    	okBN = ObjectUtil.Find<UIZoomButton>("okBN", cacheTransform);
    	if(okBN != null)
    	{
    		okBNListener = UIEventListener.Get(okBN.gameObject);
			okBNListener.onClick = ButtonClickHandler;
    	}

    	codeItem = ObjectUtil.Find<UIInput>("codeItem", cacheTransform);

    	inputItem = ObjectUtil.Find<UIInput>("InputItem", cacheTransform);

    	codeImg = ObjectUtil.Find<UITexture>("codeImg", cacheTransform);

    	codeTip = ObjectUtil.Find<UILabel>("codeTip", cacheTransform);

    	inputTip = ObjectUtil.Find<UILabel>("inputTip", cacheTransform);
    	#endregion
    	
        // Runs after every field and listener is set up.
        base.Initialite(buttonType, tips);

    }
    protected override void OnCellDestroyed()
    {           
		
		#region Release Components
		descTxt = null;

		titleTxt = null;

		refreshBN = null;

		tipTxt = null;

		closeBN = null;

		okBN = null;

		codeItem = null;

		inputItem = null;

		codeImg = null;

		codeTip = null;

		inputTip = null;

		#endregion

        base.OnCellDestroyed();     
    }   
}
