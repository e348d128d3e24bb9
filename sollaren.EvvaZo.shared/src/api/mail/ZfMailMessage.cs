/*
 * Describes an outgoing mail and the result of sending it. The sender, reply-to and recipient
 * fields start out empty rather than null. BodyType defaults to PlainText because that is the
 * enum's zero value. Success and ErrorMessage have no JsonProperty, so their C# names serve as
 * their JSON keys.
 */
using Newtonsoft.Json;

namespace sollaren.EvvaZo.shared.api.mail;

public class ZfMailMessage
{
  public ZfMailAddress From { get; set; } = new ZfMailAddress();
  public ZfMailAddress ReplyTo { get; set; } = new ZfMailAddress();
  public List<ZfMailAddress> To { get; set; } = [];
  public List<ZfMailAddress> CC { get; set; } = [];
  public List<ZfMailAddress> BCC { get; set; } = [];
  public string? Subject { get; set; }
  public string? Body { get; set; }
  public ZfMailBodyType BodyType { get; set; }
}

public enum ZfMailBodyType
{
  PlainText,
  Html
}

public class ZfSendMailResult
{
  public bool Success { get; set; }
  public string? ErrorMessage { get; set; }
  [JsonProperty("availableCredits")]
  public int AvailableCredits { get; set; }

  [JsonProperty("consumedCredits")]
  public int ConsumedCredits { get; set; }
}
