// Stand-in for the Unity engine: a clickable UI button.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Selectable
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }
}
