using System;
using System.Windows.Forms;
using SyraVex;
using SyraVex.Model;
using SyraVex.Service;
using SyraVex.Util;

namespace Sales.Outlook.Addin
{
    /// <summary>
    /// The Add Contact view: creates a CRM contact for an address the CRM doesn't know, then
    /// shows the landing page.
    /// </summary>
    public partial class AddContactControl : UserControl
    {
        const string NoServer = "The server could not be reached, please try again";

        public AddContactControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties the form, puts emailId in the e-mail box and reloads the user's accounts. A
        /// failed account-list call is logged and leaves the list empty.
        /// </summary>
        public void populateAccount(string emailId)
        {
            txtFirstName.Text = "";
            txtLastName.Text = "";
            txtMobile.Text = "";
            txtEmail.Text = emailId;
            CommonOutlookUtil.DisplayMessage(lblMessage, "", false);
            cmbAccount.Items.Clear();
            try
            {
                AccountListResponse response = CommonObject.GetObjectFromJSONString<AccountListResponse>(new OutlookAddinService().GetAccountListByUser());
                if (response == null || response.Data == null)
                {
                    AppLogger.LogError("No account list: " + (response == null ? "no reply" : response.message), null);
                    return;
                }
                foreach (PickList account in response.Data)
                {
                    cmbAccount.Items.Add(account);
                }
            }
            catch (Exception ex)
            {
                AppLogger.LogError("Error Occured while loading accounts ", ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string error = Check(txtFirstName, txtLastName, txtEmail, txtMobile);
            if (error != null)
            {
                CommonOutlookUtil.DisplayMessage(lblMessage, error, true);
                return;
            }
            PickList account = cmbAccount.SelectedItem as PickList;
            Contact contact = new Contact
            {
                userId = CommonObject.UserId,
                deviceType = "outlook",
                firstName = txtFirstName.Text.Trim(),
                lastName = txtLastName.Text.Trim(),
                accountId = account == null ? 0 : account.pickListValId,
                mobile = txtMobile.Text.Trim(),
                emailId = txtEmail.Text.Trim()
            };
            Send(lblMessage, () => new OutlookAddinService().SaveContact(contact), "contact");
        }

        /// <summary>
        /// What is wrong with the names, e-mail or mobile number typed, or null; the mobile number
        /// may be left out. AddLeadControl checks its form with it too.
        /// </summary>
        internal static string Check(TextBox firstName, TextBox lastName, TextBox email, TextBox mobile)
        {
            return firstName.Text.Trim() == "" ? "Please enter the first name"
                : lastName.Text.Trim() == "" ? "Please enter the last name"
                : !CommonOutlookUtil.ValidateEmail(email.Text.Trim()) ? "Please enter a valid e-mail"
                : mobile.Text.Trim() != "" && !CommonOutlookUtil.ValidateMobileNumber(mobile.Text.Trim()) ? "Please enter a valid 10-digit mobile number"
                : null;
        }

        /// <summary>
        /// Saves the record: on success the landing page shows again with the reply's message,
        /// otherwise the form shows why. AddLeadControl saves with it too.
        /// </summary>
        internal static void Send(Label lblMessage, Func<string> save, string record)
        {
            try
            {
                ResponseObject<object> response = CommonObject.GetObjectFromJSONString<ResponseObject<object>>(save());
                if (response != null && response.Success)
                {
                    ComponentHolder holder = new ComponentHolder();
                    holder.doNotify(response.Message, CommonObject.Info);
                    holder.LoadLandingPage();
                }
                else
                {
                    CommonOutlookUtil.DisplayMessage(lblMessage, response == null ? NoServer : response.Message, true);
                }
            }
            catch (Exception ex)
            {
                AppLogger.LogError("Error Occured while saving " + record + " ", ex);
                CommonOutlookUtil.DisplayMessage(lblMessage, NoServer, true);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            new ComponentHolder().LoadLandingPage();
        }
    }
}
