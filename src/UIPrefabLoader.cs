/*
 * An empty component that runs in edit mode and holds no fields or logic.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIPrefabLoader : MonoBehaviour
{
	

}
