// Stand-in for Unity's object model (UnityEngine): not part of the game. It holds only what the
// game, the asset pack's scripts and the Player call, and does that work for real.
// Positions ignore the parents' rotation and scale.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal bool pendingDestroy;
        private string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        // A destroyed object equals null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !(o is null) && !o.destroyed;
        }

        public override bool Equals(object o)
        {
            return o is Object u ? this == u : o == null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        internal Object ShallowCopy()
        {
            return (Object)MemberwiseClone();
        }

        /// <summary>The object goes at the end of the frame.</summary>
        public static void Destroy(Object o)
        {
            if (o is null || o.destroyed || o.pendingDestroy)
            {
                return;
            }
            o.pendingDestroy = true;
            PlayerLoop.destroyQueue.Add(o);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Instantiate(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            // Only a GameObject can be copied here: a component passed as the original leaves
            // source null, so CloneTree throws, whereas Unity copies that component's whole object
            // and returns the copied component.
            GameObject source = original as GameObject;
            GameObject.cloning = true;
            GameObject clone;
            try
            {
                clone = source.CloneTree(parent);
            }
            finally
            {
                GameObject.cloning = false;
            }
            clone.name = source.name + "(Clone)";
            clone.Activate();
            return clone as T;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject clone = Instantiate(original, null) as GameObject;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone as T;
        }
    }

    public class GameObject : Object
    {
        /// <summary>Every scene object in creation order; prefabs loaded from Resources are not in it.</summary>
        internal static List<GameObject> sceneObjects = new List<GameObject>();
        /// <summary>Set while Resources builds a prefab, whose objects are assets.</summary>
        internal static bool buildingAsset;
        /// <summary>Set while Instantiate copies a tree, which wakes only once it is whole.</summary>
        internal static bool cloning;

        internal List<Component> components = new List<Component>();
        internal bool isAsset;
        private bool active = true;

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
            get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            isAsset = buildingAsset;
            if (!isAsset)
            {
                sceneObjects.Add(this);
            }
        }

        /// <summary>
        /// Activation here only runs Awake on scripts that have not yet woken; unlike Unity, no
        /// OnEnable runs when an object turns on and no OnDisable runs when it turns off.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            active = value;
            Activate();
        }

        /// <summary>Wakes what has just become active in the hierarchy.</summary>
        internal void Activate()
        {
            if (isAsset || cloning || !activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components.ToArray())
            {
                c.OnBecameActive();
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Activate();
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform))
            {
                return MakeRectTransform();
            }
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is UI.Graphic)
            {
                MakeRectTransform();
            }
            if (!isAsset && activeInHierarchy)
            {
                c.OnBecameActive();
            }
            return c;
        }

        /// <summary>As in Unity, a UI object's transform is a RectTransform.</summary>
        private RectTransform MakeRectTransform()
        {
            Transform old = transform;
            if (old is RectTransform rt)
            {
                return rt;
            }
            rt = new RectTransform { gameObject = this };
            rt.localPosition = old.localPosition;
            rt.localRotation = old.localRotation;
            rt.localScale = old.localScale;
            rt.children = old.children;
            foreach (Transform child in rt.children)
            {
                child.parentTransform = rt;
            }
            rt.parentTransform = old.parentTransform;
            if (old.parentTransform != null)
            {
                List<Transform> siblings = old.parentTransform.children;
                siblings[siblings.IndexOf(old)] = rt;
            }
            components[0] = rt;
            return rt;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t && !c.destroyed)
                {
                    return t;
                }
            }
            return default;
        }

        /// <summary>
        /// Unlike Unity, whose parameterless overload skips inactive objects, this collects
        /// components from inactive children too, and from this object when it is inactive.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> result = new List<T>();
            CollectInChildren(result);
            return result.ToArray();
        }

        private void CollectInChildren<T>(List<T> result)
        {
            foreach (Component c in components)
            {
                if (c is T t && !c.destroyed)
                {
                    result.Add(t);
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.CollectInChildren(result);
            }
        }

        /// <summary>Finds an active scene object by name, or by a path from a root.</summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.Split('/');
            foreach (GameObject go in sceneObjects)
            {
                if (go.transform.parent is null && go.name == parts[0] && go.activeInHierarchy)
                {
                    Transform t = parts.Length == 1 ? go.transform : go.transform.Find(string.Join("/", parts.Skip(1)));
                    if (t != null && t.gameObject.activeInHierarchy)
                    {
                        return t.gameObject;
                    }
                }
            }
            if (parts.Length == 1)
            {
                return sceneObjects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
            }
            return null;
        }

        /// <summary>Calls the method of that name on every script of this object.</summary>
        public void SendMessage(string methodName)
        {
            // Unity logs an error when no script has the method and sends nothing to inactive
            // objects; here a missing method is silently passed over and the object's active state
            // is not checked.
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    mb.CallByName(methodName);
                }
            }
        }

        /// <summary>A deep copy of this object, its children and their components.</summary>
        internal GameObject CloneTree(Transform parent)
        {
            GameObject clone = new GameObject(name);
            clone.active = active;
            clone.components.Clear();
            foreach (Component c in components)
            {
                if (c.destroyed)
                {
                    continue;
                }
                Component copy = (Component)c.ShallowCopy();
                copy.gameObject = clone;
                copy.pendingDestroy = false;
                copy.ResetCopy();
                clone.components.Add(copy);
            }
            Transform t = clone.transform;
            t.parentTransform = null;
            t.children = new List<Transform>();
            if (parent != null)
            {
                t.SetParent(parent, false);
            }
            foreach (Transform child in transform.children)
            {
                if (!child.gameObject.destroyed)
                {
                    child.gameObject.CloneTree(t);
                }
            }
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }

        /// <summary>Runs when the object becomes active in the hierarchy (or the component is added to one).</summary>
        internal virtual void OnBecameActive()
        {
        }

        /// <summary>Moves a particle system or a body on by one frame, while its object is active.</summary>
        internal virtual void Step(float dt)
        {
        }

        /// <summary>Clears the state of the engine in a fresh copy made by Instantiate.</summary>
        internal virtual void ResetCopy()
        {
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here, so setting it calls no OnEnable or OnDisable, as Unity's enabled
        /// property does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        internal override void OnBecameActive()
        {
            if (!awoken)
            {
                awoken = true;
                PlayerLoop.behaviours.Add(this);
                CallByName("Awake");
            }
        }

        internal override void ResetCopy()
        {
            awoken = false;
            started = false;
        }

        internal void CallByName(string methodName)
        {
            for (Type t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    try
                    {
                        m.Invoke(this, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        // As Unity, an exception thrown by a script is logged and the frame goes on.
                        Debug.LogException(e.InnerException);
                    }
                    return;
                }
            }
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public enum Space
    {
        World,
        Self
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Vector3 position
        {
            get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
        }

        public Quaternion rotation
        {
            get { return parentTransform is null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public void SetAsLastSibling()
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
                parentTransform.children.Add(this);
            }
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
            }
            gameObject.Activate();
        }

        /// <summary>Finds a descendant by a path of child names such as "list/start".</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current.children.FirstOrDefault(c => c.gameObject.name == part && !c.gameObject.destroyed);
                if (current is null)
                {
                    return null;
                }
            }
            return current;
        }

        public void Rotate(Vector3 eulers)
        {
            Rotate(eulers, Space.Self);
        }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self)
            {
                localRotation = localRotation * q;
            }
            else
            {
                rotation = q * rotation;
            }
        }

        public void LookAt(Vector3 worldPosition)
        {
            rotation = Quaternion.LookRotation(worldPosition - position);
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>Width and height; the pivot is the centre.</summary>
        public Vector2 sizeDelta;

        public Vector2 anchoredPosition
        {
            // Here this is simply localPosition's x and y, so it ignores anchors; Unity measures
            // it from the anchor reference point, which gives the same value only when that point
            // lies at the parent's pivot.
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Rect rect
        {
            get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); }
        }
    }
}
