/*
 * Evaluates a cubic Bezier curve through four control points, and init must set them first. Each
 * GetPointAtTime call also stores in dir the unit step from the previous sampled point, so t
 * should be sampled in increasing order.
 */
using UnityEngine;

public class Bezier {
	
	public Vector3 p0;
	public Vector3 p1;
	public Vector3 p2;
	public Vector3 p3;
	public float tm;
	public Vector3 theLast;
	public Vector3 dir;
	public float dist;
	
	public Bezier()
	{
	}
	
	
	
	public int init(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3)
	{
		this.p0 = v0;
		this.p1 = v1;
		this.p2 = v2;
		this.p3 = v3;
		this.theLast = Vector3.up;
		this.tm = 0.0f;
		dist = Vector3.Distance(v0,v3);
		return 0;
	}
	
	public Vector3 GetPointAtTime(float t)
	{
		Vector3	p = this.p0 * Mathf.Pow(1.0f - t, 3.0f)
						+ 3.0f * this.p1 * t * Mathf.Pow(1.0f - t, 2.0f)
						+ 3.0f * this.p2 * Mathf.Pow(t, 2.0f) * (1.0f - t)
						+ this.p3 * Mathf.Pow(t, 3.0f);
		
		// Right after init, theLast is Vector3.up, so the first dir points from there and not from
		// p0.
		this.dir = p - this.theLast;
		this.dir.Normalize();
		
		this.theLast = p;
		
		return p;
	}
	
	public Vector3 getDir(float t)
	{
		// Derivative of the curve, not normalized; at t = 0 it reduces to 3 * (p1 - p0).
		return	-3.0f * p0 * Mathf.Pow(1-t, 2.0f) + 3.0f * p1 * Mathf.Pow(1-t, 2.0f) - 6.0f * p1 * t * (1 - t)
							- 3.0f * p2 * Mathf.Pow(t, 2.0f) + 6 * p2 * t * (1 - t) + 3 * p3 * Mathf.Pow(t, 2.0f);
	}
}
