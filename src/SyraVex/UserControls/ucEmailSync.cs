/*
 * Builds the body text for either a contact or a lead wrapper. A contact also gets an account row
 * and one ucOpportunity per opportunity. Icon clicks are relayed as AddCompanyAsActivity, with
 * this control as sender, or AddOptyAsActivity, with the ucOpportunity as sender. Construct the
 * control, then call FillDetails before showing it.
 */
using System;
using System.Windows.Forms;
using SyraVex.Model;

namespace SyraVex.UserControls
{
    /// <summary>
    /// Body of a contact's or lead's expander; a contact also gets its account and opportunities.
    /// </summary>
    public partial class ucEmailSync : UserControl
    {
        /// <summary>
        /// This field is public, so a handler that receives this control as sender can read the
        /// contact.
        /// </summary>
        public ContactInfoWrapper contactData;
        private LeadInfoWrapper leadData;

        public event EventHandler AddCompanyAsActivity;
        public event EventHandler AddOptyAsActivity;

        // type is not needed: contact or lead is null.
        public ucEmailSync(string type, ContactInfoWrapper contact, LeadInfoWrapper lead)
        {
            InitializeComponent();
            contactData = contact;
            leadData = lead;
        }

        // Call once: it adds the opportunities and sets Height to fit.
        public void FillDetails()
        {
            pnlAccount.Visible = contactData != null;
            if (contactData != null)
            {
                // A null basicDetails becomes an empty object, and ?. yields null, which
                // concatenates as "", so every line still renders blank.
                ContactBasicDetails d = contactData.basicDetails ?? new ContactBasicDetails();
                lblDetails.Text = d.firstName?.defaultValue + " " + d.lastName?.defaultValue + "\nE-mail: " + d.email?.defaultValue
                    + "\nPhone: " + d.phone?.defaultValue + "\nMobile: " + d.mobile?.defaultValue;
                lblAccount.Text = "Account: " + d.accountName?.defaultValue;
                bool logged = contactData.activityExistForAccount;
                // An account that already has an activity gets the ok icon and a disabled click,
                // so it can't be added twice.
                addAccountAsActivityIcon.Image = logged ? Properties.Resources.message_ok : Properties.Resources.message_blue;
                addAccountAsActivityIcon.Enabled = !logged;
                foreach (OpportunityInfoWrapper opportunity in contactData.opportunityList ?? new OpportunityInfoWrapper[0])
                {
                    ucOpportunity view = new ucOpportunity(opportunity);
                    // Each handler raises the event with its own ucOpportunity as sender, which
                    // carries that opportunity's OptyId.
                    view.pctAddOpportunityActivity.Click += (s, e) => AddOptyAsActivity?.Invoke(view, e);
                    flow.Controls.Add(view);
                }
            }
            else if (leadData != null)
            {
                LeadBasicDetails d = leadData.basicDetails ?? new LeadBasicDetails();
                lblDetails.Text = d.firstName?.defaultValue + " " + d.lastName?.defaultValue + "\nE-mail: " + d.email?.defaultValue
                    + "\nPhone: " + d.phone?.defaultValue + "\nMobile: " + d.mobile?.defaultValue
                    + "\nCompany: " + d.company?.defaultValue + "\nStatus: " + d.leadStatus?.defaultValue;
            }
            // A height of 0 leaves the height unconstrained at the current width. The flow is
            // top-down without wrapping, so the result sums the children, their margins and the
            // padding of 3.
            Height = flow.GetPreferredSize(new System.Drawing.Size(Width, 0)).Height;
        }

        private void addAccountAsActivityIcon_Click(object sender, EventArgs e)
        {
            AddCompanyAsActivity?.Invoke(this, e);
        }
    }
}
