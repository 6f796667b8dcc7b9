// Stand-in for the Unity engine: a camera (a marker component here).
namespace UnityEngine
{
    public sealed class Camera : Component
    {
    }
}
