// Stand-in for Object.Instantiate: clones a GameObject hierarchy with its components. As in Unity,
// serialized fields (public, or marked [SerializeField]) are copied, and references to objects
// inside the cloned hierarchy are pointed at their clones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                return copy;
            }

            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneNode(source, map);
            foreach (var pair in map)
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            clone.name = source.name + "(Clone)";
            if (position.HasValue) clone.transform.position = position.Value;
            if (rotation.HasValue) clone.transform.rotation = rotation.Value;
            EngineHost.AddRoot(clone);
            if (source.activeSelf) clone.SetActive(true);
            return map[original];
        }

        static GameObject CloneNode(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, false);
            EngineHost.RemoveRoot(go);
            go.SetActiveQuiet(false);
            go.layer = source.layer;
            go.tag = source.tag;
            map[source] = go;
            Transform st = source.transform, t = go.transform;
            t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
            map[st] = t;
            foreach (Component c in source.ComponentList)
                if (!(c is Transform) && !c.destroyed) map[c] = go.AddComponentInternal(c.GetType());
            foreach (Transform child in st.Children)
            {
                if (child.destroyed) continue;
                GameObject cc = CloneNode(child.gameObject, map);
                cc.transform.parentT = t;
                t.Children.Add(cc.transform);
                if (child.gameObject.activeSelf) cc.SetActiveQuiet(true);
            }
            return go;
        }

        internal static FieldInfo[] Serialized(Type type)
        {
            FieldInfo[] fields;
            if (fieldCache.TryGetValue(type, out fields)) return fields;
            var list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
                if (t != typeof(MonoBehaviour))
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsInitOnly) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    list.Add(f);
                }
            fields = list.ToArray();
            fieldCache[type] = fields;
            return fields;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in Serialized(from.GetType()))
            {
                object v = f.GetValue(from);
                object copied;
                if (TryCopy(f.FieldType, v, map, out copied)) f.SetValue(to, copied);
            }
        }

        static bool TryCopy(Type type, object v, Dictionary<Object, Object> map, out object result)
        {
            result = v;
            if (v == null) return !typeof(Delegate).IsAssignableFrom(type) && (type.IsArray || typeof(Object).IsAssignableFrom(type) || type == typeof(string));
            if (v is Object o) { Object m; if (map.TryGetValue(o, out m)) result = m; return true; }
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType) return true;
            if (t.IsArray)
            {
                var src = (Array)v;
                Array arr = Array.CreateInstance(t.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; i++) { object e; TryCopy(t.GetElementType(), src.GetValue(i), map, out e); arr.SetValue(e, i); }
                result = arr;
                return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v) { object e; TryCopy(t.GetGenericArguments()[0], item, map, out e); list.Add(e); }
                result = list;
                return true;
            }
            return false;
        }
    }
}
