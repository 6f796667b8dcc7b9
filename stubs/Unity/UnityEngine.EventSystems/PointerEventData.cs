// Stand-in for the Unity engine: the data of a pointer event.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public enum InputButton
        {
            Left,
            Right
        }

        public InputButton button { get; set; }
    }
}
