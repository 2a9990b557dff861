// Stand-in for the Unity engine: objects, components and the transform, only as far as the game's
// scripts use them. Every object is a UI object, so its transform is a RectTransform.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Clones the object and its components (not its children) as a new root object at position.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                copy.Attach(component.Clone());
            }
            return copy;
        }

        /// <summary>
        /// Takes a game object and its scripts out of the scene.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            Engine.objects.Remove(obj);
            Engine.behaviours.RemoveAll(b => b.gameObject == obj);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Attach(new RectTransform());
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                behaviour.started = false;
                Engine.behaviours.Add(behaviour);
            }
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// Looks on this object first, then on its children, depth first.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (GameObject child in Engine.objects.Where(o => o.transform.parent == transform))
            {
                if (found != null)
                {
                    return found;
                }
                found = child.GetComponentInChildren<T>();
            }
            return found;
        }

        /// <summary>
        /// Finds an active object by name, or by a path of names such as "WalkCanvas/Player".
        /// </summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.IsAt(names, names.Length - 1));
        }

        bool IsAt(string[] names, int i)
        {
            if (name != names[i])
            {
                return false;
            }
            return i == 0 || (transform.parent != null && transform.parent.gameObject.IsAt(names, i - 1));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }
    }

    /// <summary>
    /// Positions without rotation or scale: the world position is the parent's plus the local one.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform parent { get; private set; }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>
        /// Keeps the world position, as the engine does by default.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            parent = newParent;
            position = world;
        }
    }

    /// <summary>
    /// Every anchor sits at the parent's centre, so the anchored position is the local position.
    /// </summary>
    public class RectTransform : Transform
    {
        public Vector3 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector3 anchoredPosition3D
        {
            get { return localPosition; }
            set { localPosition = value; }
        }
    }
}
