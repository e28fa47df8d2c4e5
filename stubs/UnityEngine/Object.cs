// Stand-in for the game engine (not the engine): objects, components, the scene's game objects and
// their transforms, with the engine's Awake/OnDestroy calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_bDestroyed;

        public virtual string name { get; set; }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.m_bDestroyed;
        }

        /// <summary>
        /// A destroyed object tests false and equal to null, as in the engine.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object o)
        {
            return o is Object && this == (Object)o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object o)
        {
            // Destruction is immediate here, so the object tests as null on the very next line;
            // Unity defers Destroy until after the current frame's updates.
            DestroyImmediate(o);
        }

        public static void DestroyImmediate(Object o)
        {
            if (IsNull(o))
                return;
            if (o is GameObject)
                ((GameObject)o).DestroyTree();
            else if (o is Component)
                ((Component)o).gameObject.RemoveComponent((Component)o);
            o.m_bDestroyed = true;
        }

        /// <summary>
        /// A deep copy of a game object with its children and components, placed in the scene.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            // Only game objects can be copied here, and any other Object throws
            // InvalidCastException; Unity's Instantiate also accepts a component and copies its
            // game object.
            GameObject go = ((GameObject)original).CloneTree(null);
            go.name = original.name + "(Clone)";
            return go;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public Camera camera { get { return GetComponent<Camera>(); } }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            return gameObject.GetComponentInChildren<T>();
        }

        internal virtual Component CloneFor(GameObject go)
        {
            // MemberwiseClone shares every reference field with the original; Unity's Instantiate
            // repoints references to objects inside the copied hierarchy at their copies.
            Component c = (Component)MemberwiseClone();
            c.gameObject = go;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_bStarted;

        /// <summary>
        /// Calls the engine message (Awake, Start, Update...) declared by the script, public or not.
        /// </summary>
        internal void Call(string strMethod)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(strMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_listScene = new List<GameObject>();

        private readonly List<Component> m_listComp = new List<Component>();
        private readonly bool m_bInScene;

        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name) : this(name, true)
        {
        }

        /// <summary>
        /// An object outside the scene is an asset, such as a loaded prefab.
        /// </summary>
        internal GameObject(string name, bool bInScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            m_listComp.Add(transform);
            m_bInScene = bInScene;
            if (bInScene)
                s_listScene.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            return Add((Component)Activator.CreateInstance(type));
        }

        private Component Add(Component c)
        {
            c.gameObject = this;
            m_listComp.Add(c);
            // Awake runs as soon as the component is added, even on an inactive object, and
            // OnEnable is never called; Unity waits for the object to be active before calling
            // Awake.
            if (m_bInScene && c is MonoBehaviour)
                ((MonoBehaviour)c).Call("Awake");
            return c;
        }

        internal void RemoveComponent(Component c)
        {
            m_listComp.Remove(c);
            if (c is MonoBehaviour)
                ((MonoBehaviour)c).Call("OnDestroy");
        }

        internal Component[] Components
        {
            get { return m_listComp.ToArray(); }
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in m_listComp)
            {
                if (c is T)
                    return c as T;
            }
            return null;
        }

        public T GetComponentInChildren<T>() where T : class
        {
            // Inactive children are searched too; Unity's default GetComponentInChildren only
            // returns components on active game objects.
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.childCount; i++)
                found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
            return found;
        }

        /// <summary>
        /// An active scene object by name, or by a path "Parent/Child" below an object of the first name.
        /// </summary>
        public static GameObject Find(string name)
        {
            string[] aryName = name.Split('/');
            foreach (GameObject go in s_listScene)
            {
                if (go.name != aryName[0] || !go.activeInHierarchy)
                    continue;
                Transform t = go.transform;
                for (int i = 1; i < aryName.Length && t != null; i++)
                    t = t.FindChild(aryName[i]);
                if (t != null && t.gameObject.activeInHierarchy)
                    return t.gameObject;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            return s_listScene.Find(go => go.tag == tag && go.activeInHierarchy);
        }

        internal GameObject CloneTree(Transform parent)
        {
            GameObject go = new GameObject(name, true) { tag = tag, layer = layer, activeSelf = activeSelf };
            go.transform.SetParent(parent);
            go.transform.localPosition = transform.localPosition;
            go.transform.localRotation = transform.localRotation;
            go.transform.localScale = transform.localScale;
            for (int i = 0; i < transform.childCount; i++)
                transform.GetChild(i).gameObject.CloneTree(go.transform);
            foreach (Component c in m_listComp)
            {
                if (c != transform)
                    go.Add(c.CloneFor(go));
            }
            return go;
        }

        internal void DestroyTree()
        {
            while (transform.childCount > 0)
                DestroyImmediate(transform.GetChild(0).gameObject);
            // Only MonoBehaviours are marked destroyed, so the transform and any other component
            // of a destroyed object still test non-null; in Unity all of them become null.
            foreach (Component c in Components)
            {
                if (c is MonoBehaviour)
                    DestroyImmediate(c);
            }
            transform.SetParent(null);
            s_listScene.Remove(this);
        }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform m_parent;
        private readonly List<Transform> m_listChild = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value); }
        }

        public int childCount { get { return m_listChild.Count; } }

        private Vector3 lossyScale
        {
            get { return m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.position + m_parent.rotation * Vector3.Scale(m_parent.lossyScale, localPosition); }
            set
            {
                if (m_parent == null)
                {
                    localPosition = value;
                    return;
                }
                Vector3 v = Quaternion.Inverse(m_parent.rotation) * (value - m_parent.position);
                Vector3 s = m_parent.lossyScale;
                localPosition = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
            set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        /// <summary>
        /// Keeps the world position and rotation, as the engine does by default.
        /// </summary>
        public void SetParent(Transform p)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            if (m_parent != null)
                m_parent.m_listChild.Remove(this);
            m_parent = p;
            if (p != null)
                p.m_listChild.Add(this);
            // Only position and rotation are put back; Unity also changes localScale so that the
            // world scale is kept.
            position = pos;
            rotation = rot;
        }

        public Transform GetChild(int index)
        {
            return m_listChild[index];
        }

        internal Transform FindChild(string strName)
        {
            return m_listChild.Find(t => t.name == strName);
        }

        public IEnumerator GetEnumerator()
        {
            return m_listChild.ToArray().GetEnumerator();
        }
    }
}
