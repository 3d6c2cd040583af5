/*
 * Shows a guide step as a UI window that displays a copy of the target object. open makes the
 * window through UIManager if no instance exists, stores the data, shows it at depth 901 and finds
 * the target by name when none is passed. SetTarget then puts the copy at the stored position.
 * When the window's button is clicked, it hides itself and starts the next guide.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuideArrow : BaseGuideArrow,INotHideMain
{

	public static GuideArrow instance;
	public UIEventListener maskListener;
	public GameObject ActiveObject;
	public GuideData _gd;

	public List<Vector3> postionList = new List<Vector3> ();
	
	private bool _open;

	private GameObject _clone;

	public bool isOpen {
		get { return _open; }
		set { 
			_open = value;
			if (_open) {
				
				gameObject.SetActive(true);
				
			} else {
				gameObject.SetActive(false);
				
			}
		}
		
	}

	protected override void Initialite ()
	{
		base.Initialite ();
		GuideArrow.instance = this;
		// The only copy position; SetTarget always uses index 0.
		postionList.Add (new Vector3 (280.6f, 148.79f));
	}

	public static void open(GuideData gd,GameObject go)
	{
		if (GuideArrow.instance == null) {
			UIManager.Open<GuideArrow> ();
		}

		GuideArrow.instance._gd = gd;

		GuideArrow.instance.isOpen  = true;

		GuideArrow.instance.depth  = 901;

		GuideArrow.instance.ActiveObject = go == null ?
			GameObject.Find (gd.activeObject) : go;

		GuideArrow.instance.SetTarget (instance.ActiveObject, 1);

	}
	
	
	public  void SetTarget(GameObject go,int buildIndex =0)
	{

		// Only one copy exists at a time, because the previous one is destroyed before the new
		// target is copied.
		if (_clone != null) {
			Destroy (_clone);
		}
		ActiveObject = Instantiate (go) as GameObject;
		_clone = ActiveObject;
		ActiveObject.transform.parent = transform;

		ActiveObject.transform.localPosition = postionList[0];

		// The copy is scaled up 100 times from the source's local scale, so a source scale of 0.01
		// becomes 1.
		ActiveObject.transform.localScale = go.transform.localScale * 100f;
		ActiveObject.transform.localRotation = Quaternion.identity;
		
		NGUITools.SetLayer (ActiveObject, LayerMask.NameToLayer ("UI"));
		ActiveObject.SetActive (true);
	}

	protected override void ButtonClickHandler (GameObject go)
	{
		isOpen = false;

		// The next guide starts before the base click handling runs.
		GuideManager.StartNextGuide ();

		base.ButtonClickHandler (go);
	}

}
