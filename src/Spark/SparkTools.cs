/*
 * Static helpers for Unity scene graphs: activating, layering, adding and removing children and
 * components, and finding nodes by slash-separated paths. A static constructor creates one hidden
 * "_Spark" GameObject that survives scene loads. Its nested behaviour sets flags on quit and on
 * destroy, and the global AddComponent and StartCoroutine run through that object, returning null
 * once quitting starts. Find searches depth-first and lets each segment match at any depth.
 * FindProperty matches only direct children, caching each resolved prefix and optionally renaming
 * nodes through an alias table. LoadView moves a prefab instance's children onto an existing root.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Spark
{
    public static class SparkTools
    {
        public delegate void OnScreenSizeChanged(int width, int height);
        public static readonly string SPARK_UI = "UI";
        public static readonly string SPARK_VIEW = "SparkView";
        public static readonly string SPARK_MODULE = "SparkModule";
        public static readonly string SPARK_IGNORE = "SparkIgnore";
        public static readonly string SPARK_PROPERTY = "SparkProperty";
        public static OnScreenSizeChanged onScreenSizeChanged;

        class SparkBehaviour : MonoBehaviour
        {
            void OnApplicationQuit()
            {
                m_Quiting = true;
            }

            void OnDestroy()
            {
                m_Destroyed = true;
            }
        }

        static GameObject m_SparkObject;
        static SparkBehaviour m_SparkBehaviour;

        /// <summary>
        /// SparkBehaviour callbacks set these flags; AddComponent and StartCoroutine check
        /// m_Quiting so nothing is attached to the global object during shutdown.
        /// </summary>
        static bool m_Quiting;
        static bool m_Destroyed;

        /// <summary>
        /// Runs before the first use of any SparkTools member, so the global object is created on
        /// demand; NotEditable blocks editing it in the Inspector.
        /// </summary>
        static SparkTools()
        {
            m_SparkObject = new GameObject("_Spark");
            m_SparkObject.hideFlags = HideFlags.NotEditable;
            m_SparkBehaviour = m_SparkObject.AddComponent<SparkBehaviour>();

            GameObject.DontDestroyOnLoad(m_SparkObject);
        }

        public static string version
        {
            get
            {
                return "2.1.0";
            }
        }

        /// <summary>
        /// 获取Spark资源存储目录
        /// </summary>
        public static string assetsPath
        {
            get
            {
                return System.IO.Path.Combine(Application.persistentDataPath, "SparkAssetsDownloaded");
            }
        }

        /// <summary>
        /// 断言
        /// </summary>
        public static void Assert(string text = "")
        {
            // Always throws, whatever the text.
            throw new Exception(text);
        }

        public static void Assert(bool value, string text = "")
        {
            if (!value)
                throw new Exception(text);
        }

        /// <summary>
        /// 显示或隐藏对象
        /// </summary>
        public static void SetActive(GameObject go, bool state)
        {
            go.SetActive(state);
        }

        /// <summary>
        /// 获取对象显示状态
        /// </summary>
        public static bool GetActive(GameObject go)
        {
            return go.activeInHierarchy;
        }

        /// <summary>
        /// 设置节点和子节点的层级
        /// </summary>
        public static void SetLayer(GameObject go, int layer)
        {
            go.layer = layer;

            // Recurses into every descendant, so the whole subtree ends up on the layer.
            foreach (var t in go.transform)
            {
                var child = (t as Transform).gameObject;
                SetLayer(child, layer);
            }
        }

        /// <summary>
        /// 判断一个节点是否是另一个节点的子节点
        /// </summary>
        /// <param name="parent">父节点</param>
        /// <param name="child">需要判断的节点</param>
        public static bool IsChild(Transform parent, Transform child)
        {
            if (parent == null || child == null)
            {
                return false;
            }

            // The walk starts at child itself, so IsChild(x, x) returns true.
            while (child != null)
            {
                if (child == parent)
                {
                    return true;
                }
                child = child.parent;
            }
            return false;
        }

        /// <summary>
        /// 添加一个子节点
        /// </summary>
        public static GameObject AddChild(GameObject parent)
        {
            var go = new GameObject();
            if (parent != null)
            {
                // Passing false keeps local values, so the new node sits at the parent's origin.
                go.transform.SetParent(parent.transform, false);
                go.layer = parent.layer;
            }
            return go;
        }

        /// <summary>
        /// 从预设创建一个子节点
        /// </summary>
        public static GameObject AddChild(GameObject parent, GameObject prefab)
        {
            // Only the instance root takes the parent's layer; descendants keep their prefab
            // layers unless SetLayer runs, as in LoadView.
            var go = GameObject.Instantiate(prefab) as GameObject;
            if (go != null && parent != null)
            {
                go.transform.SetParent(parent.transform, false);
                go.layer = parent.layer;
            }
            return go;
        }

        /// <summary>
        /// 添加一个带类型的组件
        /// </summary>
        public static T AddChild<T>(GameObject parent) where T : Component
        {
            var go = AddChild(parent);
            var name = typeof(T).ToString();
            // Strips the namespace, so "Spark.SparkView" gives "SparkView"; with no dot,
            // LastIndexOf returns -1 and Substring(0) keeps the whole name.
            go.name = name.Substring(name.LastIndexOf(".") + 1);
            return go.AddComponent<T>();
        }

        /// <summary>
        /// 删除节点的所有子节点
        /// </summary>
        public static void RemoveChildren(GameObject parent)
        {
            RemoveChildren(parent.transform);
        }

        /// <summary>
        /// 删除节点的所有子节点
        /// </summary>
        public static void RemoveChildren(Transform parent)
        {
            // GameObject.Destroy defers removal to the end of the frame, so childCount stays the
            // same during the loop and the children remain until then.
            for (var i = parent.childCount - 1; i >= 0; i--)
            {
                var go = parent.GetChild(i).gameObject;
                Destroy(go);
            }
        }

        /// <summary>
        /// 删除一个资源对象
        /// </summary>
        public static void Destroy(UnityEngine.Object obj)
        {
            GameObject.Destroy(obj);
        }

        /// <summary>
        /// 从子节点开始向上查找节点
        /// </summary>
        public static T FindInParents<T>(GameObject go) where T : Component
        {
            if (go == null)
            {
                return null;
            }
            return FindInParents<T>(go.transform);
        }

        /// <summary>
        /// 从子节点开始向上查找节点
        /// </summary>
        public static T FindInParents<T>(Transform t) where T : Component
        {
            if (t == null)
            {
                return null;
            }

            var c = default(T);
            // The node itself is checked before its ancestors, so the nearest match wins; null
            // comes back after passing the scene root.
            do
            {
                c = t.GetComponent<T>();
                if (c != null)
                {
                    break;
                }
                t = t.parent;
            } while (t != null);
            return c;
        }

        /// <summary>
        /// 根据路径查找子节点
        /// </summary>
        public static GameObject Find(GameObject parent, string path)
        {
            if (parent != null)
            {
                var tform = Find(parent.transform, path);
                if (tform != null)
                    return tform.gameObject;
            }
            return null;
        }

        /// <summary>
        /// 根据路径查找子节点
        /// </summary>
        public static Transform Find(Transform parent, string path)
        {
            // Empty segments from leading or doubled slashes are skipped, but a trailing slash
            // leaves an empty last segment, so "a/" returns null.
            var paths = path.Split('/');

            return Find(parent, paths, 0, paths.Length - 1);
        }

        /// <summary>
        /// A matching child advances to the next segment; a non-matching child is searched with the
        /// same segment. Each segment may therefore sit at any depth below the previous match. For
        /// "a/b", the first "a" found anywhere is tried, and if no "b" lies under it, the search
        /// goes on with later siblings.
        /// </summary>
        private static Transform Find(Transform parent, string[] names, int curIndex, int maxIndex)
        {
            var name = default(string);
            // Skips empty segments; if every remaining one is empty, name stays empty and the
            // method returns null.
            do
            {
                name = names[curIndex];
            } while (name == string.Empty && ++curIndex <= maxIndex);

            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            var t = default(Transform);
            var isLast = (curIndex == maxIndex);

            foreach (Transform p in parent)
            {
                if (p.name == name)
                {
                    if (isLast)
                    {
                        return p;
                    }
                    else
                    {
                        t = Find(p, names, curIndex + 1, maxIndex);
                    }
                }
                else
                {
                    t = Find(p, names, curIndex, maxIndex);
                }

                // Returns the first hit in child order; t is reassigned on every iteration, so a
                // failed branch leaves null.
                if (t != null)
                {
                    return t;
                }
            }

            return null;
        }

        /// <summary>
        /// 根据路径查找绑定的组件类型
        /// </summary>
        /// <param name="root">查找的GameObject的根节点</param>
        /// <param name="path">查找的路径</param>
        /// <param name="caches">查找路径缓存表，如果缓存表中存在该路径，则直接从缓存表获取节点</param>
        /// <param name="alias">别名索引表</param>
        public static T FindProperty<T>(Transform root, string path, Dictionary<string, Transform> caches, Dictionary<string, string> alias) where T : Component
        {
            return FindProperty(typeof(T), root, path, caches, alias) as T;
        }

        /// <summary>
        /// 根据路径查找绑定的组件类型
        /// </summary>
        /// <param name="t">组件类型</param>
        /// <param name="root">查找的GameObject的根节点</param>
        /// <param name="path">查找的路径</param>
        /// <param name="caches">查找路径缓存表，如果缓存表中存在该路径，则直接从缓存表获取节点</param>
        /// <param name="alias">别名索引表</param>
        public static Component FindProperty(Type t, Transform root, string path, Dictionary<string, Transform> caches, Dictionary<string, string> alias)
        {
            // caches must not be null, but alias may be. Keys chain the root's instance ID with
            // each segment and a slash: root 42 and "Panel/Button" give "42:Panel/" and then
            // "42:Panel/Button/", so one cache can serve several roots.
            var paths = path.Split('/');
            var index = 0;
            var maxIndex = paths.Length - 1;
            var key = "" + root.GetInstanceID() + ":";

            // Walks every cached segment, the last included, so a node already renamed by its
            // alias is taken from the cache instead of being searched by its old name.
            for (; index <= maxIndex; index++)
            {
                var curKey = key + paths[index] + "/";

                if (!caches.ContainsKey(curKey))
                {
                    break;
                }

                key = curKey;
                root = caches[curKey];
            }

            // Unlike Find, each remaining segment must name a direct child; the first unmatched
            // segment returns null, and the prefixes resolved before it stay cached.
            for (; index <= maxIndex; index++)
            {
                var node = paths[index];
                var got = false;
                foreach (Transform t2 in root)
                {
                    if (t2.name == node)
                    {
                        root = t2;
                        key = key + node + "/";
                        caches[key] = t2;

                        // Alias keys are segment names, not full paths, so every node reached
                        // through a given segment gets the same new name.
                        if (alias != null && alias.ContainsKey(node))
                        {
                            t2.gameObject.name = alias[node];
                        }

                        got = true;
                        break;
                    }
                }

                if (!got)
                {
                    return null;
                }
            }

            // GetComponent returns null when the final node has no component of type t.
            return root.GetComponent(t);
        }

        /// <summary>
        /// 加载视图
        /// </summary>
        /// <param name="go">视图根节点</param>
        /// <param name="prefab">视图预设</param>
        public static void LoadView(GameObject go, GameObject prefab)
        {
            // AddChild sets only the root's layer, so SetLayer fixes the whole instance when the
            // layers differ.
            var newGo = AddChild(go, prefab);
            if (newGo.layer != go.layer)
            {
                SetLayer(newGo, go.layer);
            }

            var parent = go.transform;
            var child = newGo.transform;
            var rTransform = child as RectTransform;
            // The prefab root must have a RectTransform; zero offsets make it fill its anchor
            // rectangle inside go before its children are moved.
            rTransform.offsetMin = rTransform.offsetMax = Vector2.zero;

            // Index 0 is always taken because SetParent removes that child from the list; true
            // keeps world positions, so the layout from the zeroed rect carries over to go.
            while (child.childCount > 0)
            {
                child.GetChild(0).SetParent(parent, true);
            }

            // go takes the instance's name, which Unity sets to the prefab name plus "(Clone)".
            go.name = newGo.name;

            // The empty instance is destroyed at the end of the frame.
            GameObject.Destroy(newGo);
        }

        #region Unimportant

        public static T AddComponent<T>() where T : Component
        {
            return AddComponent(typeof(T)) as T;
        }

        public static Component AddComponent(Type type)
        {
            // Components go on the shared hidden object and persist across scenes; the method
            // returns null once quitting starts or if the object is gone.
            if (m_SparkObject != null && !m_Quiting)
                return m_SparkObject.AddComponent(type);
            return null;
        }

        /// <summary>
        /// 删除全局组件
        /// </summary>
        public static void RemoveComponent<T>() where T : Component
        {
            RemoveComponent(typeof(T), m_SparkObject);
        }

        public static void RemoveComponent(Type type)
        {
            RemoveComponent(type, m_SparkObject);
        }

        /// <summary>
        /// 删除挂载组件
        /// </summary>
        public static void RemoveComponent<T>(GameObject go) where T : Component
        {
            RemoveComponent(typeof(T), go);
        }

        public static void RemoveComponent(Type type, GameObject go)
        {
            if (go != null)
            {
                var list = go.GetComponents(type);

                // Every component of the type is destroyed, last to first, each removal deferred
                // to the end of the frame.
                for (int i = list.Length - 1; i >= 0; i--)
                {
                    Destroy(list[i]);
                }
            }
        }

        public static Coroutine StartCoroutine(IEnumerator routine)
        {
            // Coroutines run on the hidden behaviour, so they outlive scene changes; none start
            // once quitting begins.
            if (m_SparkBehaviour != null && !m_Quiting)
                return m_SparkBehaviour.StartCoroutine(routine);
            return null;
        }

        public static void StopCoroutine(IEnumerator routine)
        {
            // Stopping, unlike starting, is still allowed after quitting begins.
            if (m_SparkBehaviour != null)
                m_SparkBehaviour.StopCoroutine(routine);
        }

        #endregion
    }
}
