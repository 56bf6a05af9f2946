/*
 * Holds an auth token together with its environment and type.
 */
using System;

namespace Quariro.Net.Model
{
    public class AuthContext : IAuthContext
    {
        public string Token { get; set; }

        public AuthEnvironment Environment { get; set; }

        public AuthType Type { get; set; }
    }
}
