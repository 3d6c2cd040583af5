/*
 * Resolves a building button's child transforms and turns pointer input on its target into either
 * a click or a drag. In Start it attaches a BuildButtonTarget to target and wires that component's
 * delegates. Mouse down records the pointer's world position through the model camera. A drag
 * marks the gesture as a drop once the vertical movement exceeds 0.3 units. On release, a recorded
 * drop swallows the click; otherwise MouseUpHandl receives this button's GameObject. Each phase
 * also dispatches a main_drag_interactive event through UIEventCenter.
 */
using UnityEngine;
using Spine;
using Spine.Unity;

public class BuildButton : MonoBehaviour
{
    public Transform target;

    public Transform nam;
    public Transform board;


    public Transform flag;
	
	/// <summary>
	/// Forms the PlayerPrefs key "buildingOPen_" + openID that Awake checks; setID assigns it.
	/// </summary>
	public int  openID;

    public BuildButtonTarget targetScript;

    /// <summary>
    /// Called with this button's GameObject, not the target, only when the release did not end a
    /// drag and mouseOut is false.
    /// </summary>
    public BuildButtonTarget.ClickEvent MouseUpHandl;

    public BuildButtonTarget.ClickEvent MouseDragHandl;

    private bool mouseOut;



    public SphereCollider Box;

    /// <summary>
    /// Set by the drag callback and cleared by the next mouse up, so a gesture that dragged does
    /// not also fire MouseUpHandl.
    /// </summary>
    public bool isDrop;
    
    /// <summary>
    /// World-space pointer position from the last mouse down, or from the last drag step that
    /// passed the threshold.
    /// </summary>
    private  Vector3 oldPos = Vector3.zero;
    private void Awake()
    {
        // Only looked up when not assigned beforehand; with LanguageType 2, the object named
        // "tavern" uses its "jiuguan" child instead of "target", and the found transform is
        // activated.
        if (target == null)
        {

			if(MainGame.instance.LanguageType == 2)
			{
				if(this.gameObject.name == "tavern")
				{
					target = this.transform.FindChild("jiuguan");
				}
				else
				{	
					target = this.transform.FindChild("target");
				}
				target.gameObject.SetActive(true);
			}
			else
			{
	            target = this.transform.FindChild("target");
	            target.gameObject.SetActive(true);
			}
        }

        if (nam == null)
        {
			nam = this.transform.FindChild("nam");
        }
        if (board == null)
        {
            board = this.transform.FindChild("board");
        }
        if (flag == null)
        {
            // Searched under target rather than this transform, and hidden until something else
            // shows it.
            flag = target.transform.FindChild("flag");
        }

        if (flag != null)
            flag.gameObject.SetActive(false);

        Box = target.gameObject.GetComponent<SphereCollider>();

        // When PlayerPrefs already has this building's key, the target's "new" child is shown.
        if (PlayerPrefs.HasKey("buildingOPen_" + openID) && target!=null)
         {
			GameObject newObj = target.FindChild("new").gameObject;
			if(newObj != null)
            newObj.SetActive(true);
         }
    }

    /// <summary>
    /// Null when no MainUI instance exists.
    /// </summary>
    Camera modelCamera { get { return MainUI.instance ? MainUI.instance.modelCamera : null ; } }

    /// <summary>
    /// Returns this, so calls can chain, e.g. setID(3).init().
    /// </summary>
    public BuildButton setID(int i) {
        openID = i;
        return this;
    }
    /// <summary>
    /// Repeats Awake's target, nam and board lookup, but skips the flag, collider and PlayerPrefs
    /// steps.
    /// </summary>
    public BuildButton init()
    {
        if (target == null)
        {
			if(MainGame.instance.LanguageType == 2)
			{
				if(this.gameObject.name == "tavern")
				{
					target = this.transform.FindChild("jiuguan");
				}
				else
				{	
					target = this.transform.FindChild("target");
				}
				target.gameObject.SetActive(true);
			}
			else
			{
	            target = this.transform.FindChild("target");
	            target.gameObject.SetActive(true);
			}
        }
        if (nam == null)
        {
			nam = this.transform.FindChild("nam");
        }
        if (board == null)
        {
			board = this.transform.FindChild("board");
        }

        return this;
    }

	void Start ()
    {
		if (null != target)
		{
			// The delegates below are assigned after BuildButtonTarget's Awake has registered its
			// UIEventCenter listeners.
			target.gameObject.AddComponent<BuildButtonTarget>();
        
			targetScript = target.gameObject.GetComponent<BuildButtonTarget>();
			
			targetScript.MouseDown = (go) =>  
			{
                UIEventCenter.DispatchEvent("main_drag_interactive_mouse_dwon");
                oldPos = modelCamera.ScreenToWorldPoint(Input.mousePosition);
            };
			
			targetScript.MouseUp = (go) => {
                UIEventCenter.DispatchEvent("main_drag_interactive_mouse_up");

                // A drag just ended, so the flag is consumed and no click is reported.
                if (isDrop)
                {
                    isDrop = false;
                    return;
                }
                if (MouseUpHandl != null && !mouseOut )
                {
                    MouseUpHandl(this.gameObject);
                }
            };
			
			targetScript.MouseDrag = (go) => {
                UIEventCenter.DispatchEvent("main_drag_interactive_mouse_drag");
                Vector3 dPos = this.modelCamera.ScreenToWorldPoint(Input.mousePosition);

                // Only the y axis counts: with oldPos.y 1.0, a pointer at 1.2 differs by 0.2 and
                // is ignored, while 1.4 differs by 0.4, which moves oldPos and marks a drop.
                if (Mathf.Abs((dPos - oldPos).y) <= 0.3f)
                {
                    return;
                }
                oldPos = dPos;

                isDrop = true;
            };
		}
    }
}
