// Stands in for the Unity engine: the scene objects and components that src/ uses.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Copies the prefab, its tag and its components into the scene, at parent's position plus
        /// its own.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name, original.tag);
            copy.transform.position = parent.position + original.transform.position;
            foreach (Component component in original.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        /// <summary>
        /// The object leaves the scene at the end of the frame in which t more scaled seconds have
        /// passed; the earliest call wins.
        /// </summary>
        public static void Destroy(GameObject obj, float t = 0)
        {
            PlayerLoop.Destroy(obj, t);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class GameObject : Object
    {
        public string name;
        public string tag;
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new List<Component>();

        /// <summary>
        /// Joins the current scene, but for a prefab, which stays outside and never runs.
        /// </summary>
        public GameObject(string name, string tag = "Untagged", bool prefab = false)
        {
            this.name = name;
            this.tag = tag;
            transform.gameObject = this;
            if (!prefab)
            {
                PlayerLoop.scene.Add(this);
            }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }
}
