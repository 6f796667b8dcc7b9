// Stand-in for the Unity engine: the Visual Scripting extension that adds a component to a holder.
using UnityEngine;

namespace Unity.VisualScripting
{
    public static class ComponentHolderProtocol
    {
        /// <summary>
        /// Adds T to the GameObject itself or to the component's GameObject.
        /// </summary>
        public static T AddComponent<T>(this UnityEngine.Object uo) where T : Component
        {
            GameObject gameObject = uo as GameObject;
            if (gameObject is null)
            {
                gameObject = ((Component)uo).gameObject;
            }
            return gameObject.AddComponent<T>();
        }
    }
}
