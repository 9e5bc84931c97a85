// Stands in for the Unity engine: scene objects, components and their hierarchy, with nothing drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        bool m_Destroyed;

        public string name { get; set; }

        /// <summary>False for null and for a destroyed object, as `!Instance` relies on.</summary>
        public static implicit operator bool(Object obj)
        {
            return obj is not null && !obj.m_Destroyed;
        }

        /// <summary>Destroys at once: a GameObject leaves its parent and takes its components and children with it.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.transform.parent = null;
                go.MarkDestroyed();
            }
            else if (obj is Component component)
            {
                component.gameObject.m_Components.Remove(component);
                component.m_Destroyed = true;
            }
        }

        /// <summary>
        /// Copies the object with its components and children; fields of the copy that point into the
        /// original's hierarchy point at the matching part of the copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            Dictionary<object, object> copies = new Dictionary<object, object>();
            GameObject copy = original.Clone(copies);
            copy.transform.m_Parent = null;
            foreach (object part in copies.Values)
            {
                for (Type type = part.GetType(); type != null; type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(part);
                        if (value != null && copies.TryGetValue(value, out object mapped))
                            field.SetValue(part, mapped);
                    }
                }
            }
            return copy;
        }

        internal void MarkDestroyed()
        {
            m_Destroyed = true;
            if (this is GameObject go)
            {
                foreach (Component component in go.m_Components)
                    component.MarkDestroyed();
                foreach (Transform child in go.transform.m_Children)
                    child.gameObject.MarkDestroyed();
            }
        }
    }

    public class GameObject : Object
    {
        internal List<Component> m_Components = new List<Component>();
        Transform m_Transform;
        bool m_Active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
        }

        public Transform transform { get { return m_Transform; } }

        public bool activeInHierarchy
        {
            get { return m_Active && (m_Transform.parent is null || m_Transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            m_Active = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in m_Components)
                if (component is T found)
                    return found;
            return default(T);
        }

        /// <summary>A Transform type added to a new object replaces its plain Transform, as a RectTransform does.</summary>
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.m_GameObject = this;
            if (component is Transform transform)
            {
                m_Components.Remove(m_Transform);
                m_Transform = transform;
            }
            m_Components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal GameObject Clone(Dictionary<object, object> copies)
        {
            GameObject copy = (GameObject)MemberwiseClone();
            copies[this] = copy;
            copy.m_Components = new List<Component>();
            foreach (Component component in m_Components)
            {
                Component part = (Component)component.MemberwiseCopy();
                copies[component] = part;
                copy.m_Components.Add(part);
            }
            copy.m_Transform = (Transform)copies[m_Transform];
            copy.m_Transform.m_Children = new List<Transform>();
            foreach (Transform child in m_Transform.m_Children)
                copy.m_Transform.m_Children.Add(child.gameObject.Clone(copies).transform);
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }

        public Transform transform { get { return m_GameObject.transform; } }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        internal object MemberwiseCopy()
        {
            return MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>There are no frames to spread it over, so the routine runs to its end at once.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }

        /// <summary>Routines run to their end when started, so none is left to stop.</summary>
        public void StopAllCoroutines()
        {
        }
    }

    public class Transform : Component
    {
        internal Transform m_Parent;
        internal List<Transform> m_Children = new List<Transform>();

        public Vector3 position { get; set; }
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = new Quaternion(0f, 0f, 0f, 1f);

        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                if (m_Parent is not null)
                    m_Parent.m_Children.Remove(this);
                m_Parent = value;
                if (value is not null)
                    value.m_Children.Add(this);
            }
        }

        public int childCount { get { return m_Children.Count; } }

        public Transform GetChild(int index)
        {
            return m_Children[index];
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    /// <summary>Base of the scripts' inspector attributes.</summary>
    public class PropertyAttribute : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Named by PokedexController's usings; the scripts load no scene.</summary>
    public static class SceneManager
    {
    }
}
