using UnityEngine;

/// <summary>
/// Add this script to each draggable prefab.
/// </summary>

public class UIGroupContents : MonoBehaviour 
{
	// Use this for initialization
	void Start ()
	{

	}
}
