/*
 * Animates a copy of a UI object flying to another object's position; the caller must run
 * PlayFlyIcon as a coroutine. It builds a temporary UIPanel above baseDepth and clones the source
 * into it. It then tweens the clone's world position and local scale together. After flyTime it
 * calls the optional delegate and destroys both the clone and the panel.
 */
using UnityEngine;
using System.Collections;

public class FlyUtils
{
	public delegate void FlyIconFinishDelegate(object data);

	/// <summary>
	/// Added to baseDepth so the fly panel draws above the caller's panel; for example, baseDepth 5
	/// gives depth 105.
	/// </summary>
	const int DepthOffset = 100;
	const float FlyTime = 1.5f;

	public static IEnumerator PlayFlyIcon(GameObject from, GameObject target, int baseDepth, 
	                                       Vector3 scaleTo, float flyTime = FlyTime, 
	                                      FlyUtils.FlyIconFinishDelegate dlg = null, 
	                                      object dlgParam = null)
	{
		UIPanel uiPanle = CreateFlyIconPanel(baseDepth);
		GameObject clone = CreateCloneObj(from, uiPanle.gameObject);
		
		Vector3 targetPos = target.transform.position;
		iTween.MoveTo(clone.gameObject, iTween.Hash("position", targetPos, "time", flyTime, "islocal", false, "easeType", "easeInOutQuad"));
		iTween.ScaleTo(clone.gameObject, iTween.Hash("scale", scaleTo, "time", flyTime, "islocal", true, "easeType", "easeInOutQuad"));
		
		// Waits as long as the tweens run, so the callback fires when the clone arrives.
		yield return new WaitForSeconds(flyTime);
		
		if(dlg != null)
		{
			dlg(dlgParam);
		}
		
		GameObject.Destroy(clone.gameObject);
		GameObject.Destroy(uiPanle.gameObject);
		
		clone = null;
		uiPanle = null;
	}
	
	private static UIPanel CreateFlyIconPanel(int baseDepth)
	{
		GameObject uiPanelObj = new GameObject("FlyIconPanel");
		UIPanel uiPanel = uiPanelObj.AddComponent<UIPanel>();
		uiPanel.gameObject.layer = UIManager.Root.layer;
		uiPanel.transform.parent = UIManager.Root.transform;
		uiPanel.transform.localScale = new Vector3(1f,1f,1f);
		uiPanel.transform.localPosition = Vector3.zero;
		uiPanel.depth = baseDepth + DepthOffset;
		
		return uiPanel;
	}
	
	private static GameObject CreateCloneObj(GameObject original, GameObject parent)
	{
		GameObject cloneGo = GameObject.Instantiate(original) as GameObject;
		// Stops tweens copied from the original so they don't compete with the new move and scale.
		// World position is reapplied after reparenting so the clone starts exactly where the
		// original is.
		iTween.Stop(cloneGo);
		cloneGo.transform.parent = parent.transform;
		cloneGo.transform.localScale = Vector3.one;
		cloneGo.transform.position = original.transform.position;
		
		return cloneGo;
	}
}
