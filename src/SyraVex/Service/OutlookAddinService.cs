/*
 * Calls a REST API with JSON bodies for login, logout, token refresh, master data, accounts,
 * activities, leads, contacts and e-mail lookups, and returns the raw reply text for the caller to
 * parse. Most calls go through AddHeader, which reads the device id, access token and user data
 * from the shared static CommonObject, so login must fill those in first. After a reply,
 * CheckToken turns a 401 into a token refresh through RefreshToken. If the refresh succeeds, the
 * caller resends the same body once and it picks up the new token; if it fails, the user is logged
 * out. SearchEmailIds delivers its result through a callback instead, and first cancels the
 * previous search.
 */
using RestSharp;
using SyraVex.Model;
using SyraVex.Util;
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;


namespace SyraVex.Service
{
    public class OutlookAddinService
    {
        /// <summary>
        /// Shared by every instance. The constructor fills in the default only while this is still
        /// empty, so a value set before the first construction is kept.
        /// </summary>
        public static string basePath = "";

        /// <summary>
        /// Outcome codes returned by CheckToken. Only NewAccessTokenGranted leads to a resend, and
        /// only SearchEmailIds reacts to NginxError.
        /// </summary>
        const int NewAccessTokenGranted = 1;
        const int Authorized = 2;
        const int SessionExpired = 3;
        const int NginxError = 4;

        volatile Boolean cancelAllRequests = false;
        /// <summary>
        /// Handle of the latest SearchEmailIds call. The same handle is also stored in application
        /// settings, and the next search aborts it from there.
        /// </summary>
        volatile RestSharp.RestRequestAsyncHandle asyncHandle = null;


        public OutlookAddinService()
        {
            if (OutlookAddinService.basePath == "")
            {
                basePath = "https://mobileapi.crm.example/mobileApi/V3/";
            }
        }

        /// <summary>
        /// Posts the e-mail address and password as JSON without the auth headers and returns the
        /// raw reply body. A 401 still goes through CheckToken, so it can start a refresh with
        /// whatever is in CommonObject or log the session out. If a new token is granted, the
        /// unchanged request is sent once more. Any exception is logged and rethrown.
        /// </summary>
        public string AuthenticateUser(string email, string password)
        {
            RestClient restclient = null;
            StringBuilder param = null;
            try
            {

                restclient = new RestClient(basePath + "/authenticateUser");
                RestRequest request = new RestRequest(Method.POST);
                request.AddHeader("content-type", "application/json; charset=utf-8");
                param = new StringBuilder();
                param.Append("{");
                // JsonString quotes and escapes each value; for example, a password a"b is written
                // as "a\"b", so quotes typed by the user cannot break the body.
                param.Append("\"emailId\": " + JsonString(email));
                param.Append(",\"password\": " + JsonString(password));
                param.Append(",\"deviceType\": \"outlook\"");
                param.Append("}");
                request.AddParameter("application/json", param.ToString(), ParameterType.RequestBody);
                AppLogger.LogInfo("Sending Request : " + basePath + "/authenticateUser" + email);
                IRestResponse response = restclient.Execute(request);
                String responseContent = response.Content;

                AppLogger.LogInfo("Response: " + responseContent);

                //Authentication Success
                int result = CheckToken(response.StatusCode);
                if (result == Authorized)
                {

                }

                //New Access Token Is Granted
                else if (result == NewAccessTokenGranted)
                {
                    // This request carries no authorization header, so the resend is identical to
                    // the first attempt.
                    response = restclient.Execute(request);
                    responseContent = response.Content;
                }
                else if (result == NginxError)
                {

                }
                else if (result == SessionExpired)
                {

                }
                return responseContent;
            }
            catch (Exception ex)
            {
                AppLogger.LogError("Error Occured login ", ex);

                throw ex;
            }
            finally
            {
                restclient = null;
                param = null;

            }
        }

        /// <summary>
        /// Turns a string into a JSON string literal, with quotes and escapes. Null becomes the
        /// empty literal, which is two quote characters.
        /// </summary>
        private static string JsonString(string value)
        {
            return new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(value ?? "");
        }

        /// <summary>
        /// Adds the headers that authenticated calls need, reading CommonObject when it runs. That
        /// is why a resend after a refresh carries the new access token. RestSharp's Timeout is in
        /// milliseconds, so 250000 means 250 seconds.
        /// </summary>
        private void AddHeader(RestRequest request)
        {
            request.AddHeader("dsmid", CommonObject.DSMID);

            request.AddHeader("authorization", "bearer " + CommonObject.AccessToken);
            request.AddHeader("content-type", "application/json; charset=utf-8");
            request.Timeout = 250000;
        }

