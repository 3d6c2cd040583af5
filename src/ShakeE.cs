using UnityEngine;

/// <summary>
/// Shakes its object: StartShake(times, rangeX, rangeY, interTime) moves it to a random offset
/// within the ranges times times, interTime seconds apart, then back to where it was. With
/// changePosition off the offset is only kept in shakeVector for others to apply.
/// </summary>
public class ShakeE : MonoBehaviour
{
	public bool changePosition = true;
	public Vector3 shakeVector;

	private bool mStart;
	private Vector3 mShakePosition;
	private int times;
	private float rangeX;
	private float rangeY;
	private float interTime;
	private float wait;

	public bool isStart { get { return mStart; } }

	/// <summary>Where the object was when the shake started.</summary>
	public Vector3 shakePosition { get { return mShakePosition; } }

	public void StartShake(int shakeTime, float shakeRangeX, float shakeRangeY, float interTime)
	{
		if (!mStart)
			mShakePosition = transform.localPosition;
		mStart = true;
		times = shakeTime;
		rangeX = shakeRangeX;
		rangeY = shakeRangeY;
		this.interTime = interTime;
		wait = 0f;
	}

	public void Halt()
	{
		if (!mStart)
			return;
		mStart = false;
		shakeVector = Vector3.zero;
		if (changePosition)
			transform.localPosition = mShakePosition;
	}

	void Update()
	{
		if (!mStart)
			return;
		wait -= Time.deltaTime;
		if (wait > 0f)
			return;
		if (times-- <= 0)
		{
			Halt();
			return;
		}
		shakeVector = new Vector3(Random.Range(-rangeX, rangeX), Random.Range(-rangeY, rangeY), 0f);
		if (changePosition)
			transform.localPosition = mShakePosition + shakeVector;
		wait = interTime;
	}
}
