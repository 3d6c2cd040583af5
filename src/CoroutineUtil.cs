using UnityEngine;

/// <summary>
/// Runs coroutines that must outlive a screen (requests, timers, the chat socket). Instance finds
/// the scene's CoroutineUtil or creates a GameObject "CoroutineUtil" for it, kept across scenes.
/// </summary>
public class CoroutineUtil : MonoBehaviour
{
	private static CoroutineUtil _instance;

	public static CoroutineUtil Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<CoroutineUtil>();
			}
			if (_instance == null)
			{
				GameObject go = new GameObject("CoroutineUtil");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<CoroutineUtil>();
			}
			return _instance;
		}
	}
}
