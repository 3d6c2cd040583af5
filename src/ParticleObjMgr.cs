using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the UI effect prefabs that Function shows, by effect name ("Effects/" + name under
/// Resources). RemoveAllPool drops them when a battle ends.
/// </summary>
public class ParticleObjMgr
{
	private static ParticleObjMgr _instance;

	private readonly Dictionary<string, GameObject> pool = new Dictionary<string, GameObject>();

	public static ParticleObjMgr Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new ParticleObjMgr();
			}
			return _instance;
		}
	}

	/// <summary>The effect's prefab; a blank one where the art is missing, null if it can't be had.</summary>
	public GameObject GetPrefab(string name)
	{
		GameObject prefab;
		if (!pool.TryGetValue(name, out prefab) || prefab == null)
		{
			prefab = Assets.Load("Effects/" + name, typeof(GameObject)) as GameObject;
			if (prefab != null)
			{
				pool[name] = prefab;
			}
		}
		return prefab;
	}

	public void RemoveAllPool()
	{
		pool.Clear();
	}
}
