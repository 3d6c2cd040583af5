/*
 * Holds a named effect together with the position it applies to.
 */
using UnityEngine;

public class effectsObj
{
	public string name;

	public Vector3 pos;
}
