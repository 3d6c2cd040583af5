/*
 * Holds a GameObject with its start, current and end time values.
 */
using UnityEngine;

public class tmpClose
{
	public float startTime;

	public float nowTime;

	public float endTime;

	public GameObject go;
}
