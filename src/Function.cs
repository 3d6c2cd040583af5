using System;
using System.Collections;
using System.Globalization;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Helpers for screens and Lua: effects, greying and darkening widgets, positions, touches and
/// conversions.
/// </summary>
public static class Function
{
	private static readonly Color DarkColor = new Color(0.4f, 0.4f, 0.4f);

	// ---- effects ----

	/// <summary>
	/// Keeps a looping effect shown on parent while show is set: the effect passed in is reused (or
	/// created when there is none) and activated; with show unset it is deactivated. depth places the
	/// effect above (positive) or below (negative) the parent's widgets; the stand-in engine draws
	/// nothing, so it only matters in the game. layer defaults to the parent's.
	/// </summary>
	public static ParticlesControl ParticleshowAlways(string name, GameObject parent, ParticlesControl effect, bool show, int depth = 1, string layer = null)
	{
		return ParticleshowAlways(name, parent, effect, show, depth, LayerOf(parent, layer));
	}

	public static ParticlesControl ParticleshowAlways(string name, GameObject parent, ParticlesControl effect, bool show, int depth, int layer)
	{
		if (!show)
		{
			if (effect != null)
			{
				effect.gameObject.SetActive(false);
			}
			return effect;
		}
		if (effect == null)
		{
			effect = CreateEffect(name, parent, layer);
		}
		if (effect != null)
		{
			effect.gameObject.SetActive(true);
		}
		return effect;
	}

	/// <summary>A new copy of the effect on parent; the caller plays it. Null when it can't be loaded.</summary>
	public static ParticlesControl showParticle(string name, GameObject parent, int depth, string layer = null)
	{
		return CreateEffect(name, parent, LayerOf(parent, layer));
	}

	private static int LayerOf(GameObject parent, string layer)
	{
		return layer != null ? LayerMask.NameToLayer(layer) : (parent != null ? parent.layer : 0);
	}

	private static ParticlesControl CreateEffect(string name, GameObject parent, int layer)
	{
		GameObject prefab = ParticleObjMgr.Instance.GetPrefab(name);
		if (prefab == null || parent == null)
		{
			return null;
		}
		GameObject go = NGUITools.AddChild(parent, prefab);
		go.name = name;
		NGUITools.SetLayer(go, layer);
		ParticlesControl control = go.GetComponent<ParticlesControl>();
		return control != null ? control : go.AddComponent<ParticlesControl>();
	}

	// ---- widgets ----

	public static void SetGray(GameObject go, bool gray)
	{
		Tint(go, gray ? Color.gray : Color.white, false);
	}

	/// <summary>Darkens the sprites and textures under go, and the labels too when labels is set.</summary>
	public static void SetDarkAll(GameObject go, bool dark, bool labels = false)
	{
		Tint(go, dark ? DarkColor : Color.white, labels);
	}

	public static void SetDark(UITexture tex, bool dark)
	{
		Color c = dark ? DarkColor : Color.white;
		c.a = tex.color.a;
		tex.color = c;
	}

