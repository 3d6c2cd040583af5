/*
 * Binds a popup that has a close button and a picture texture. Initialite loads the prefab from
 * assetId or the InformPopup default path, finds both controls at the root by name, and routes a
 * found close button's clicks to ButtonClickHandler before calling the base Initialite.
 * OnCellDestroyed nulls both fields before the base teardown.
 */
using UnityEngine;
//------------------------------------------------------------------------------
/// <summary>
/// BaseInformPopup
/// </summary>
public class BaseInformPopup : UIBase 
{
	
	#region Source Variables

	public UIZoomButton closeBN;

	public UIEventListener closeBNListener;

	public UITexture picImg;

	#endregion
	
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)             
    {
    	
    	#region Source Statement

    	UnityEngine.Transform cacheTransform = this.transform;

    	// Load prefab from assetId

    	LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/InformPopup", cacheTransform, true);



    	closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", cacheTransform);
    	if(closeBN != null)
    	{
    		closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
    	}

    	picImg = ObjectUtil.Find<UITexture>("picImg", cacheTransform);
    	#endregion
    	
        // Called only after both fields are bound.
        base.Initialite(buttonType, tips);

    }
    protected override void OnCellDestroyed()
    {           
		
		#region Release Components
		closeBN = null;

		picImg = null;

		#endregion

        base.OnCellDestroyed();     
    }   
}
