/*
 * Name is optional, while Email defaults to an empty string rather than null.
 */
namespace sollaren.EvvaZo.shared.api.mail;

public class ZfMailAddress
{
  public string? Name { get; set; }
  public string Email { get; set; } = "";
}