        //Executes When UnAuthorized Error is thrown
        //Returns the refresh token response
        public String RefreshToken()
        {
            // Posts the stored refresh token and user id with only the dsmid header and returns
            // the reply text for CheckToken to parse. It does not call CheckToken itself, so a
            // refresh cannot start another refresh.
            System.Net.WebClient request = null;
            StringBuilder param = null;
            try
            {

                request = new System.Net.WebClient();
                request.Headers.Add("content-type", "application/json");
                request.Headers.Add("dsmid", CommonObject.DSMID);
                param = new StringBuilder();
                param.Append("{");
                param.Append("\"refreshToken\": " + JsonString(CommonObject.RefreshToken));
                // userId is written as a JSON string here, while GetAccountListByUser and
                // SearchEmailIds write it unquoted.
                param.Append(",\"userId\": \"" + CommonObject.UserId + "\"");
                param.Append(",\"deviceType\": \"outlook\"");
                param.Append("}");
                AppLogger.LogInfo("Sending Request : " + basePath + "/refreshToken");

                // WebClient throws a WebException when the reply has an error status. That
                // exception is logged and rethrown here, and CheckToken then reports it as
                // NginxError, not SessionExpired.
                byte[] response = request.UploadData(basePath + "/refreshToken", "POST", System.Text.Encoding.Default.GetBytes(Convert.ToString(param)));

                String responseString = System.Text.Encoding.ASCII.GetString(response);

                return responseString;

            }
            catch (Exception ex)
            {
                AppLogger.LogError("Error Occured while refreshing token", ex);
                throw ex;
            }
            finally
            {
                request = null;
                param = null;

            }
        }

        /// <summary>
        /// Serializes the activity, posts it to addActivity and returns the reply text, resending
        /// once if CheckToken granted a new token.
        /// </summary>
        public string AddActivity(Activity objActivity)
        {

            StringBuilder param = null;
            try
            {

                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                // A startDate whose length is not 25 is only logged, and the activity is still
                // sent unchanged. startDate must not be null, or reading Length throws.
                if (objActivity.startDate.Length != 25)
                {
                    AppLogger.LogError("Date Check " + objActivity.startDate, null);
                }

                // Raised from the serializer's default of 2,097,152 characters, because Serialize
                // throws when its output would exceed the limit. SaveLead and SaveContact keep the
                // default.
                serializer.MaxJsonLength = 50000000;
                param = new StringBuilder();
                serializer.Serialize(objActivity, param);

                IRestResponse response = ExecuteRequest("addActivity", Method.POST, param.ToString());
                String responseContent = response.Content;

                //Create Activity Passed
                int result = CheckToken(response.StatusCode);
                if (result == Authorized)
                {

                }
                //NEW Access TOKEN granted, store & retry the transaction.
                else if (result == NewAccessTokenGranted)
                {
                    // Sends the same serialized text again. Only the authorization header differs,
                    // because AddHeader reads the token again.
                    response = ExecuteRequest("addActivity", Method.POST, param.ToString());
                    responseContent = response.Content;
                }
                else if (result == NginxError)
                {

                }
                else if (result == SessionExpired)
                {

                }

                return responseContent;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                param = null;
            }
        }

        /// <summary>
        /// Follows the same steps as AddActivity for a lead, posting to savePlugInLead with the
        /// serializer's default size limit and no date check.
        /// </summary>
        public string SaveLead(Lead objLead)
        {
            StringBuilder param = null;
            try
            {

                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                param = new StringBuilder();
                serializer.Serialize(objLead, param);

                IRestResponse response = ExecuteRequest("savePlugInLead", Method.POST, param.ToString());
                String responseContent = response.Content;

                //Save Lead Passed
                int result = CheckToken(response.StatusCode);
                if (result == Authorized)
                {

                }
                //NEW Access TOKEN granted, store & retry the transaction.
                else if (result == NewAccessTokenGranted)
                {
                    response = ExecuteRequest("savePlugInLead", Method.POST, param.ToString());
                    responseContent = response.Content;
                }
                else if (result == NginxError)
                {

                }
                else if (result == SessionExpired)
                {

                }

                return responseContent;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                param = null;
            }
        }

