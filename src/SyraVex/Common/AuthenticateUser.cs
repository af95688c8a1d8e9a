/*
 * Holds authentication state for the application. Instance properties mirror a response envelope
 * of success, message and status code, plus a nested Data object that carries the service access
 * tokens. Static properties keep the current token, email and authentication flags shared across
 * the whole process. Callers reach one shared object through Instance, and SetInvalidTokenValues
 * derives the isAuthenticated flag from whether a token was reported invalid.
 */
using Microsoft.Win32;
using RestSharp;
using System.Windows.Forms;
using SyraVex.Properties;

namespace SyraVex.Common
{
    public sealed class AuthenticateUser
    {
        private static AuthenticateUser _authenticateuser = new AuthenticateUser();
        static readonly object _lock = new object();
        public static bool isAuthenticated { get; set; } = false;

        public string success
        {
            get;
            set;
        }

        public string message
        {
            get;
            set;
        }
        public string statusCode
        {
            get;
            set;
        }

        public ServiceAccessParameter Data
        {
            get;
            set;
        }

        public static string Success { get; set; }
        public static string Message { get; set; }
        public static string StatusCode { get; set; }
        public static string Token { get; set; }
        public static string email { get; set; }
        public static bool? InvalidToken { get; set; }

        /// <summary>
        /// Wraps AuthResponseObject so that Data nests the tokens under a serviceAccessParameter
        /// member.
        /// </summary>
        public class ServiceAccessParameter
        {
            public AuthResponseObject serviceAccessParameter { get; set; }
        }

        public class AuthResponseObject
        {
            public long? userId { get; set; }
            public string organizationId { get; set; }
            public string access_token { get; set; }
            public string refresh_token { get; set; }
            public string token_type { get; set; }
            public string dsmId { get; set; }
        }
        public static void SetInvalidTokenValues(bool flag)
        {
            // Passing true (token invalid) sets isAuthenticated to false, and passing false sets
            // it to true; InvalidToken itself is left unchanged.
            isAuthenticated = !flag;
        }

        public static AuthenticateUser Instance
        {
            get
            {
                // The lock lets only one thread at a time run the null check and creation, so
                // concurrent callers cannot each create an instance.
                lock (_lock)
                {
                    if (_authenticateuser == null)
                        _authenticateuser = new AuthenticateUser();
                }
                return _authenticateuser;
            }
        }
    }
}
