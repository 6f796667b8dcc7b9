// Stand-in for the Unity engine: frame timing, set by PlayerLoop.Step.
namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The step of the current frame, in seconds.
        /// </summary>
        public static float deltaTime { get; internal set; }
    }
}
