// Stand-in for the Unity engine: a 4D vector (a vertex's uv0).
namespace UnityEngine
{
    public struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static implicit operator Vector4(Vector2 v)
        {
            return new Vector4 { x = v.x, y = v.y };
        }
    }
}
