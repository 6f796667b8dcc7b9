// Stand-in for the Unity engine: a texture of a given size.
namespace UnityEngine
{
    public sealed class Texture2D : Object
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; }

        public int height { get; }
    }
}
