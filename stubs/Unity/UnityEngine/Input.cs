// Stand-in for the Unity engine: input state, set by the host.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
    }
}