	private static void Tint(GameObject go, Color color, bool labels)
	{
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>(true))
		{
			if (w is UILabel && !labels)
			{
				continue;
			}
			Color c = color;
			c.a = w.color.a;
			w.color = c;
		}
	}

	/// <summary>Gives go's widget the depth, moving the widgets below it by as much, so their order stays.</summary>
	public static void SetDepthObject(GameObject go, int depth)
	{
		UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(true);
		if (widgets.Length == 0)
		{
			return;
		}
		UIWidget root = go.GetComponent<UIWidget>();
		int from = int.MaxValue;
		foreach (UIWidget w in widgets)
		{
			from = Math.Min(from, w.depth);
		}
		int delta = depth - (root != null ? root.depth : from);
		foreach (UIWidget w in widgets)
		{
			w.depth += delta;
		}
	}

	/// <summary>The alpha of the renderers under go (the battle map).</summary>
	public static void SetMapAlpha(GameObject go, float alpha)
	{
		foreach (Renderer r in go.GetComponentsInChildren<Renderer>(true))
		{
			Color c = r.material.color;
			c.a = alpha;
			r.material.color = c;
		}
	}

	public static Material MeshRenderMaterial(Renderer renderer)
	{
		return renderer.material;
	}

	/// <summary>A sprite of the atlas (under atlas/) as a new child of parent, above its widgets.</summary>
	public static GameObject CreateSprite(string atlasName, string spriteName, Transform parent)
	{
		UIAtlas atlas = Assets.Load("atlas/" + atlasName, typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas;
		UISprite sprite = NGUITools.AddSprite(parent.gameObject, atlas, spriteName);
		sprite.MakePixelPerfect();
		return sprite.gameObject;
	}

	public static Rect GetNGUIObjectRect(GameObject go)
	{
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform);
		return new Rect(b.min.x, b.min.y, b.size.x, b.size.y);
	}

	// ---- transforms ----

	public static void SetLocalPostionX(Transform t, float x)
	{
		Vector3 p = t.localPosition;
		p.x = x;
		t.localPosition = p;
	}

	public static void SetLocalPostionY(Transform t, float y)
	{
		Vector3 p = t.localPosition;
		p.y = y;
		t.localPosition = p;
	}

	/// <summary>The first node named name below parent, searched depth first.</summary>
	public static Transform GetChindrenTransform(string name, Transform parent)
	{
		foreach (Transform child in parent)
		{
			if (child.name == name)
			{
				return child;
			}
			Transform found = GetChindrenTransform(name, child);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	/// <summary>Puts actor under parent at its origin, on its layer, and gives it back.</summary>
	public static GameObject MoveActorChindren(GameObject actor, Transform parent)
	{
		actor.transform.parent = parent;
		actor.transform.localPosition = Vector3.zero;
		NGUITools.SetLayer(actor, parent.gameObject.layer);
		return actor;
	}

	public static void DestroyChildren(Transform t)
	{
		foreach (Transform child in t)
		{
			UnityEngine.Object.Destroy(child.gameObject);
		}
	}

	/// <summary>
	/// A point of the scene (battle or city) as a point of the UI, through the screen: from the
	/// first enabled camera that is not NGUI's to the first that is. Zero without both.
	/// </summary>
	public static Vector3 WorldPointToUIPoint(Vector3 pos)
	{
		Camera world = null, ui = null;
		foreach (Camera c in UnityEngine.Object.FindObjectsOfType(typeof(Camera)))
		{
			if (!c.enabled)
			{
				continue;
			}
			if (c.GetComponent<UICamera>() == null)
			{
				world = world ?? c;
			}
			else
			{
				ui = ui ?? c;
			}
		}
		if (world == null || ui == null)
		{
			return Vector3.zero;
		}
		Vector3 p = ui.ScreenToWorldPoint(world.WorldToScreenPoint(pos));
		p.z = 0;
		return p;
	}

	/// <summary>Half the width and height: the centre of a w x h area.</summary>
	public static Vector2 CalculateCenter(float width, float height)
	{
		return new Vector2(width * 0.5f, height * 0.5f);
	}

	// ---- touches (the first pointer) ----

	public static bool TouchBegin()
	{
		return Input.GetMouseButtonDown(0);
	}

	public static bool TouchEnd()
	{
		return Input.GetMouseButtonUp(0);
	}

	public static bool TouchIng()
	{
		return Input.GetMouseButton(0);
	}

	// ---- numbers and text ----

	public static float ConvertToPercentage(float value)
	{
		return value * 100f;
	}

	public static int RoundToInt(float value)
	{
		return Mathf.RoundToInt(value);
	}

	/// <summary>True with the chance given (0 to 1).</summary>
	public static bool FloatRandom(float chance)
	{
		return Random.value < chance;
	}

	/// <summary>A number as shown in attribute texts: at most two decimals, no trailing zeros.</summary>
	public static string numOut(float value)
	{
		return ((double)value).ToString("0.##", CultureInfo.InvariantCulture);
	}

	public static string FormatTime(int seconds)
	{
		return TimeUtil.FormatTime(seconds, 1);
	}

	/// <summary>The table's value for key when it has one that converts, else value.</summary>
	public static string SetHashtableValue(string value, Hashtable table, string key)
	{
		HashUtil.TryGetValue(table, key, ref value);
		return value;
	}

	public static int SetHashtableValue(int value, Hashtable table, string key)
	{
		HashUtil.TryGetValue(table, key, ref value);
		return value;
	}

	/// <summary>
	/// str cut at separator; with more separators each piece is cut again by the next one, giving
	/// lists of lists ("1,2;3,4" by ";" then "," gives [["1","2"],["3","4"]]).
	/// </summary>
	public static ArrayList Split(string str, string separator, params string[] more)
	{
		ArrayList list = new ArrayList();
		if (string.IsNullOrEmpty(str))
		{
			return list;
		}
		string[] rest = more != null && more.Length > 1 ? new string[more.Length - 1] : new string[0];
		if (rest.Length > 0)
		{
			Array.Copy(more, 1, rest, 0, rest.Length);
		}
		foreach (string part in str.Split(new string[] { separator }, StringSplitOptions.None))
		{
			list.Add(more != null && more.Length > 0 ? (object)Split(part, more[0], rest) : part);
		}
		return list;
	}

	public static int[] StringArrayToIntArray(string[] values)
	{
		return Array.ConvertAll(values, s => { int v; int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v); return v; });
	}

	public static float[] StringArrayToFloatArray(string[] values)
	{
		return Array.ConvertAll(values, s => { float v; float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v); return v; });
	}

	public static string GetUniqueID()
	{
		return Guid.NewGuid().ToString("N");
	}

	/// <summary>Whether a resource (a path under Resources, as Assets.Load takes it) exists.</summary>
	public static bool ResourceExists(string path)
	{
		return Assets.Load(path) != null;
	}

	/// <summary>A file path under Application.dataPath as an "Assets/..." path.</summary>
	public static string DataPathToAssetPath(string path)
	{
		path = path.Replace('\\', '/');
		return path.StartsWith(Application.dataPath) ? "Assets" + path.Substring(Application.dataPath.Length) : path;
	}

	public static string AssetPathToDataPath(string path)
	{
		path = path.Replace('\\', '/');
		return path.StartsWith("Assets") ? Application.dataPath + path.Substring("Assets".Length) : path;
	}
}
