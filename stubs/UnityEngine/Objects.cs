// Stand-in for the Unity engine's scene objects: game objects, components, the transform hierarchy
// and Instantiate's deep copy. Headless; only what the game's scripts call, plus what the loop in
// EngineLoop.cs needs. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        /// <summary>
        /// A component has the name of its game object.
        /// </summary>
        public string name
        {
            get { return this is Component ? ((Component)this).gameObject.objectName : objectName; }
            // Setting name on a component stores a value that the getter never reads, so the
            // component keeps its game object's name; in Unity, the setter renames the game
            // object.
            set { objectName = value; }
        }

        /// <summary>
        /// Copies the object with its children and components. Fields that point inside the copied
        /// tree point at the copies; all others keep their value.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject src = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(src, null, map);
            foreach (var pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
            EngineLoop.OnActivated(copy);
            return original is GameObject ? (T)(Object)copy : (T)map[original];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            // Every copy, the root included, keeps its source's name, while Unity adds (Clone) to
            // the root's name.
            var go = new GameObject(src.name);
            go.activeSelf = src.activeSelf;
            map[src] = go;
            go.transform.SetParent(parent);
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localEulerAngles = src.transform.localEulerAngles;
            go.transform.localScale = src.transform.localScale;
            map[src.transform] = go.transform;
            foreach (Component c in src.components.Skip(1))
            {
                map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType()));
            }
            foreach (Transform child in src.transform.children.ToArray())
            {
                CopyTree(child.gameObject, go.transform, map);
            }
            return go;
        }

        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            // Every instance field is copied, private and unserialized ones included, and lists
            // and other reference values are shared with the original; Unity copies only
            // serialized fields, gives the copy its own lists and remaps references inside them.
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public
                    | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if (o != null && map.ContainsKey(o))
            {
                return map[o];
            }
            Object[] array = value as Object[];
            if (array != null)
            {
                var copy = (Object[])array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy[i] = (Object)Remap(copy[i], map);
                }
                return copy;
            }
            return value;
        }

        /// <summary>
        /// The components of type T on objects active in the hierarchy.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return EngineLoop.objects.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<T>()).ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; internal set; }
        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = (Transform)Attach(new Transform());
            EngineLoop.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy)
            {
                EngineLoop.OnActivated(this);
            }
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour)
            {
                EngineLoop.behaviours.Add((MonoBehaviour)c);
            }
            return c;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = (T)Attach(new T());
            EngineLoop.OnActivated(this);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// An active object with that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            return EngineLoop.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken;
        internal bool started;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        /// <summary>
        /// Kept as set, so negative angles stay negative; Unity stores a rotation and reads these
        /// angles back between 0 and 360.
        /// </summary>
        public Vector3 localEulerAngles;
        public Vector3 localScale = Vector3.one;

        /// <summary>
        /// Keeps the local position, rotation and scale.
        /// </summary>
        public void SetParent(Transform p)
        {
            // Unity's one-argument SetParent keeps the world position instead, changing the local
            // values.
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            parent = p;
            if (p != null)
            {
                p.children.Add(this);
            }
        }

        Vector3 ToParent(Vector3 p)
        {
            return Quaternion.Euler(localEulerAngles) * new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z)
                + localPosition;
        }

        Vector3 FromParent(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(Quaternion.Euler(localEulerAngles)) * (p - localPosition);
            return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
        }

        Vector3 ToWorld(Vector3 p)
        {
            return parent == null ? p : parent.ToWorld(parent.ToParent(p));
        }

        Vector3 FromWorld(Vector3 p)
        {
            return parent == null ? p : parent.FromParent(parent.FromWorld(p));
        }

        public Vector3 position
        {
            get { return ToWorld(localPosition); }
            set { localPosition = FromWorld(value); }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }
}
