// Stand-in for UblSharp: the core component types namespace, which callers only name in a using.
namespace UblSharp.CoreComponentTypes;

internal static class NamespacePlaceholder
{
}
