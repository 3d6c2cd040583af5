using UnityEngine;

/// <summary>
/// An effect object made by Function.showParticle/ParticleshowAlways. Play shows it and plays the
/// particle systems under it for time seconds; then they stop and the effect is destroyed, or
/// only hidden (to be played again) when destroy is false.
/// </summary>
public class ParticlesControl : MonoBehaviour
{
	private bool destroyWhenDone;

	public void Play(float time, bool destroy)
	{
		destroyWhenDone = destroy;
		gameObject.SetActive(true);
		foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
			ps.Play();
		CancelInvoke("Finish");
		if (time > 0f)
			Invoke("Finish", time);
	}

	void Finish()
	{
		foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
			ps.Stop();
		if (destroyWhenDone)
			Destroy(gameObject);
		else
			gameObject.SetActive(false);
	}
}
