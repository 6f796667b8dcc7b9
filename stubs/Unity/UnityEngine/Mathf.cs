// Stand-in for the Unity engine: float maths.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Sqrt(float f)
        {
            return MathF.Sqrt(f);
        }

        public static float Pow(float f, float p)
        {
            return MathF.Pow(f, p);
        }

        public static float Abs(float f)
        {
            return MathF.Abs(f);
        }
    }
}
