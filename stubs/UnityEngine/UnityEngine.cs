// A plain stand-in for the Unity engine, which can't be had here: only the members that this
// project's scripts, its start and its tests call, so that they build and run outside Unity.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The base of the engine's objects.
    /// </summary>
    public class Object
    {
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject go = new GameObject();
            foreach (Component component in original.components)
            {
                if (!(component is Transform))
                {
                    go.Add(component.Copy());
                }
            }
            parent.children.Add(go.transform);
            return go;
        }
    }

    /// <summary>
    /// An object in the scene: a transform and the components added to it.
    /// </summary>
    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject()
        {
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Add(component);
            return component;
        }

        internal void Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (component is MonoBehaviour && method != null)
                {
                    method.Invoke(component, null);
                }
            }
        }
    }

    /// <summary>
    /// A part of a GameObject.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    /// <summary>
    /// Holds the children made under an object.
    /// </summary>
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    /// <summary>
    /// A component that can be switched on and off.
    /// </summary>
    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// The base of the game's scripts.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
    }

    /// <summary>
    /// A light, lit while enabled.
    /// </summary>
    public class Light : Behaviour
    {
    }

    /// <summary>
    /// An RGBA colour, each channel in [0, 1].
    /// </summary>
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    /// <summary>
    /// Random values.
    /// </summary>
    public static class Random
    {
        private static System.Random random = new System.Random();

        public static Color ColorHSV()
        {
            float h = (float)random.NextDouble() * 6f;
            float s = (float)random.NextDouble();
            float v = (float)random.NextDouble();
            float f = h - (int)h;
            float p = v * (1f - s);
            float q = v * (1f - s * f);
            float t = v * (1f - s * (1f - f));
            switch ((int)h)
            {
                case 0: return new Color(v, t, p, 1f);
                case 1: return new Color(q, v, p, 1f);
                case 2: return new Color(p, v, t, 1f);
                case 3: return new Color(p, q, v, 1f);
                case 4: return new Color(t, p, v, 1f);
                default: return new Color(v, p, q, 1f);
            }
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A UI image tinted by its colour.
    /// </summary>
    public class Image : MonoBehaviour
    {
        public Color color;
    }
}
