// Stand-in for the Unity engine: image loading; the texture keeps its size.
namespace UnityEngine
{
    public static class ImageConversion
    {
        public static bool LoadImage(this Texture2D tex, byte[] data)
        {
            return data != null;
        }
    }
}
