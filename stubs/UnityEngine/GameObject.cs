// Stand-in for the Unity engine: GameObject, its components, activation, lookup by name, copies and
// SendMessage. Not Unity's code; written from the game's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// An object of the scene: a name, an active flag, a Transform and the components added to it.
    /// </summary>
    public sealed class GameObject : Object
    {
        /// <summary>Every GameObject that is not destroyed, in creation order.</summary>
        internal static readonly List<GameObject> live = new List<GameObject>();

        private readonly List<Component> components = new List<Component>();
        private bool active = true;
        internal bool keepOnLoad;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            var t = new Transform();
            t.gameObject = this;
            components.Add(t);
            live.Add(this);
            foreach (var type in types)
            {
                AddComponent(type);
            }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get
            {
                var parent = transform.parent;
                return active && !destroyed && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        internal IEnumerable<Component> Components
        {
            get { return components.ToArray(); }
        }

        /// <summary>
        /// Turns the object on or off; the behaviours of the part of the tree that changes state get
        /// Awake/OnEnable or OnDisable, and their coroutines stop when it goes off.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            bool before = activeInHierarchy;
            active = value;
            bool after = activeInHierarchy;
            if (before == after)
            {
                return;
            }
            if (after)
            {
                Awaken();
            }
            else
            {
                foreach (var b in Behaviours(this))
                {
                    b.Deactivate();
                }
            }
        }

        /// <summary>Wakes the active behaviours of this tree: Awake once, then OnEnable.</summary>
        internal void Awaken()
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (var b in Behaviours(this))
            {
                b.Activate();
            }
        }

        /// <summary>The behaviours of the active part of a tree.</summary>
        private static IEnumerable<MonoBehaviour> Behaviours(GameObject root)
        {
            var list = new List<MonoBehaviour>();
            Collect(root, list);
            return list;
        }

        private static void Collect(GameObject go, List<MonoBehaviour> list)
        {
            if (!go.active)
            {
                return;
            }
            list.AddRange(go.components.OfType<MonoBehaviour>());
            foreach (var child in go.transform.children.ToArray())
            {
                Collect(child.gameObject, list);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var c = AttachComponent(type);
            if (activeInHierarchy && c is MonoBehaviour)
            {
                ((MonoBehaviour)c).Activate();
            }
            return c;
        }

        /// <summary>Creates the component without waking it.</summary>
        internal Component AttachComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        internal void RemoveComponent(Component c)
        {
            var b = c as MonoBehaviour;
            if (b != null)
            {
                b.Deactivate();
                b.Message("OnDestroy");
            }
            c.destroyed = true;
            components.Remove(c);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c));
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>Searches this object, then its children depth first.</summary>
        public T GetComponentInChildren<T>()
        {
            // Through the default of GetComponentsInChildren, this also returns components of
            // inactive objects. Unity's parameterless GetComponentInChildren skips inactive ones.
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        /// <summary>
        /// includeInactive defaults to true here, while Unity's default is false, so a call with no
        /// argument here also returns components under inactive objects.
        /// </summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = true)
        {
            var list = new List<T>();
            CollectComponents(this, includeInactive, list);
            return list.ToArray();
        }

        private static void CollectComponents<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return;
            }
            list.AddRange(go.components.OfType<T>());
            foreach (var child in go.transform.children.ToArray())
            {
                CollectComponents(child.gameObject, includeInactive, list);
            }
        }

        /// <summary>
        /// Finds an active object by name, or by a path of names separated by '/' ending in it.
        /// </summary>
        public static GameObject Find(string name)
        {
            var parts = name.Trim('/').Split('/');
            foreach (var go in live.ToArray())
            {
                if (!go.activeInHierarchy || go.name != parts[parts.Length - 1])
                {
                    continue;
                }
                var t = go.transform;
                bool match = true;
                for (int i = parts.Length - 2; i >= 0 && match; i--)
                {
                    t = t.parent;
                    match = t != null && t.name == parts[i];
                }
                if (match)
                {
                    return go;
                }
            }
            return null;
        }

        /// <summary>
        /// Calls the method of that name, whatever its access, on every behaviour of this object, as
        /// Unity's SendMessage does; a message nobody receives is logged as an error.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            // Nothing here checks whether this object is active, so an inactive object still gets
            // the message, whereas Unity sends no messages to inactive objects.
            foreach (var b in components.OfType<MonoBehaviour>().ToArray())
            {
                for (var type = b.GetType(); type != null && !received; type = type.BaseType)
                {
                    var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                    if (method == null)
                    {
                        continue;
                    }
                    var result = method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { value });
                    if (result is IEnumerator)
                    {
                        b.StartCoroutine((IEnumerator)result);
                    }
                    received = true;
                }
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        /// <summary>Destroys the tree: OnDisable and OnDestroy for each behaviour.</summary>
        internal void DestroyTree()
        {
            foreach (var child in transform.children.ToArray())
            {
                child.gameObject.DestroyTree();
            }
            foreach (var c in components.ToArray())
            {
                var b = c as MonoBehaviour;
                if (b != null)
                {
                    b.Deactivate();
                    b.Message("OnDestroy");
                }
                c.destroyed = true;
            }
            transform.SetParent(null);
            destroyed = true;
            live.Remove(this);
        }

        /// <summary>
        /// Copies the tree without waking it; references inside the tree point to the copies.
        /// </summary>
        internal GameObject CopyTree(Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            var copy = CopyNode(parent, map);
            foreach (var c in map.Values.OfType<Component>())
            {
                for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        f.SetValue(c, Remap(f.GetValue(c), map));
                    }
                }
            }
            return copy;
        }

        private GameObject CopyNode(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name);
            copy.active = active;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.SetParent(parent);
            map[this] = copy;
            map[transform] = copy.transform;
            foreach (var c in components.Skip(1))
            {
                var cc = c.CopyFor(copy);
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (var child in transform.children.ToArray())
            {
                child.gameObject.CopyNode(copy.transform, map);
            }
            return copy;
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            var obj = value as Object;
            if ((object)obj != null)
            {
                Object mapped;
                return map.TryGetValue(obj, out mapped) ? mapped : value;
            }
            var array = value as Array;
            if (array != null)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                }
                return copy;
            }
            var list = value as IList;
            if (list != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list)
                {
                    copy.Add(Remap(item, map));
                }
                return copy;
            }
            return value;
        }
    }

    internal static class ComponentCopy
    {
        /// <summary>A copy of the component's fields, attached to another object, not yet woken.</summary>
        internal static Component CopyFor(this Component c, GameObject owner)
        {
            // MemberwiseClone copies every field, private unserialized ones included, and the copy
            // shares instances of other nested classes with the original. Unity's Instantiate
            // copies only serialized fields and gives the clone its own copies of serializable
            // nested classes.
            var copy = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
            copy.gameObject = owner;
            var b = copy as MonoBehaviour;
            if (b != null)
            {
                b.ResetState();
            }
            return copy;
        }
    }
}
