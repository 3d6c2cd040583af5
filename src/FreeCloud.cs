/*
 * Moves the object across its local plane at a random velocity. A component is rolled again
 * whenever the position leaves x in [-35, 55] or y in [-15, 15], so the object wanders inside that
 * box.
 */
using UnityEngine;

public class FreeCloud : MonoBehaviour {
	
	public Transform mCloud;
	public float mSpeed;
	private float m_hDelta;
	private float m_vDelta;
	
	// Use this for initialization
	void Start () {
		mCloud = transform;
		mSpeed = 0.1f;
		m_hDelta = 0f;
		m_vDelta = 0f;
		startStroll();
	}
	
	// Update is called once per frame
	void Update () {
		// Motion is per frame and not scaled by deltaTime. Stroll returns 0 to 1, and the caller
		// picks the sign that points back inside the bounds.
		mCloud.localPosition += new Vector3(mSpeed*m_hDelta, mSpeed*m_vDelta, 0f);
		Vector3 pos = mCloud.localPosition;
		if(pos.x < -35f)
			m_hDelta = Stroll();
		else if (pos.x > 55f)
			m_hDelta = -Stroll();
		
		if(pos.y < -15f)
			m_vDelta = Stroll();
		else if(pos.y > 15f)
			m_vDelta = -Stroll();
	}
	
	void startStroll()
	{
		m_hDelta = Stroll();
		m_vDelta = Stroll();
	}
	
	float Stroll()
	{
		return Random.value;
	}
}
