using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Delayed and repeated calls, in milliseconds. They run as coroutines on CoroutineUtil, so they
/// advance with the engine's frames (scaled time, as WaitForSeconds) and run on the main thread.
/// No caller cancels one, so none hands back a handle.
/// </summary>
public static class TaskManager
{
	public static void Timeout(Action action, int ms)
	{
		CoroutineUtil.Instance.StartCoroutine(Run(action, ms, false));
	}

	public static void Interval(Action action, int ms)
	{
		CoroutineUtil.Instance.StartCoroutine(Run(action, ms, true));
	}

	private static IEnumerator Run(Action action, int ms, bool repeat)
	{
		// Each call is due a whole number of periods after the start, so repeats don't drift.
		float due = Time.time;
		do
		{
			due += ms / 1000f;
			yield return new WaitForSeconds(due - Time.time);
			action();
		} while (repeat);
	}
}
