/*
 * Keeps its GameObject across scene loads; GetRoot finds such an instance.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour
{
	public static DontDestroy GetRoot(){
		return FindObjectOfType(typeof(DontDestroy)) as DontDestroy;
	}

	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
	}
}
