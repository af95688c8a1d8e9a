/*
 * Checks the typed e-mail and password, sends them to the authentication service, and parses the
 * JSON reply. On success it copies tokens, ids, name and module access into CommonObject's static
 * fields, then swaps this view for the landing page through a new ComponentHolder. Every failure
 * path ends with a message in lblMessage instead of leaving the view.
 */
using System;
using System.Windows.Forms;
using SyraVex;
using SyraVex.Model;
using SyraVex.Service;
using SyraVex.Util;

namespace Sales.Outlook.Addin
{
    /// <summary>
    /// The login view: on success it fills the session in CommonObject and shows the landing page.
    /// </summary>
    public partial class LoginControl : UserControl
    {
        public LoginControl(string message)
        {
            InitializeComponent();
            // The message label is turned on only when the passed text is not empty.
            CommonOutlookUtil.DisplayMessage(lblMessage, message, message != "");
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string email = txtEmail.Text.Trim();
            if (!CommonOutlookUtil.ValidateEmail(email))
            {
                CommonOutlookUtil.DisplayMessage(lblMessage, "Please enter a valid e-mail", true);
                return;
            }
            // Only an exactly empty password is rejected: unlike the e-mail, the password is
            // neither trimmed here nor when it is sent.
            if (txtPassword.Text == "")
            {
                CommonOutlookUtil.DisplayMessage(lblMessage, "Please enter your password", true);
                return;
            }
            try
            {
                OutlookAddinService service = new OutlookAddinService();
                // GetObjectFromJSONString returns null for an empty or unreadable reply, so the
                // null branch covers both cases.
                LoginUserResponse response = CommonObject.GetObjectFromJSONString<LoginUserResponse>(service.AuthenticateUser(email, txtPassword.Text));
                if (response == null)
                {
                    AppLogger.LogError("No login reply from " + OutlookAddinService.basePath, null);
                    CommonOutlookUtil.DisplayMessage(lblMessage, "The server could not be reached, please try again", true);
                }
                else if (response.Data == null)
                {
                    // A reply without Data means the server answered but refused the login, so its
                    // own message is shown.
                    CommonOutlookUtil.DisplayMessage(lblMessage, response.message, true);
                }
                else
                {
                    AuthResponseObject access = response.Data.serviceAccessParameter;
                    CommonObject.AccessToken = access.access_token;
                    CommonObject.RefreshToken = response.Data.refreshToken;
                    CommonObject.DSMID = response.Data.dsmId;
                    CommonObject.UserId = access.userId;
                    CommonObject.EmailId = access.emailId;
                    CommonObject.FullName = access.firstName + " " + access.lastName;
                    // The indexer throws if "Contact" or "Lead" is absent. The catch below then
                    // reports it, the fields above stay set, and isAuthenticated remains false.
                    CommonObject.ContactModuleAccess = response.Data.appModuleMap["Contact"].moduleAccess;
                    CommonObject.LeadModuleAccess = response.Data.appModuleMap["Lead"].moduleAccess;
                    // The session is marked authenticated only after every field has been filled.
                    CommonObject.isAuthenticated = true;
                    CommonOutlookUtil.DisplayMessage(lblMessage, "", false);
                    ComponentHolder holder = new ComponentHolder();
                    holder.hideLogin();
                    holder.LoadLandingPage();
                }
            }
            catch (Exception ex)
            {
                // Every exception, whether from the network or from a missing key, gets the same
                // user message; the details go only to the log.
                AppLogger.LogError("Error Occured login ", ex);
                CommonOutlookUtil.DisplayMessage(lblMessage, "The server could not be reached, please try again", true);
            }
        }
    }
}
