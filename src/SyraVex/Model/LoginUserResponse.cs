/*
 * Data shapes for a login reply. LoginUserResponse wraps status text and a ServiceAccessParameter,
 * which holds an AuthResponseObject with tokens and user details. It also holds a map of AppModule
 * entries, each carrying its own map of SubModuleObject access flags and ids.
 */
using System;
using System.Collections.Generic;

namespace SyraVex.Model
{
    public class LoginUserResponse

    {
       
        /// <summary>
        /// success and statusCode are strings, not a bool and a number, so callers compare them as
        /// text.
        /// </summary>
        public string success {get;set;}
        public String message { get; set; }
        public String statusCode { get; set; }
        public ServiceAccessParameter Data { get; set; }

    }

    public class ServiceAccessParameter
    {

        public AuthResponseObject serviceAccessParameter {get; set;}
        public Dictionary<String, AppModule> appModuleMap { get; set; }
        /// <summary>
        /// refreshToken and dsmId here are separate from refresh_token and dsmId on
        /// AuthResponseObject; nothing keeps the pairs equal.
        /// </summary>
        public string refreshToken { get; set; }
        public string dsmId { get; set; }


    }


    public class AuthResponseObject
    {
        public Nullable<long> userId { get; set; }
        public string organizationId { get; set; }
        public String access_token { get; set; }
        public String refresh_token { get; set; }
        public String token_type { get; set; }
        public String dsmId { get; set; }
        public string emailId { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
    }

    public class AppModule
    {
        public bool moduleAccess { get; set; }
        public Dictionary<String, SubModuleObject> appSubModulesMap { get; set; }
    }

    public class SubModuleObject
    {
        public bool moduleAccess { get; set; }
        public int appSubModuleId { get; set; }
    }

}
