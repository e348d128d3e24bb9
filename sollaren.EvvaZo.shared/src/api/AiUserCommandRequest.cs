/*
 * Sends a free-text command together with optional project names.
 */
namespace sollaren.EvvaZo.shared.api;

public class AiUserCommandRequest
{
  public string? Command { get; set; }
  public IEnumerable<string>? ProjectNames { get; set; }
}
