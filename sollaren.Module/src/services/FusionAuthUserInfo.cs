/*
 * JSON shape of the userinfo response, mapping the email, email_verified and name fields.
 */
using Newtonsoft.Json;

namespace sollaren.Module.services;

public class FusionAuthUserInfo
{
    [JsonProperty("email")] public string Email { get; set; }
    [JsonProperty("email_verified")] public bool EmailVerified { get; set; }
    [JsonProperty("name")] public string Name { get; set; }
}
