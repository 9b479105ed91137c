// Stand-in for Unity's object model (UnityEngine.Object, Component, Behaviour, MonoBehaviour,
// GameObject, Transform, RectTransform): a tree of named objects with components. Scenes and
// prefabs are not here, so what the code looks up and a scene would have held is made blank.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objName = "";

        public virtual string name
        {
            get { return this is Component c && c.gameObject != null ? c.gameObject.name : objName; }
            set { if (this is Component c && c.gameObject != null) c.gameObject.name = value; else objName = value; }
        }

        public static void Destroy(Object obj)
        {
            // Destroying any component takes its whole object here; Unity's Destroy on a component
            // removes only that component.
            if (obj is GameObject go) Engine.destroyQueue.Add(go);
            else if (obj is Component c && c.gameObject != null) Engine.destroyQueue.Add(c.gameObject);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Rotation is ignored here, unlike Unity.
            return GameObject.Clone((GameObject)original, position);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject != null ? gameObject.transform : null; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public object StartCoroutine(IEnumerator routine)
        {
            Engine.coroutines.Add(new Engine.Coroutine(this, routine));
            Engine.StepCoroutine(Engine.coroutines[Engine.coroutines.Count - 1]);
            return null;
        }

        public object StartCoroutine(string methodName)
        {
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return StartCoroutine((IEnumerator)m.Invoke(this, null));
        }
    }

    public class GameObject : Object
    {
        static readonly Dictionary<string, List<GameObject>> byName = new Dictionary<string, List<GameObject>>();
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true;
        internal bool isPrefab;
        string goName;

        public GameObject(string name, bool prefab = false)
        {
            isPrefab = prefab;
            var t = new RectTransform();
            t.gameObject = this;
            transform = t;
            components.Add(t);
            this.name = name;
            if (!prefab) roots.Add(this);
        }

        public Transform transform { get; }

        public override string name
        {
            get { return goName; }
            set
            {
                if (goName != null && byName.TryGetValue(goName, out var old)) old.Remove(this);
                goName = value ?? "";
                if (isPrefab) return;
                if (!byName.TryGetValue(goName, out var list)) byName[goName] = list = new List<GameObject>();
                list.Add(this);
            }
        }

        /// <summary>Active here and in every parent, as Unity's activeInHierarchy.</summary>
        internal bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T found) return found;
            // A missing component is made and added here, where Unity's GetComponent returns null.
            var added = (Component)Activator.CreateInstance(typeof(T), true);
            AddComponent(added);
            return (T)(object)added;
        }

        /// <summary>What the scene or prefab carries: the host puts scripts on objects with this.</summary>
        internal Component AddComponent(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            var parts = name.Trim('/').Split('/');
            for (int n = parts.Length; n > 0; n--)
            {
                var found = FindPath(parts, n);
                if (found == null) continue;
                for (int i = n; i < parts.Length; i++) found = found.transform.FindChild(parts[i]).gameObject;
                return found;
            }
            // Nothing found makes a blank object here, where Unity's Find returns null; FindPath
            // also returns inactive objects, which Unity's Find skips.
            var go = new GameObject(parts[0]);
            for (int i = 1; i < parts.Length; i++) go = go.transform.FindChild(parts[i]).gameObject;
            return go;
        }

        /// <summary>An existing object whose path ends with the first n parts; active ones first.</summary>
        internal static GameObject FindPath(string[] parts, int n)
        {
            if (!byName.TryGetValue(parts[n - 1], out var list)) return null;
            GameObject inactive = null;
            foreach (var go in list)
            {
                if (go.destroyed) continue;
                var t = go.transform;
                bool match = true;
                for (int i = n - 2; i >= 0 && match; i--)
                {
                    t = t.parent;
                    match = t != null && t.gameObject.name == parts[i];
                }
                if (!match) continue;
                if (go.activeInHierarchy) return go;
                if (inactive == null) inactive = go;
            }
            return inactive;
        }

        internal static GameObject Clone(GameObject original, Vector3 position)
        {
            var copy = CloneTree(original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            return copy;
        }

        static GameObject CloneTree(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name);
            copy.activeSelf = original.activeSelf;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            if (parent != null) copy.transform.SetParent(parent);
            var clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (var c in original.components)
            {
                if (c is Transform) continue;
                var cc = (Component)clone.Invoke(c, null);
                if (cc is MonoBehaviour mb) mb.started = false;
                copy.AddComponent(cc);
            }
            foreach (var child in original.transform.children.ToArray()) CloneTree(child.gameObject, copy.transform);
            return copy;
        }

        internal void DestroyNow()
        {
            if (destroyed) return;
            destroyed = true;
            foreach (var c in components) c.destroyed = true;
            foreach (var child in transform.children.ToArray()) child.gameObject.DestroyNow();
            if (transform.parent != null) transform.parent.children.Remove(transform);
            roots.Remove(this);
            if (byName.TryGetValue(name, out var list)) list.Remove(this);
        }

        /// <summary>Every object of the scene, parents before children.</summary>
        internal static IEnumerable<GameObject> All()
        {
            foreach (var r in roots.ToArray())
                foreach (var go in r.Descendants()) yield return go;
        }

        IEnumerable<GameObject> Descendants()
        {
            yield return this;
            foreach (var c in transform.children.ToArray())
                foreach (var go in c.gameObject.Descendants()) yield return go;
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentT;
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform parent { get { return parentT; } }

        public Vector3 position
        {
            // Parent rotation and scale are left out here; Unity applies both.
            get { return parentT == null ? localPosition : Add(parentT.position, localPosition, 1); }
            set { localPosition = parentT == null ? value : Add(value, parentT.position, -1); }
        }

        static Vector3 Add(Vector3 a, Vector3 b, int sign) { return new Vector3(a.x + sign * b.x, a.y + sign * b.y, a.z + sign * b.z); }

        public void SetParent(Transform p)
        {
            var world = position;
            if (parentT != null) parentT.children.Remove(this);
            else GameObject.roots.Remove(gameObject);
            parentT = p;
            if (p != null) p.children.Add(this);
            else if (!gameObject.isPrefab) GameObject.roots.Add(gameObject);
            position = world;
        }

        /// <summary>The child at the path, or a blank one made there (the scene would have held it).</summary>
        public Transform FindChild(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
            {
                Transform next = null;
                foreach (var c in t.children) if (c.gameObject.name == part && !c.destroyed) { next = c; break; }
                if (next == null)
                {
                    // A missing child is made here, where Unity returns null.
                    var go = new GameObject(part, t.gameObject.isPrefab);
                    go.transform.SetParent(t);
                    next = go.transform;
                }
                t = next;
            }
            return t;
        }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            // The same as localPosition here; in Unity it is measured from the anchors.
            get { return localPosition; }
            set { localPosition = value; }
        }

        public Vector2 sizeDelta { get; set; }
    }
}
