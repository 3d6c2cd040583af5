using UnityEngine;

/// <summary>
/// Draws the effect it sits on (a Spine model when isSpine) depth steps above the target sprite,
/// below it when depth is negative. Nothing is drawn in the engine stand-in, so it keeps the order only.
/// </summary>
public class ParticleShow : MonoBehaviour
{
	public UISprite target;
	public int depth;
	public bool isSpine;
}
