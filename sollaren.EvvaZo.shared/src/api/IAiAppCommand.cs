namespace sollaren.EvvaZo.shared.api;

/// <summary>
/// Marks one command of the AI answer that the app carries out.
/// </summary>
public interface IAiAppCommand
{
}
