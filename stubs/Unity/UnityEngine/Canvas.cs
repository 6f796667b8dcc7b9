// Stand-in for the Unity engine: a UI canvas (a marker component here).
namespace UnityEngine
{
    public sealed class Canvas : Component
    {
    }
}
