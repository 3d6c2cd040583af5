using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the textures Util loads by path, so a list showing the same icon many times loads it once.
/// ClearAll drops them (before and after a battle, when a campaign screen closes).
/// </summary>
public class ResMgr
{
	private static ResMgr _instance;

	private readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

	public static ResMgr Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new ResMgr();
			}
			return _instance;
		}
	}

	/// <summary>The texture at path (a placeholder where the art is missing), kept when cache is set.</summary>
	public Texture LoadTexture(string path, bool cache)
	{
		Texture tex;
		if (textures.TryGetValue(path, out tex) && tex != null)
		{
			return tex;
		}
		tex = Assets.Load(path, typeof(Texture)) as Texture;
		if (cache && tex != null)
		{
			textures[path] = tex;
		}
		return tex;
	}

	public void ClearAll()
	{
		textures.Clear();
		Resources.UnloadUnusedAssets();
	}
}