        /// <summary>
        /// Follows the same steps for a contact, posting to savePlugInContact.
        /// </summary>
        public string SaveContact(Model.Contact objContact)
        {
            StringBuilder param = null;
            try
            {

                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                param = new StringBuilder();
                serializer.Serialize(objContact, param);

                IRestResponse response = ExecuteRequest("savePlugInContact", Method.POST, param.ToString());
                String responseContent = response.Content;

                //Save Contact Passed
                int result = CheckToken(response.StatusCode);
                if (result == Authorized)
                {

                }
                //NEW Access TOKEN granted, store & retry the transaction.
                else if (result == NewAccessTokenGranted)
                {
                    response = ExecuteRequest("savePlugInContact", Method.POST, param.ToString());
                    responseContent = response.Content;
                }
                else if (result == NginxError)
                {

                }
                else if (result == SessionExpired)
                {

                }

                return responseContent;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                param = null;
            }
        }

        public String GetAccountListByUser()
        {
            try
            {

                StringBuilder param = new StringBuilder();
                param.Append("{");
                // CommonObject.UserId is written unquoted, so the body is valid JSON only if it
                // holds numeric text.
                param.Append("\"userId\":" + CommonObject.UserId);
                param.Append(",\"deviceType\": \"outlook\"");
                param.Append("}");

                IRestResponse response = ExecuteRequest("getAccountListByUser", Method.POST, param.ToString());
                String responseContent = response.Content;

                //GetAccountsList Passed
                int result = CheckToken(response.StatusCode);
                if (result == Authorized)
                {

                }
                //NEW Access TOKEN granted, store & retry the transaction.
                else if (result == NewAccessTokenGranted)
                {

                    response = ExecuteRequest("getAccountListByUser", Method.POST, param.ToString());
                    responseContent = response.Content;
                }
                else if (result == NginxError)
                {

                }
                else if (result == SessionExpired)
                {

                }

                return responseContent;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Builds a new client for each call, adds the auth headers and the body, and runs the
        /// request synchronously. It returns the response without looking at its status, so each
        /// caller runs CheckToken itself. In AppLogger as it stands, LogInfo writes nothing, so
        /// neither log line here produces output.
        /// </summary>
        private IRestResponse ExecuteRequest(string operation, Method method, string paramString)
        {

            AppLogger.LogInfo("Sending Request : " + basePath + "/" + operation + " : Request: " + paramString);

            RestClient restclient = new RestClient(basePath + "/" + operation);

            IRestResponse response = null;
            RestRequest request = new RestRequest(method);

            AddHeader(request);
            request.AddParameter("application/json", paramString, ParameterType.RequestBody);

            response = restclient.Execute(request);

            AppLogger.LogInfo("Response: " + response.Content);

            return response;
        }

        /// <summary>
        /// Asks the server to drop the refresh token. Unlike the other calls it skips CheckToken,
        /// and that matters: CheckToken calls this method when a refresh fails, so checking a 401
        /// here would re-enter CheckToken.
        /// </summary>
        public String Logout()
        {
            StringBuilder param = null;
            try
            {

                param = new StringBuilder();
                param.Append("{");
                param.Append("\"emailId\": " + JsonString(CommonObject.EmailId));
                param.Append(",\"refreshToken\": " + JsonString(CommonObject.RefreshToken));
                param.Append(",\"deviceType\": \"outlook\"");
                param.Append("}");

                IRestResponse response = ExecuteRequest("logout", Method.POST, param.ToString());

                String responseContent = response.Content;

                return responseContent;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                param = null;
            }
        }

        public String GetMasterData()
        {
            try
            {

                // Even for this GET, the empty string is still attached as the body parameter.
                IRestResponse response = ExecuteRequest("getMasterData", Method.GET, "");
                String responseContent = response.Content;

                //Get Master Data Passed
                int result = CheckToken(response.StatusCode);
                if (result == Authorized)
                {

                }
                //NEW Access TOKEN granted, store & retry the transaction.
                else if (result == NewAccessTokenGranted)
                {
                    response = ExecuteRequest("getMasterData", Method.GET, "");
                    responseContent = response.Content;
                }
                else if (result == NginxError)
                {

                }
                else if (result == SessionExpired)
                {

                }

                return responseContent;
            }
            catch (Exception err)
            {
                throw err;
            }
        }



        /// <summary>
        /// Looks up the given addresses asynchronously and passes the reply text to onDone. tocc is
        /// pasted into a JSON array as it is, so it must already be quoted and comma-separated, for
        /// example "a@x","b@y". onDone is called from RestSharp's response callback, not on the
        /// caller's thread, and it is never called when the session expires.
        /// </summary>
        public void SearchEmailIds(string tocc, string emailUniqueId, Action<string> onDone)
        {

            RestClient restclient = null;
            try
            {
                restclient = new RestClient(basePath + "/searchEmailIds");

                RestRequest request = new RestRequest(Method.POST);
                AddHeader(request);

                var param = "{\"userId\":" + CommonObject.UserId + ",\"searchParam\":{\"listOfEmailIds\":[" + tocc + "],\"emailUniqueID\":" + JsonString(emailUniqueId) + "}}";
                request.AddParameter("application/json", param, ParameterType.RequestBody);

                // Aborts the previous search's request, which was kept in settings, so only the
                // newest search reports back.
                if (Properties.Settings.Default.lastrequest != null)
                {
                    Properties.Settings.Default.lastrequest.WebRequest.Abort();

                }

                asyncHandle = restclient.ExecuteAsync(request, response =>
                {
                    // A search that was aborted ends silently, so callers must not wait for onDone
                    // from it.
                    if (response.ResponseStatus == ResponseStatus.Aborted)
                    {
                        return;
                    }

                    // Parameters[3] is the JSON body, because AddHeader adds three header
                    // parameters before it. Changing which headers AddHeader adds shifts this
                    // index here and in the resend below.
                    AppLogger.LogInfo("Request : " + request.Parameters[3]);
                    AppLogger.LogInfo("Response: " + response.StatusCode + " " + response.Content);

                    int result = 0;

                    //Gateway error
                    if (response.Content.IndexOf("BadGateway") != -1)
                    {
                        result = NginxError;
                    }
                    else
                    {
                        result = CheckToken(response.StatusCode);
                    }

                    //Search Email Passed
                    if (result == Authorized)
                    {
                        onDone.Invoke(response.Content);
                    }
                    //NEW Access TOKEN granted, store & retry the transaction.
                    else if (result == NewAccessTokenGranted)
                    {
                        RestRequest request1 = new RestRequest(Method.POST);
                        AddHeader(request1);

                        request1.AddParameter("application/json", request.Parameters[3].Value.ToString(), ParameterType.RequestBody);

                        // The resend uses the blocking Execute inside the callback, so onDone
                        // waits for the second reply.
                        response = restclient.Execute(request1);

                        AppLogger.LogInfo("Response: " + response.Content);
                        onDone.Invoke(response.Content);
                    }
                    else if (result == NginxError)
                    {
                        AppLogger.LogInfo("Response : 100 Error");
                        onDone.Invoke("SomeError");
                    }
                    else if (result == SessionExpired)
                    {

                    }

                });

                // Stored after ExecuteAsync returns, so the next call can abort this request.
                SyraVex.Properties.Settings.Default.lastrequest = asyncHandle;

            }
            catch (Exception err)
            {
                throw err;
            }

        }


        /// <summary>
        /// Maps a status code to an outcome. Anything other than 401 counts as Authorized, so a 500
        /// reply, for example, has its body returned to the caller. On a 401 with a DSMID set, it
        /// refreshes: a statusCode of 200 in the refresh reply stores the new access token and
        /// gives NewAccessTokenGranted. Any other code, including 999 when DSMID is empty, logs out
        /// on the server and in the UI and gives SessionExpired. Any exception gives NginxError.
        /// </summary>
        private int CheckToken(HttpStatusCode StatusCode)
        {
            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                if (StatusCode == HttpStatusCode.Unauthorized)
                {
                    RefreshTokenResponse refreshTokenResponse = new RefreshTokenResponse();

                    string response;
                    if (CommonObject.DSMID != "")
                    {
                        response = RefreshToken();
                        AppLogger.LogInfo("Response received for refreshToken");
                        refreshTokenResponse = serializer.Deserialize<RefreshTokenResponse>(response);
                    }
                    else
                    {
                        refreshTokenResponse.statusCode = 999;
                    }
                    //New AccessToken is available
                    if (refreshTokenResponse.statusCode == 200)
                    {
                        CommonObject.AccessToken = refreshTokenResponse.Data.accessToken;
                        CommonObject.isAuthenticated = true;
                        AppLogger.LogInfo("NewAccessTokenGranted");
                        return NewAccessTokenGranted;
                    }
                    else
                    {
                        // If the server logout throws, the catch below returns NginxError, and the
                        // UI logout and the isAuthenticated reset do not run.
                        Logout();
                        ComponentHolder comp = new ComponentHolder();
                        comp.Logout("Session has expired and must log in again");
                        CommonObject.isAuthenticated = false;
                        AppLogger.LogInfo("Session Expired");
                        return SessionExpired;
                    }
                }
                else
                {
                    return Authorized;
                }
            }
            catch (Exception ex)
            {
                AppLogger.LogError("Nginx Error in CheckToken", ex);
                return NginxError;
            }
        }
    }
}
