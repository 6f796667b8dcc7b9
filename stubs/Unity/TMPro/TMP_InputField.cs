// Stand-in for the Unity engine: a TextMeshPro input field.
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_InputField : Selectable
    {
        public enum ContentType
        {
            IntegerNumber,
            DecimalNumber
        }

        public string text { get; set; } = "";

        public ContentType contentType { get; set; }
    }
}
