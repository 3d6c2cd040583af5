/*
 * Lets an item under a loop draggable panel forward its press, drag and click events to that
 * panel, and switches background objects to match a visual state. It can also add a trigger box
 * collider sized to the panel's grid cell. The panel reference is set by the panel itself, moved
 * over from the legacy serialized UIPanel in Awake, or found in the parents by createBoxCollider.
 */
using UnityEngine;

/**
 *归属: UILoopDraggablePanel.cs(之前版本名为UIDraggableContents.cs)
 *使用方法：
 * 1,本脚本挂载到比如item本身脚本，GameObject，Prefab等顶层父节点。
 * 2,手动设置不起作用，只能通过UILoopDraggablePanel.cs（之前版本名为UIDraggablePanel.cs）代码进行赋值
 */
[ExecuteInEditMode]
public class UILoopDraggablePanelContents:MonoBehaviour
{
	[HideInInspector]
	public UILoopDraggablePanel draggablePanel;
	public enum State
	{
		None,
		Normal,
		Selected,
		Disabled,
		Greyed,		
	};
	public GameObject selectedBG;
	public GameObject disabledBG;
	public GameObject normalBG;
	State mState = State.None;

	public State state
	{
		get{return mState;}
		set
		{
			// Setting the same state again does nothing, so backgrounds and grey are not
			// reapplied.
			if(mState != value)
			{
				// Grey is removed before the new state is stored, so leaving Greyed restores the
				// normal colours.
				if(mState == State.Greyed)
				{
					Function.SetGray(gameObject,false);
				}
				
				mState = value;
				bool greyed = (mState == State.Greyed);
				
				if(selectedBG != null)
				{
					NGUITools.SetActive(selectedBG, mState==State.Selected);	
				}
				
				if(disabledBG != null)
				{
					NGUITools.SetActive(disabledBG, mState==State.Disabled);
				}

				if(normalBG != null)
				{
					// Greyed shows the normal background, which SetGray below then greys; None
					// hides all three backgrounds.
					NGUITools.SetActive(normalBG, greyed || mState==State.Normal);		
				}

				
				if(greyed)
				{
					Function.SetGray(gameObject,true);
				}
			}
			
		}
	}


	[HideInInspector][SerializeField] UIPanel panel;//已废弃
	
	void Awake ()
	{
		// Moves a legacy panel field over by finding or adding UILoopDraggablePanel on it, then
		// clears the field so this runs only once.
		if (panel != null)
		{
            if (draggablePanel == null)
            {
                draggablePanel = panel.GetComponent<UILoopDraggablePanel>();

                if (draggablePanel == null)
                {
                    draggablePanel = panel.gameObject.AddComponent<UILoopDraggablePanel>();
                }
            }
            panel = null;
		}
	}
	
	public void createBoxCollider()
	{
		if(draggablePanel==null)
		draggablePanel = NGUITools.FindInParents<UILoopDraggablePanel>(gameObject);
		
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, true);
		// Only the size is replaced with the grid cell size; the center still comes from the
		// widget bounds.
		b.size = new Vector3(draggablePanel.Grid.cellWidth,draggablePanel.Grid.cellHeight,0);
		
		BoxCollider box = GetComponent<BoxCollider>();
		
		// An existing collider is left as it is. Only a new one is set up, and its size is rounded
		// up, so a 100.4 cell width becomes 101.
		if (box == null){
			box = gameObject.AddComponent<BoxCollider>();
			box.isTrigger = true;
			box.center = new Vector3(b.center.x, b.center.y, 0f);
			box.size = new Vector3(Mathf.Ceil(b.size.x), Mathf.Ceil(b.size.y), 0f);
		}
		
		
	}
	
	void OnPress (bool pressed)
	{
		// Forwarded only while this component is enabled, the object is active, and a panel is
		// set.
		if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null)	draggablePanel.Press(pressed);
	}
	
	void OnDrag (Vector2 delta)
	{
		if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null)	draggablePanel.Drag();
	}
	
	void OnClick()
	{
		// The panel is passed, followed by this item's object in both of the remaining arguments.
		if(draggablePanel.onContentClick != null)
		draggablePanel.onContentClick(draggablePanel,gameObject,gameObject);
	}
}
