/*
 * List cell for the icon picker. It caches its heroImg sprite on setup and shows the icon name
 * string passed as the cell's data.
 */
using UnityEngine;

public class CorpsIconRender : UITemplate
{
	private UISprite heroImg;
	
	protected override void Initialite ()
	{
		base.Initialite ();
		Transform t = transform;
		heroImg = ObjectUtil.Find<UISprite> ("heroImg", t).GetComponent<UISprite> ();
	}
	
	protected override void OnDataChange (object objData)
	{		
		heroImg.spriteName = objData as string;
	}
	
	protected override void OnCellDestroyed ()
	{
		base.OnCellDestroyed ();
		heroImg = null;
	}
}
