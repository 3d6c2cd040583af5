using UnityEngine;

/// <summary>
/// Suggested usage: attach it to the parent widgets inside the panel's contents for them to become draggable/clickable.
/// Don't forget to add a collider, otherwise dragging/clicking won't work.
/// </summary>

public class UIClickable : MonoBehaviour
{
	// Important! UILoopDraggablePanelContents should be assigned to Contents object, and assigned to UILoopDraggablePanelContents.contentholders[]
	[HideInInspector]
	public UILoopDraggablePanelContents contents;

	/// <summary>
	/// If no UILoopDraggablePanelContents parent is found, contents stays null and every handler
	/// below throws.
	/// </summary>
	void Start ()
	{
		// Automatically find UILoopDraggablePanelContents if we aren't given one
		if (contents == null) contents = NGUITools.FindInParents<UILoopDraggablePanelContents>(gameObject);
	}
	
	void OnClick () 
	{
		if (contents.draggablePanel.onContentClick != null)
		{
			contents.draggablePanel.onContentClick(contents.draggablePanel, contents.gameObject, this.gameObject);
		}
	}

	/// <summary>
	/// Drag and press are forwarded so the panel still scrolls when the touch starts on this
	/// child's collider.
	/// </summary>
	void OnDrag (Vector2 delta)
	{
		contents.draggablePanel.Drag();
	}

	void OnPress (bool pressed)
	{
		contents.draggablePanel.Press(pressed);
	}
}
