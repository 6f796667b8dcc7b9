// Stand-in for the Unity engine: input state; the pointer position is set by tests.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
    }
}
