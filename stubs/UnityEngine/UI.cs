// Stand-in for the Unity engine (UnityEngine.UI): the scripts only name this namespace in `using`
// lines, and C# needs a type in it for the namespace to exist.
namespace UnityEngine.UI
{
    internal static class NamespaceMarker
    {
    }
}
