// Stand-in for the Unity engine: screen settings.
namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// -1 never sleeps; -2 (the start value) follows the system setting.
        /// </summary>
        public static int sleepTimeout { get; set; } = -2;
    }
}
