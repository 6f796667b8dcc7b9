// Stand-in for the Unity engine: the base of scripts; PlayerLoop sends their messages.
namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool m_Awoken;
        internal bool m_Started;
    }
}
