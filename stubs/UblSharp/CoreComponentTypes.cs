// Stand-in for UblSharp: the core component types namespace, which callers only name in a using.
namespace UblSharp.CoreComponentTypes;

/// <summary>Keeps the namespace in the assembly; UblCreator uses nothing from it.</summary>
internal static class NamespaceMarker
{
}
