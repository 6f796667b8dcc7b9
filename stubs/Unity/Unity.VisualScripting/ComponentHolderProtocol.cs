// Stand-in for the Unity engine: the Visual Scripting extension that adds a component to a holder.
using UnityEngine;

namespace Unity.VisualScripting
{
    public static class ComponentHolderProtocol
    {
        /// <summary>
        /// Adds T to the component's GameObject.
        /// </summary>
        public static T AddComponent<T>(this Component component) where T : Component
        {
            return component.gameObject.AddComponent<T>();
        }
    }
}
