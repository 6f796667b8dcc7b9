// Stand-in for the Unity engine: a TextMeshPro text (concrete here, as the UI's text component).
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_Text : Graphic
    {
        public string text { get; set; } = "";

        public float fontSize { get; set; } = 36;
    }
}
