using UnityEngine;

/// <summary>
/// Shows an actor (a hero or npc Spine model) in the interface. Setting data to the actor's res name
/// loads Actors/res/res (from the "actor" + res bundle, or Resources) as model under this object;
/// an empty name removes it. An actor that cannot be loaded gets an empty model with a
/// SkeletonAnimation and a BoxCollider, so the callers can still play and place it.
/// Tapping the actor plays voiceName.
/// </summary>
public class UIActorLoader : MonoBehaviour
{
	public GameObject model;
	public SkeletonAnimation skeAni;
	public string voiceName;

	private string mData;
	private string defaultAnim = "stand";

	public string data
	{
		get { return mData; }
		set
		{
			if (mData == value)
				return;
			mData = value;
			if (model != null)
				Destroy(model);
			model = null;
			skeAni = null;
			if (string.IsNullOrEmpty(value))
				return;
			string path = "Actors/" + value + "/" + value;
			GameObject prefab = Assets.Load(path, typeof(GameObject), "actor" + value) as GameObject;
			if (prefab == null)
				prefab = Assets.Load(path, typeof(GameObject)) as GameObject;
			model = prefab != null ? NGUITools.AddChild(gameObject, prefab) : NGUITools.AddChild(gameObject);
			model.name = value;
			NGUITools.SetLayer(model, gameObject.layer);
			skeAni = model.GetComponent<SkeletonAnimation>();
			if (skeAni == null)
				skeAni = model.AddComponent<SkeletonAnimation>();
			if (model.GetComponent<BoxCollider>() == null)
				model.AddComponent<BoxCollider>();
			skeAni.state.SetAnimation(0, defaultAnim, true);
		}
	}

	/// <summary>The looping animation the actor plays, now and after each PlayAnim.</summary>
	public void SetDefaultAnim(string anim)
	{
		defaultAnim = anim;
		if (skeAni != null)
			skeAni.state.SetAnimation(0, anim, true);
	}

	/// <summary>Plays the animation once, then goes back to the default one.</summary>
	public void PlayAnim(string anim)
	{
		if (skeAni == null)
			return;
		skeAni.state.SetAnimation(0, anim, false);
		skeAni.state.AddAnimation(0, defaultAnim, true, 0f);
	}

	void OnClick()
	{
		if (!string.IsNullOrEmpty(voiceName))
			DelayPlaySound.playSoundNow(voiceName, true);
	}

	void OnDestroy()
	{
		if (model != null)
			Destroy(model);
	}
}
