// Stand-in for the Unity engine: screen to UI coordinate conversion.
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        /// <summary>
        /// The screen point minus the rect's position summed up the tree; always true.
        /// </summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = screenPoint;
            for (Transform t = rect; t is not null; t = t.parent)
            {
                localPoint.x -= t.localPosition.x;
                localPoint.y -= t.localPosition.y;
            }
            return true;
        }
    }
}
