using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UI and resource helpers. Textures load from Resources folders by kind: Icon/, ImgMap/ (screen
/// backgrounds), CampaignMap/ and AlphaIcon/ (pictures with transparency); missing art loads as a
/// placeholder texture.
/// </summary>
public static class Util
{
	/// <summary>An icon; cache keeps it in ResMgr until ResMgr.ClearAll.</summary>
	public static Texture GetIconTexture(string name, bool cache = true)
	{
		return ResMgr.Instance.LoadTexture("Icon/" + name, cache);
	}

	public static Texture GetImgMap(string name)
	{
		return ResMgr.Instance.LoadTexture("ImgMap/" + name, false);
	}

	public static Texture GetCampaignMap(string name)
	{
		return ResMgr.Instance.LoadTexture("CampaignMap/" + name, false);
	}

	public static Texture GetAlphaIcon(string name)
	{
		return ResMgr.Instance.LoadTexture("AlphaIcon/" + name, true);
	}

	public static void setTextureAlpha(UITexture tex, string name)
	{
		tex.mainTexture = GetAlphaIcon(name);
	}

	public static void SetSliderBar(UISlider slider, float value)
	{
		slider.value = Mathf.Clamp01(value);
	}

	/// <summary>Each entry "itemType_itemId_itemNum" on its icon; icons past the entries hide.</summary>
	public static void SetAwardIcons(UIItemIcon[] icons, List<string> entries)
	{
		entries.RemoveAll(string.IsNullOrEmpty);
		for (int i = 0; i < icons.Length; i++)
		{
			icons[i].gameObject.SetActive(i < entries.Count);
			if (i < entries.Count)
			{
				string[] parts = entries[i].Split('_');
				icons[i].SetIcon(ItemData.CreateFrom(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2])));
			}
		}
	}

	/// <summary>text in the NGUI colour code color ("[FF0000]") when flag is set, else as it is.</summary>
	public static string fontColorSet(string text, bool flag, string color)
	{
		return flag ? color + text + "[-]" : text;
	}

	/// <summary>A copy of the prefab at path, at the scene's root; its T (added if the prefab has none). Null if there is no such prefab.</summary>
	public static T CreateInstance<T>(string path) where T : Component
	{
		GameObject prefab = Assets.Load(path) as GameObject;
		if (prefab == null)
		{
			return null;
		}
		GameObject go = Object.Instantiate(prefab) as GameObject;
		T comp = go.GetComponent<T>();
		return comp != null ? comp : go.AddComponent<T>();
	}

	public static void DestroyInstance(Component instance)
	{
		if (instance != null)
		{
			Object.Destroy(instance.gameObject);
		}
	}

	/// <summary>Puts child under parent at its origin with identity rotation and scale, on its layer.</summary>
	public static void AddChild(Transform parent, Transform child)
	{
		child.parent = parent;
		child.localPosition = Vector3.zero;
		child.localRotation = Quaternion.identity;
		child.localScale = Vector3.one;
		NGUITools.SetLayer(child.gameObject, parent.gameObject.layer);
	}

	/// <summary>Takes the children off parent at once and destroys them.</summary>
	public static void RemoveAllChild(Transform parent)
	{
		foreach (Transform child in parent)
		{
			child.parent = null;
			Object.Destroy(child.gameObject);
		}
	}

	public static void RemoveAllChildGameObject(Transform parent)
	{
		RemoveAllChild(parent);
	}
}
