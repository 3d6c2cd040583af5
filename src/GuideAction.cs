/*
 * Shows a step-by-step guide overlay: a dimmed panel with a pointing arrow that blocks normal UI
 * input until the guided object is clicked. On first use, open creates one shared instance, and
 * init builds the overlay. That includes a full-screen black texture under a depth-100 panel, a
 * separate orthographic UICamera and an arrow prefab with a large box collider. Each open stores
 * the guide data and mode, then sets isOpen, which blocks input and pauses fight actors.
 * SetUpGuide and SetTarget then arrange the target and arrow for that mode. Finish undoes the
 * mode's changes and asks GuideManager for the next guide.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuideAction
{

	/// <summary>
	/// One overlay object that open creates and initialises on first use and reuses for every later
	/// step.
	/// </summary>
	public static GuideAction instance;
	public Transform GuideLayer;
	public GameObject maskObject;
	public UICamera CameraGuide;
	public GameObject ActiveObject;
	public GameObject Root;
	public Transform oldParent;
	public UICamera UIRootCamera;
	public GuideData _gd;
	public GameObject GuideArrow;

	/// <summary>
	/// Arrow positions for mode 1, filled in init: index 0 is used for guide 1102 and index 1 for
	/// guide 1502.
	/// </summary>
	public List<Vector3> positionList = new List<Vector3> ();
	public UITexture texture;
	public BoxCollider arrowBoxCollider;
	public UIPanel mask;
	public Transform maskLayer;

	private bool _open;

	/// <summary>
	/// Mode of the current step: 0 moves the target into the guide layer, 1 shows the arrow with a
	/// clickable collider, and 2 leaves the target in place and hooks its click.
	/// </summary>
	public	int					openType;

	/// <summary>
	/// The setter blocks or restores input through MaskUIEvent, pauses or resumes fight actors when
	/// a fight UI exists, and shows or hides the guide layer. It reads openType, so the mode must
	/// be set before this.
	/// </summary>
	public bool isOpen {
		get { return _open; }
		set { 
			_open = value;
			MaskUIEvent (_open);
			if (_open) {
				if (fightUI.instance != null) {
					UIEventCenter.DispatchEvent ("actors_stop", null);
				}


				GuideLayer.gameObject.SetActive (true);
				
			} else {
				if (fightUI.instance != null) {
					UIEventCenter.DispatchEvent ("actors_start", null);
				}


				GuideLayer.gameObject.SetActive (false);
				
			}
		}

	}

	
	public static void open(GuideData gd,GameObject go,int openType = 0)
	{
		if (instance == null) {
			instance = new GuideAction ();
			instance.init ();
		}

		// openType is assigned before isOpen because the isOpen setter calls MaskUIEvent, which
		// skips input blocking in mode 2.
		instance.openType = openType;
		instance._gd = gd;
		instance.isOpen  = true;

		if (openType == 0 || openType == 2) {
			// If no object is passed, the target is looked up by the name in the guide data. In
			// mode 1, ActiveObject keeps whatever it held before.
			instance.ActiveObject = go == null ?
				GameObject.Find (gd.activeObject) : go;
		}

		instance.SetUpGuide (gd);

		instance.SetTarget (instance.ActiveObject,1);
	
	}

	public void SetUpGuide(GuideData gd)
	{


		GuideLayer.gameObject.SetActive (true);

		texture = maskObject.GetComponent<UITexture> ();

		if (openType == 0) {
			// The original parent is saved so Finish can put the target back after it is clicked.
			oldParent = ActiveObject.transform.parent;
			ActiveObject.transform.parent = GuideLayer;
			SetLayerRecursively (ActiveObject, LayerMask.NameToLayer ("Guide"));
		} 



		MaskUIEvent (true);

		if (fightUI.instance != null) {
			UIEventCenter.DispatchEvent ("actors_stop", null);
		}

		if (openType == 0) {
			texture.alpha = 0.5f;


			arrowBoxCollider.enabled = false;

			// The handler is added on every open in modes 0 and 2, and Finish removes it again.
			UIEventListener.Get (ActiveObject).onClick += Finish;
			
		} else if (openType == 1) {

			// Mode 1 makes the dim texture fully transparent, and the arrow's enabled collider
			// takes the click that ends the step.
			texture.alpha = 0f;


			arrowBoxCollider.enabled = true;
		} else if (openType == 2) {

			arrowBoxCollider.enabled = false;
			UIEventListener.Get (ActiveObject).onClick += Finish;

		}
		
	}

	/// <summary>
	/// Waits two seconds of scaled time, then finishes the step as though the current target had
	/// been clicked.
	/// </summary>
	IEnumerator autoNext(){
		yield return new WaitForSeconds(2f);
		Finish (instance.ActiveObject);
	}

	public void SetTarget(GameObject go,int effectType = 1)
	{

		GuideArrow.transform.localScale = Vector3.one;

		if (openType == 0 || openType == 2) {
			ActiveObject = go;
			GuideArrow.transform.position = ActiveObject.transform.position;
		} else if (openType == 1) {
			// Only ids 1102 and 1502 move the arrow in mode 1; for any other id the arrow stays
			// where it was.
			if (_gd.id == 1102) {
				GuideArrow.transform.position = positionList [0];
			}

			if (_gd.id == 1502) {
				GuideArrow.transform.position = positionList [1];
			}
		}

		// Mode 2 turns the mask panel on but hides the object holding its dimming texture.
		if (openType == 2) {
			mask.gameObject.SetActive (true);
			maskObject.SetActive (false);
			maskLayer.gameObject.SetActive (false);
		}

		if (openType != 2) {
			SetLayerRecursively (GuideArrow, LayerMask.NameToLayer ("Guide"));
		}

	}


	/// <summary>
	/// Only resumes fight actors; the overlay and input are restored through Finish.
	/// </summary>
	public static void close()
	{
		if (fightUI.instance != null) {
			UIEventCenter.DispatchEvent ("actors_start", null);
		}


	}

	private void init()
	{

		// Both objects are found by fixed scene paths, so they must exist when the first guide
		// opens.
		Root = GameObject.Find ("UI Root/UICamera/Anchor");
		UIRootCamera = GameObject.Find("UI Root/UICamera").GetComponent<UICamera> ();

		GuideLayer = CreateMaskLayer (0.5f);

		CameraGuide = CreateCamera ();

		GameObject g = Object.Instantiate(Assets.Load("UI/UIPrefabs/GuideArrow")) as GameObject;

		if (g != null) {

			// The arrow transform is set up only when instantiation returned an object.
			Transform p = g.transform;
			p.localPosition = Vector3.zero;
			p.localRotation = Quaternion.identity;
			p.localScale = Vector3.one* 0.003125f;
			p.parent = GuideLayer;
		}

		GuideArrow = g;

		arrowBoxCollider = GuideArrow.AddComponent<BoxCollider> ();

		// The size is in the arrow's local units. SetUpGuide enables this collider only in mode 1,
		// where a click on it ends the step through the handler below.
		arrowBoxCollider.size = new Vector3 (800f, 600f, 0f);

		UIEventListener.Get(GuideArrow).onClick += Finish;

		positionList.Add(new Vector3(1.0071875f,0.48662502f));
		positionList.Add(new Vector3(-0.036625f,0.41093752f));

	}

	private UICamera CreateCamera()
	{

		GameObject go = new GameObject();

		UICamera c = go.AddComponent<UICamera> ();

		go.transform.parent = GuideLayer;

		// Drawing and event handling use the same single layer bit, so this camera renders and
		// takes clicks only for objects on that layer.
		c.GetComponent<Camera> ().cullingMask = 1 << 12;

		Camera cm = c.camera;

		// Depth-only clearing draws over the image from earlier cameras, and depth 100 makes it
		// render after cameras with lower depth.
		cm.clearFlags = CameraClearFlags.Depth;

		cm.orthographic = true;
		cm.orthographicSize = 1f;
		cm.depth = 100;
		cm.nearClipPlane = -2f;
		cm.farClipPlane = 2f;

		go.name = "CameraGuide";

		c.transform.parent = GuideLayer;
		c.eventReceiverMask = 1 << 12;

		return c;
		
	}

	private Transform CreateMaskLayer(float alpha,bool useTexture = true ,string name = "GuideMaskLayer")
	{

		mask = NGUITools.AddChild<UIPanel> (Root);

		mask.depth = 100;
		
		mask.gameObject.layer = LayerMask.NameToLayer ("Guide");

		if (maskObject == null) {
			maskObject = new GameObject ();
		}

		
		maskObject.transform.parent = mask.transform;
		maskObject.layer = mask.gameObject.layer;

		Color c = Color.black;

		// A 2x2 black texture is enough because the widget is stretched later. On a 1280x720
		// screen the scale becomes (2560, 1440) applied to a 2-unit widget.
		Texture2D t = new Texture2D(2,2);
		
		t.SetPixels(new Color[]{c,c,c,c});
		
		t.Apply();
		
		UITexture uiTexture = maskObject.AddComponent<UITexture>();
		
		uiTexture.mainTexture = t;
		
		uiTexture.width = uiTexture.height = t.height;
		
		uiTexture.shader = Shader.Find("Unlit/Transparent Colored");
		
		maskLayer = uiTexture.transform;
		
		maskLayer.name = name; 
		
		// Depth -1 keeps the dim texture behind the other widgets in this panel.
		maskLayer.GetComponent<UIWidget> ().depth = -1;
		
		uiTexture.alpha = alpha; 

	    maskLayer.localScale = new Vector3(Screen.width * 2,Screen.height * 2);  

		mask.name = "Guide"; 

		mask.transform.parent = Root.transform;

		return mask.transform;
		
	}

	void Finish(GameObject go)
	{
		// isOpen is cleared first, while openType still holds this step's mode, so input is
		// restored and the layer hidden before the next guide starts.
		isOpen = false;
		if (openType == 1) {
			OpenUI ();
		}else if(openType == 0){
			// In mode 0, go is the clicked target; it goes back to its saved parent and to the UI
			// layer.
			go.transform.parent = oldParent;
			SetLayerRecursively(go, LayerMask.NameToLayer("UI"));
			UIEventListener.Get (go).onClick -= Finish;
		}else if(openType == 2){
			UIEventListener.Get (go).onClick -= Finish;
		}
		GuideManager.StartNextGuide();
	}

	public void OpenUI()
	{
		// Opens the screen tied to a mode 1 step: 1102 picks a tavern UI variant by language type,
		// 1502 opens the campaign panel, and any other id opens nothing.
		switch(_gd.id)
		{
		case 1102:
			if (MainGame.instance.LanguageType == 2) {
				UIManager.Open<TavernUI2>();
			}else{
				UIManager.Open<TavernUI>();
			}
			break;
		case 1502:
			UIManager.Open<CampaignPanel>();
			break;

		}

	}
	
	public void SetLayerRecursively(GameObject go,int layer)
	{
		if (go == null) {
			return;
		}
		// The true argument includes inactive children, so hidden parts change layer too.
		foreach(Transform tra in go.GetComponentsInChildren<Transform>(true))
		{
			tra.gameObject.layer = layer;
		}

		// Switching the root off and on runs its components' disable and enable callbacks after
		// the layer change. It also leaves the root active even if it was inactive before.
		go.SetActive (false);
		go.SetActive (true);
		
	}

	public void MaskUIEvent(bool m)
	{
		// Mode 2 leaves the root camera and the build and main click handlers untouched.
		if (openType != 2) {
			// While masked, the root camera receives no events at all; unmasked, it receives only
			// the UI layer.
			UIRootCamera.eventReceiverMask =m? 0 : 1<<LayerMask.NameToLayer ("UI");

			if (m) {
				UIEventCenter.DispatchEvent ("build_click_disable", null);
				UIEventCenter.DispatchEvent ("main_click_disable", null);

			} else {
				UIEventCenter.DispatchEvent ("build_click_enable", null);
				UIEventCenter.DispatchEvent ("main_click_enable", null);
			}
		}

	}


}
