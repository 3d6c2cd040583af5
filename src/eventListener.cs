/*
 * Relays calls to optional delegates: each On method invokes its delegate when one is set, passing
 * this GameObject, or for OnAnimation the stored TrackEntry and skill event id.
 */
using Spine;
using UnityEngine;

public class eventListener : MonoBehaviour
{
	public eventListener.VoidDelegate onStopMove;

	public eventListener.VoidDelegateTrackEntry onAnimation;

	public TrackEntry prams;

	public int skillEventId;

	public eventListener.VoidDelegate onMoveEvent;

	public eventListener.VoidDelegate onEnterEvent;

	public void OnStopMove()
	{
		if (this.onStopMove != null)
		{
			this.onStopMove(base.gameObject);
		}
	}

	public void OnAnimation()
	{
		if (this.onAnimation != null)
		{
			this.onAnimation(this.prams, this.skillEventId);
		}
	}

	public void OnMoveEvent()
	{
		if (this.onMoveEvent != null)
		{
			this.onMoveEvent(base.gameObject);
		}
	}

	public void OnEnter()
	{
		if (this.onEnterEvent != null)
		{
			this.onEnterEvent(base.gameObject);
		}
	}

	public delegate void VoidDelegate(GameObject go);

	/// <summary>
	/// The id defaults to 0 when a caller omits it.
	/// </summary>
	public delegate void VoidDelegateTrackEntry(TrackEntry prams, int id = 0);
}
