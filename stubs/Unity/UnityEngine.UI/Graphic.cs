// Stand-in for the Unity engine: the base of drawn UI elements.
namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        protected virtual void Start()
        {
        }

        public Color color { get; set; } = Color.white;

        public RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }

        /// <summary>
        /// OnPopulateMesh runs on the next frame step while the object is active.
        /// </summary>
        public void SetVerticesDirty()
        {
            PlayerLoop.MarkDirty(this);
        }

        public Rect GetPixelAdjustedRect()
        {
            return rectTransform.rect;
        }

        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
        }

        /// <summary>
        /// What the last rebuild built; null before the first.
        /// </summary>
        internal VertexHelper m_Mesh;

        internal void Rebuild()
        {
            VertexHelper mesh = new VertexHelper();
            OnPopulateMesh(mesh);
            m_Mesh = mesh;
        }
    }
}
