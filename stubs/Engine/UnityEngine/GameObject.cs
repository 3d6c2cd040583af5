// Stand-in for UnityEngine.GameObject: a node of the running scene (or of a loaded prefab asset)
// holding a Transform and its components. Activation calls Awake/OnEnable/OnDisable as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> ComponentList = new List<Component>();
        internal readonly bool isAsset;
        bool activeSelfFlag = true;
        int layerValue;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, EngineHost.BuildingAsset) { }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components) AddComponent(t);
        }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            AddComponentInternal(typeof(Transform));
            if (!asset) EngineHost.AddRoot(this);
        }

        public Transform transform { get { return (Transform)ComponentList[0]; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get { return layerValue; } set { layerValue = value; } }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return activeSelfFlag; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || isAsset || !activeSelfFlag) return false;
                Transform p = transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (destroyed || activeSelfFlag == value) return;
            bool before = activeInHierarchy;
            activeSelfFlag = value;
            EngineHost.ActivationChanged(this, before);
        }

        internal void SetActiveQuiet(bool value) { activeSelfFlag = value; }

        public Camera camera { get { return GetComponent<Camera>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(string className)
        {
            Type t = EngineHost.FindType(className);
            if (t == null) { Debug.LogError("AddComponent: no type named " + className); return null; }
            return AddComponent(t);
        }

        public Component AddComponent(Type type)
        {
            Component c = AddComponentInternal(type);
            EngineHost.ComponentAdded(c);
            return c;
        }

        internal Component AddComponentInternal(Type type)
        {
            Component c = EngineHost.CreateComponent(type, this);
            ComponentList.Add(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in ComponentList)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public Component GetComponent(string type)
        {
            return ComponentList.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);
        }

        public Component[] GetComponents(Type type)
        {
            return ComponentList.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();
        }

        public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }

        public T GetComponentInChildren<T>() { return transform.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return transform.GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return transform.GetComponentsInChildren<T>(includeInactive); }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            // Unlike Unity, which stops sending to receivers on an inactive object, this stub
            // calls the method on every live MonoBehaviour here whether or not the object is
            // active.
            foreach (Component c in ComponentList.ToArray())
                if (c is MonoBehaviour mb && !c.destroyed)
                    received |= Messages.Call(mb, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }

        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            // Every level is sent with DontRequireReceiver, so the options argument never takes
            // effect and this stub logs no error when nothing in the hierarchy receives the
            // message, unlike Unity, which reports a missing receiver under RequireReceiver.
            SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
            foreach (Transform child in transform.Children.ToArray())
                if (child.gameObject.activeInHierarchy) child.gameObject.BroadcastMessage(methodName, value, options);
        }

        /// <summary>Finds an active object by name, or by path ("UI Root/UICamera/Anchor") from a root.</summary>
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject root in EngineHost.Roots())
                {
                    if (root.name != first || !root.activeInHierarchy) continue;
                    if (slash < 0) return root;
                    Transform t = root.transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in EngineHost.AllSceneObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        internal override void OnDestroyObject() { EngineHost.DestroyGameObject(this); }
    }
}
