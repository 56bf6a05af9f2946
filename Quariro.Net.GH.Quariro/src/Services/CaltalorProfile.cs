using Newtonsoft.Json;
using Quariro.Net.Model;

namespace Quariro.Net.GH.Quariro.Services
{
    public class CaltalorAuth
    {
        [JsonProperty("type", Required = Required.Always)]
        public CaltalorAuthType Type { get; set; }
        
        [JsonProperty("value", Required = Required.Always)]
        public string Value { get; set; }
    }
    
    public class CaltalorProfile
    {
        [JsonProperty("alias", Required = Required.Always)]
        public string Alias { get; set; }
        
        [JsonProperty("target")]
        public CaltalorTarget Target { get; set; }

        [JsonProperty("defaultOrg")]
        public string DefaultOrg { get; set; }

        /// <summary>
        /// The "auth" key must be present in the JSON but may be null.
        /// </summary>
        [JsonProperty("auth", Required = Required.AllowNull)]
        public CaltalorAuth Auth { get; set; }

        /// <summary>
        /// Returns null when there is no auth block, and callers treat null as not logged in.
        /// Otherwise Target becomes the auth environment, and apikey, the only auth type, ApiKey.
        /// </summary>
        public IAuthContext AsAuthContext()
        {
            if (Auth == null)
            {
                return null;
            }
            return new AuthContext
            {
                Environment = AsAuthEnvironment(),
                Type = AuthType.ApiKey,
                Token = Auth?.Value
            };
        }

        /// <summary>
        /// The SDK's name for Target: prod is Production, stg is Staging.
        /// </summary>
        public AuthEnvironment AsAuthEnvironment()
        {
            return Target == CaltalorTarget.stg ? AuthEnvironment.Staging : AuthEnvironment.Production;
        }
    }

   
}
