/*
 * Sets up the training difficulty screen. On initialization it subscribes its click handler to the
 * difficulty list, sets the localized title, hides the reset and rule buttons, and makes the list
 * build its cells from the TrainingDifficultyRender template. The return button closes the screen.
 */
using System;
using UnityEngine;

public class TrainingDifficultyUIBase : BaseTrainingDifficultyUI
{
	protected override void Initialite()
	{
		base.Initialite ();
		// Terminate removes a new delegate built from the same target and method, and delegate
		// equality makes that removal match this subscription.
		difficultyList.onContentClick = (UILoopDraggablePanel.OnContentClick)Delegate.Combine(difficultyList.onContentClick, new UILoopDraggablePanel.OnContentClick(this.OnContentClick));
		title.text = Localization.Get("trainingDifficultyTitle");
		btnReset.gameObject.SetActive(false);
		btnRule.gameObject.SetActive(false);
		difficultyList.CellRenderName = "TrainingDifficultyRender";
	}
	
	protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target)
	{
		base.OnContentClick(panel, go, target);
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler (go);
		if (go == btnReturn.gameObject)
		{
			UIManager.Close(this);
		}
	}
	
	protected override void Terminate()
	{
		// The handler is unsubscribed before the base teardown, while the list is still reachable.
		difficultyList.onContentClick = (UILoopDraggablePanel.OnContentClick)Delegate.Remove(difficultyList.onContentClick, new UILoopDraggablePanel.OnContentClick(this.OnContentClick));
		base.Terminate ();
	}
}
