// Stand-in for the Mesh Baker plug-in: TrainingLevel only names its namespace in a `using` line,
// and C# needs a type in it for the namespace to exist.
namespace DigitalOpus.MB.Core
{
    internal static class NamespaceMarker
    {
    }
}
