/*
 * Drives a lead-entry form: populate clears the fields and fills the status list, and the save
 * button checks the typed values with AddContactControl.Check before handing a SaveLead call to
 * AddContactControl.Send. Send either returns to the landing page with the server's message or
 * shows the failure in lblMessage; Cancel returns to the landing page without saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyraVex;
using SyraVex.Model;
using SyraVex.Service;
using SyraVex.Util;

namespace Sales.Outlook.Addin
{
    /// <summary>
    /// The Add Lead view: creates a CRM lead for an address the CRM doesn't know, then shows the
    /// landing page.
    /// </summary>
    public partial class AddLeadControl : UserControl
    {
        public AddLeadControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties the form, puts emailId in the e-mail box and lists the lead statuses of
        /// CommonObject.LeadStatusMasterData, the first one chosen.
        /// </summary>
        public void populate(string emailId)
        {
            txtFirstName.Text = "";
            txtLastName.Text = "";
            txtCompany.Text = "";
            txtMobile.Text = "";
            txtEmail.Text = emailId;
            CommonOutlookUtil.DisplayMessage(lblMessage, "", false);
            cmbLeadStatus.Items.Clear();
            if (CommonObject.LeadStatusMasterData != null)
            {
                foreach (KeyValuePair<string, int> status in CommonObject.LeadStatusMasterData)
                {
                    // Each item is the whole key/value pair; the list shows its Key and the save
                    // sends its Value.
                    cmbLeadStatus.Items.Add(status);
                }
            }
            if (cmbLeadStatus.Items.Count > 0)
            {
                // With a null or empty status list nothing is selected, and the saved lead gets
                // status 0.
                cmbLeadStatus.SelectedIndex = 0;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string error = AddContactControl.Check(txtFirstName, txtLastName, txtEmail, txtMobile);
            if (error != null)
            {
                CommonOutlookUtil.DisplayMessage(lblMessage, error, true);
                return;
            }
            Lead lead = new Lead
            {
                userId = CommonObject.UserId,
                deviceType = "outlook",
                firstName = txtFirstName.Text.Trim(),
                lastName = txtLastName.Text.Trim(),
                company = txtCompany.Text.Trim(),
                leadStatus = cmbLeadStatus.SelectedItem == null ? 0 : ((KeyValuePair<string, int>)cmbLeadStatus.SelectedItem).Value,
                mobile = txtMobile.Text.Trim(),
                emailId = txtEmail.Text.Trim()
            };
            // The lambda puts the request inside Send's try block, where a thrown error is logged
            // and shown instead of escaping the click handler.
            AddContactControl.Send(lblMessage, () => new OutlookAddinService().SaveLead(lead), "lead");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            new ComponentHolder().LoadLandingPage();
        }
    }
}
