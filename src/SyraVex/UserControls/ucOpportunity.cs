using System.Windows.Forms;
using SyraVex.Model;
using SyraVex.Util;

namespace SyraVex.UserControls
{
    /// <summary>
    /// One opportunity; ucEmailSync turns a click on its icon into AddOptyAsActivity.
    /// </summary>
    public partial class ucOpportunity : UserControl
    {
        public long? OptyId;

        public ucOpportunity(OpportunityInfoWrapper opportunity)
        {
            InitializeComponent();
            OpportunityInfo info = opportunity?.crmFieldVOMap ?? new OpportunityInfo();
            lblName.Text = info.opportunityName?.defaultValue;
            lblDetails.Text = "Stage: " + info.stage?.defaultValue + "\nAmount: " + info.ammount?.defaultValue
                + "\nClosing date: " + info.closingDate?.defaultValue;
            long id;
            if (long.TryParse(info.opportunityID?.defaultValue, out id))
            {
                OptyId = id;
            }
            // Already logged: "ok" icon, disabled, as LandingPageControl leaves it after an add.
            bool logged = info.activityExistForOpp?.defaultValue == "true";
            pctAddOpportunityActivity.Image = CommonObject.ResizeImage(logged ? Properties.Resources.message_ok : Properties.Resources.message_blue, pctAddOpportunityActivity, true);
            pctAddOpportunityActivity.Enabled = !logged;
        }
    }
}
