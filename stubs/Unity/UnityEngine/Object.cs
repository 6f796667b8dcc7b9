// Stand-in for the Unity engine: the base of every engine object, with Unity's null semantics.
namespace UnityEngine
{
    /// <summary>
    /// A destroyed object compares equal to null and converts to false, as in Unity.
    /// </summary>
    public class Object
    {
        private string m_Name;
        internal bool m_Destroyed;

        public string name
        {
            get
            {
                return this is Component component ? component.gameObject.name : m_Name;
            }
            set
            {
                if (this is Component component)
                {
                    component.gameObject.name = value;
                }
                else
                {
                    m_Name = value;
                }
            }
        }

        /// <summary>
        /// Takes effect at the end of the current frame step.
        /// </summary>
        public static void Destroy(Object obj)
        {
            PlayerLoop.QueueDestroy(obj);
        }

        /// <summary>
        /// Copies a GameObject tree as a new scene root named "name(Clone)".
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)(Object)GameObject.Clone((GameObject)(Object)original);
        }

        public static bool operator ==(Object x, Object y)
        {
            return CompareBaseObjects(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !CompareBaseObjects(x, y);
        }

        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null) && !exists.m_Destroyed;
        }

        public override bool Equals(object other)
        {
            Object otherObject = other as Object;
            if (otherObject is null && other != null)
            {
                return false;
            }
            return CompareBaseObjects(this, otherObject);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        private static bool CompareBaseObjects(Object x, Object y)
        {
            bool xNull = ReferenceEquals(x, null);
            bool yNull = ReferenceEquals(y, null);
            if (xNull && yNull)
            {
                return true;
            }
            if (yNull)
            {
                return x.m_Destroyed;
            }
            if (xNull)
            {
                return y.m_Destroyed;
            }
            return ReferenceEquals(x, y);
        }
    }
}
