// Stand-in for the Unity engine: the parent/child links of the scene tree.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();

        internal Transform()
        {
        }

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return m_Parent; }
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        public Transform GetChild(int index)
        {
            return m_Children[index];
        }

        /// <summary>
        /// Appends this object to the new parent's children (null makes it a scene root).
        /// </summary>
        public void SetParent(Transform parent)
        {
            if (ReferenceEquals(parent, m_Parent))
            {
                return;
            }
            if (m_Parent is not null)
            {
                m_Parent.m_Children.Remove(this);
            }
            else
            {
                PlayerLoop.s_Roots.Remove(gameObject);
            }
            m_Parent = parent;
            if (parent is not null)
            {
                parent.m_Children.Add(this);
            }
            else if (!gameObject.m_IsAsset)
            {
                PlayerLoop.s_Roots.Add(gameObject);
            }
            PlayerLoop.AwakeTree(gameObject);
        }

        public void SetAsLastSibling()
        {
            if (m_Parent is not null)
            {
                m_Parent.m_Children.Remove(this);
                m_Parent.m_Children.Add(this);
            }
            else if (PlayerLoop.s_Roots.Remove(gameObject))
            {
                PlayerLoop.s_Roots.Add(gameObject);
            }
        }

        public void SetAsFirstSibling()
        {
            if (m_Parent is not null)
            {
                m_Parent.m_Children.Remove(this);
                m_Parent.m_Children.Insert(0, this);
            }
            else if (PlayerLoop.s_Roots.Remove(gameObject))
            {
                PlayerLoop.s_Roots.Insert(0, gameObject);
            }
        }

        /// <summary>
        /// Follows the '/'-separated path by child name (inactive children too) and creates every
        /// missing child, active, since the scene or prefab that would hold it is not written.
        /// </summary>
        public Transform Find(string n)
        {
            Transform current = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current.m_Children)
                {
                    if (child.gameObject.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                current = next ?? new GameObject(part, current, false).transform;
            }
            return current;
        }
    }
}
