// Stand-in for the Unity engine: the data of a pointer event.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        /// <summary>
        /// Numbered as in Unity, so a new event's button (0, left there) is not Right.
        /// </summary>
        public enum InputButton
        {
            Right = 1
        }

        public InputButton button { get; set; }
    }
}
