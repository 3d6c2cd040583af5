using UnityEngine;

/// <summary>
/// Looks a node up by its path below root ("a/b/c"). Find&lt;T&gt; gives the node's T: a component,
/// its Transform or its GameObject. A missing root, node or component gives null.
/// </summary>
public static class ObjectUtil
{
	public static T Find<T>(string path, Transform root)
	{
		if (root == null)
		{
			return default(T);
		}
		Transform t = root.Find(path);
		if (t == null)
		{
			return default(T);
		}
		if (typeof(T) == typeof(GameObject))
		{
			return (T)(object)t.gameObject;
		}
		return t.GetComponent<T>();
	}

	public static Transform Find(string path, Transform root)
	{
		return Find<Transform>(path, root);
	}

	public static GameObject Find(string path, GameObject root)
	{
		return root == null ? null : Find<GameObject>(path, root.transform);
	}
}
