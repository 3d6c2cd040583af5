/*
 * Passes NGUI press and drag events from this object on to a UILoopDraggablePanel, which is found
 * through an old panel field or by searching the parents.
 */
using UnityEngine;

public class UILoopBG : MonoBehaviour
{
	#region API
	public UILoopDraggablePanel draggablePanel;
	#endregion

	[HideInInspector][SerializeField] private UIPanel panel;

	void Awake()
	{
		//check old data for compatibility
		if (panel != null)
		{
			// Moves old data over: it reuses or adds the draggable panel on the stored panel, then
			// clears the field.
			if (draggablePanel == null)
			{
				draggablePanel = panel.GetComponent<UILoopDraggablePanel>();
				if( draggablePanel == null )
				{
					draggablePanel = panel.gameObject.AddComponent<UILoopDraggablePanel>();
				}
			}
			panel = null;
		}
	}

	void Start()
	{
		if( draggablePanel == null )
		{
			draggablePanel = NGUITools.FindInParents<UILoopDraggablePanel>(this.gameObject);
		}
	}

	void OnPress (bool pressed)
	{
		if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null)
		{
			draggablePanel.Press(pressed);
		}
	}

	void OnDrag (Vector2 delta)
	{
		if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null)
		{
			draggablePanel.Drag();
		}
	}
}
