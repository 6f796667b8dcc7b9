// Stand-in for the Unity engine: collects the vertices a graphic builds in OnPopulateMesh.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class VertexHelper
    {
        private readonly List<UIVertex> m_Vertices = new List<UIVertex>();

        /// <summary>
        /// Four for each quad added.
        /// </summary>
        public int currentVertCount
        {
            get { return m_Vertices.Count; }
        }

        public void Clear()
        {
            m_Vertices.Clear();
        }

        public void AddUIVertexQuad(UIVertex[] verts)
        {
            for (int i = 0; i < 4; i++)
            {
                m_Vertices.Add(verts[i]);
            }
        }
    }
}
