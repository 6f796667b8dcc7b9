// Stand-in for the Unity engine: a group alpha for a UI subtree.
namespace UnityEngine
{
    public sealed class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1;
    }
}
