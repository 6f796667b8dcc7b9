// Stand-in for the Unity engine: registers the code pages (gb2312) that Unity's runtime has.
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;

namespace UnityEngine
{
    internal static class StandInInitializer
    {
        [ModuleInitializer]
        [SuppressMessage("Usage", "CA2255", Justification = "Unity's runtime has the code pages before any script runs.")]
        internal static void Initialize()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }
    }
}
