// Stand-in for the Unity engine: a node of the scene tree holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal readonly bool m_IsAsset;
        private readonly RectTransform m_Transform;
        private bool m_ActiveSelf = true;

        /// <summary>
        /// Creates an active root object in the scene.
        /// </summary>
        public GameObject(string name) : this(name, null, false)
        {
        }

        /// <summary>
        /// A child takes the asset flag of its parent; an asset root is kept out of the scene.
        /// </summary>
        internal GameObject(string name, Transform parent, bool isAsset)
        {
            this.name = name;
            m_Transform = new RectTransform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            if (parent is null)
            {
                m_IsAsset = isAsset;
                if (!isAsset)
                {
                    PlayerLoop.s_Roots.Add(this);
                }
            }
            else
            {
                m_IsAsset = parent.gameObject.m_IsAsset;
                m_Transform.m_Parent = parent;
                parent.m_Children.Add(m_Transform);
            }
        }

        /// <summary>
        /// Always a RectTransform.
        /// </summary>
        public Transform transform
        {
            get { return m_Transform; }
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        /// <summary>
        /// False for assets and destroyed objects.
        /// </summary>
        public bool activeInHierarchy
        {
            get
            {
                Transform parent = m_Transform.m_Parent;
                if (!m_ActiveSelf)
                {
                    return false;
                }
                return parent is null ? !m_IsAsset && !m_Destroyed : parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
            {
                return;
            }
            m_ActiveSelf = value;
            PlayerLoop.AwakeTree(this);
        }

        /// <summary>
        /// Awake runs at once when the object is active in the hierarchy, else when it becomes so.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T), true);
        }

        /// <summary>
        /// Adds T when no component is T, as the prefab would have held it; an abstract T or an
        /// interface gives null.
        /// </summary>
        public T GetComponent<T>()
        {
            return (T)(object)(FindComponent(typeof(T)) ?? AddIfPossible(typeof(T)));
        }

        /// <summary>
        /// Searches this object, then its children depth-first (inactive ones too), and adds T to
        /// this object when none is found.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            return (T)(object)(FindInChildren(typeof(T)) ?? AddIfPossible(typeof(T)));
        }

        /// <summary>
        /// Never adds.
        /// </summary>
        public bool TryGetComponent<T>(out T component)
        {
            Component found = FindComponent(typeof(T));
            component = (T)(object)found;
            return found != null;
        }

        /// <summary>
        /// Never adds.
        /// </summary>
        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in m_Components)
            {
                if (component is T match)
                {
                    found.Add(match);
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// The first active object in the scene with this name, searched depth-first from the roots.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject root in PlayerLoop.s_Roots.ToArray())
            {
                GameObject found = FindActive(root, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static GameObject FindActive(GameObject gameObject, string name)
        {
            if (!gameObject.activeInHierarchy)
            {
                return null;
            }
            if (gameObject.name == name)
            {
                return gameObject;
            }
            foreach (Transform child in gameObject.m_Transform.m_Children)
            {
                GameObject found = FindActive(child.gameObject, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal Component FindComponent(Type type)
        {
            foreach (Component component in m_Components)
            {
                if (type.IsInstanceOfType(component))
                {
                    return component;
                }
            }
            return null;
        }

        private Component FindInChildren(Type type)
        {
            Component found = FindComponent(type);
            if (found != null)
            {
                return found;
            }
            foreach (Transform child in m_Transform.m_Children)
            {
                found = child.gameObject.FindInChildren(type);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal Component AddIfPossible(Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                return null;
            }
            return AddComponent(type, true);
        }

        /// <summary>
        /// Wires the fields a prefab would have set, then runs Awake when asked and active.
        /// </summary>
        internal Component AddComponent(Type type, bool awake)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.m_GameObject = this;
            m_Components.Add(component);
            PlayerLoop.Wire(component);
            if (component is MonoBehaviour behaviour)
            {
                PlayerLoop.s_Behaviours.Add(behaviour);
                if (awake && activeInHierarchy)
                {
                    PlayerLoop.RunAwake(behaviour);
                }
            }
            return component;
        }

        /// <summary>
        /// Builds the copy's objects first, then adds the components from the leaves up so that a
        /// wired field finds its child's copied component, then copies the values and runs Awake.
        /// </summary>
        internal static GameObject Clone(GameObject original)
        {
            List<GameObject> sources = new List<GameObject>();
            List<GameObject> copies = new List<GameObject>();
            GameObject root = new GameObject(original.name + "(Clone)");
            CopyTree(original, root, sources, copies);
            for (int i = sources.Count - 1; i >= 0; i--)
            {
                List<Component> components = sources[i].m_Components;
                PlayerLoop.CopyFields(components[0], copies[i].m_Components[0]);
                for (int j = 1; j < components.Count; j++)
                {
                    Component copy = copies[i].AddComponent(components[j].GetType(), false);
                    PlayerLoop.CopyFields(components[j], copy);
                }
            }
            PlayerLoop.AwakeTree(root);
            return root;
        }

        private static void CopyTree(GameObject source, GameObject copy, List<GameObject> sources, List<GameObject> copies)
        {
            copy.m_ActiveSelf = source.m_ActiveSelf;
            sources.Add(source);
            copies.Add(copy);
            foreach (Transform child in source.m_Transform.m_Children)
            {
                GameObject childCopy = new GameObject(child.gameObject.name, copy.m_Transform, false);
                CopyTree(child.gameObject, childCopy, sources, copies);
            }
        }
    }
}
