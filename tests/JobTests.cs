using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExpanderApp;
using Sales.Outlook.Addin;
using SyraVex.UserControls;
using SyraVex.Util;
using Xunit;

namespace SyraVex.Tests
{
    /// <summary>
    /// One test a job, driven through the add-in's own views as the Outlook stand-in hosts it.
    /// Sample items: 0 "Renewal terms" from contact Lena Novak, 1 "Partnership idea" from lead Mia
    /// Costa, 2 "Introduction" from unknown addresses, 4 "Signed contract" in Sent Items, 5 a meeting.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Gives the expanders' header texts in accordion order. The expanders are fetched on the
        /// UI thread, and the string fields are then read here.
        /// </summary>
        private static string[] Headers(AddInSession session)
        {
            return session.Expanders.Select(e => e.headerTextLabel).ToArray();
        }

        /// <summary>
        /// Returns the first control of type T below parent, or null if there is none. Direct
        /// children are checked before any recursion, so a T that is a direct child wins over a
        /// deeper one found under an earlier sibling. For example, if the first child holds a T two
        /// levels down and the second child is itself a T, the second child is returned. Call it
        /// inside session.Ui, because it walks the controls.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control
        {
            return parent.Controls.OfType<T>().Concat(parent.Controls.Cast<Control>().Select(Find<T>)).FirstOrDefault(c => c != null);
        }

        /// <summary>
        /// Checks the state before any login. The two ribbon buttons come in the customUI's order,
        /// the sync button is hidden, the pane has its title, and the login view is the only
        /// visible view.
        /// </summary>
        [Fact]
        public void StartShowsTheRibbonAndTheLoginPane()
        {
            using (var session = new AddInSession())
            {
                Assert.Equal(new[] { "MyButton", "SyncBtn" }, session.Ribbon.Buttons.Select(b => b.Id));
                Assert.False(session.Ribbon["SyncBtn"].Visible);
                Assert.Equal("LanriRa Add-In", session.AddIn.CustomTaskPanes[0].Title);
                Assert.IsType<LoginControl>(session.View);
            }
        }

        /// <summary>
        /// An item is selected before logging in, so after the good password the pane goes straight
        /// to the landing page. Compare the next test, where logging in with nothing selected shows
        /// ucHomeLogo.
        /// </summary>
        [Fact]
        public void LoginRefusesAWrongPasswordAndOpensTheLandingPage()
        {
            using (var session = new AddInSession())
            {
                session.Select(0);
                session.LogIn("wrong");
                var login = Assert.IsType<LoginControl>(session.View);
                Assert.Equal("Invalid e-mail or password", session.Ui(() => login.lblMessage.Text));
                session.LogIn("");
                Assert.Equal("Please enter your password", session.Ui(() => login.lblMessage.Text));

                session.LogIn();
                Assert.IsType<LandingPageControl>(session.View);
                Assert.Equal("Anna Berg", session.Ui(() => session.Landing.logout.Text));
                // The subject master data that the login loads maps "Email" to 11.
                Assert.Equal(11, CommonObject.SubjectMasterData["Email"]);
            }
        }

        /// <summary>
        /// Selecting item 1 lists the CRM records found for its addresses first, then the logged-in
        /// user's own address last. Item 5 is a meeting, so it gives NoEmailFoundControl, and two
        /// items at once give ucHomeLogo.
        /// </summary>
        [Fact]
        public void SelectingAnEmailListsItsRecordsInOrder()
        {
            using (var session = new AddInSession())
            {
                session.LogIn();
                Assert.IsType<ucHomeLogo>(session.View);
                session.Select(1);
                Assert.Equal(new[] { "Lead: Mia Costa", "Contact: Sara Lind", "Contact: Tom Reed", "Lead: Jon Park", "anna.berg@syravex.example" }, Headers(session));
                // Tom Reed is shared with sharingPermission 0: no add-activity icon.
                Assert.Equal(new[] { true, true, false, true }, session.Ui(() => session.Expanders.Take(4).Select(e => e.rightPictureBox.Visible).ToArray()));

                // The same e-mail selected again after another item lists its records again.
                session.Select(5);
                Assert.IsType<NoEmailFoundControl>(session.View);
                session.Select(1);
                Assert.IsType<LandingPageControl>(session.View);
                session.Select(0, 1);
                Assert.IsType<ucHomeLogo>(session.View);
                session.Select(1);
                Assert.IsType<LandingPageControl>(session.View);
                // Selected again straight away, it shows the same records.
                session.Select(1);
                // Selecting the same item straight away still raises SelectionChange, since
                // OutlookExplorer.Select raises it on every call. The landing page then ends with
                // no message and the accordion shown.
                Assert.Equal("", session.Message);
                Assert.True(session.Ui(() => session.Landing.accordion.Visible));
            }
        }

        [Fact]
        public void LogsTheEmailAgainstAContactALeadAnAccountAndAnOpportunity()
        {
            using (var session = new AddInSession())
            {
                session.LogIn();
                session.Select(0);
                Assert.Equal(new[] { "Contact: Lena Novak", "Contact: Paul Meier", "Lead: Mia Costa", "anna.berg@syravex.example" }, Headers(session));
                Expander lena = session.Expanders[0];
                var details = session.Ui(() => (ucEmailSync)lena.Content);
                var opportunity = session.Ui(() => Find<ucOpportunity>(details));

                session.Click(lena.rightPictureBox);
                Assert.Equal("Activity added to Contact Lena Novak", session.Message);
                // The success message shows on a green message panel; this is the exact colour
                // expected.
                Assert.Equal(Color.FromArgb(146, 207, 92), session.Ui(() => session.Landing.messagePanel.BackColor));
                session.Click(details.addAccountAsActivityIcon);
                session.Click(opportunity.pctAddOpportunityActivity);
                session.Click(session.Expanders[2].rightPictureBox);
                Assert.False(session.Ui(() => lena.rightPictureBox.Enabled || details.addAccountAsActivityIcon.Enabled || opportunity.pctAddOpportunityActivity.Enabled || session.Expanders[2].rightPictureBox.Enabled));
                Assert.Equal(new[] { "Contact 201", "Account 1", "Opportunity 401", "Lead 301" }, session.Crm.Data.activities.Select(a => a.moduleName + " " + a.moduleId));
                Assert.All(session.Crm.Data.activities, a => Assert.Equal("00000000A5E1C0DE0000000000000001", a.emailUniqueID));

                // Selected again, the e-mail shows as logged against each of them.
                session.Select(1);
                // After selecting another item and coming back, the four icons start disabled
                // because the e-mail is already logged against those records. The second expander,
                // whose contact got no activity, keeps its icon enabled.
                session.Select(0);
                details = session.Ui(() => (ucEmailSync)session.Expanders[0].Content);
                Assert.False(session.Ui(() => session.Expanders[0].rightPictureBox.Enabled || details.addAccountAsActivityIcon.Enabled || Find<ucOpportunity>(details).pctAddOpportunityActivity.Enabled || session.Expanders[2].rightPictureBox.Enabled));
                Assert.True(session.Ui(() => session.Expanders[1].rightPictureBox.Enabled));

                // A file that an earlier failed save left in the attachment folder goes with no other e-mail.
                Directory.CreateDirectory(@"C:\OutlookFileTemp\");
                // The file is written into the attachment folder before item 4 (in Sent Items) is
                // logged. The new activity must carry item 4's ID and have no attachment key
                // naming that file.
                File.WriteAllText(Path.Combine(@"C:\OutlookFileTemp\", "left-over.txt"), "old");
                session.Select(4);
                session.Click(session.Expanders[0].rightPictureBox);
                Assert.Equal("00000000A5E1C0DE0000000000000005", session.Crm.Data.activities.Last().emailUniqueID);
                Assert.DoesNotContain(session.Crm.Data.activities.Last().emailAttachmentMap.Keys, k => k.Contains("left-over"));
            }
        }

        /// <summary>
        /// The scripted server answers every operation with a 502 HTML page. The base URL is
        /// switched to it only after login, so only the search goes there. Disposal runs in reverse
        /// order, so the server stops before the session does.
        /// </summary>
        [Fact]
        public void AFailedSearchRunsAgainWhenTheEmailIsSelectedAgain()
        {
            using (var session = new AddInSession())
            using (var server = new ScriptedServer(op => Tuple.Create(502, "<html>502 Bad Gateway</html>")))
            {
                session.LogIn();
                Service.OutlookAddinService.basePath = server.BaseUrl;
                session.Select(0);
                Assert.Equal("Please click on email again", session.Message);
                session.Select(0);
                // Both selections of item 0 reached the server, so the failed search was not
                // remembered in place of a result.
                Assert.Equal(new[] { "searchEmailIds", "searchEmailIds" }, server.Operations);
            }
        }

        /// <summary>
        /// Item 2's addresses match no CRM record, so the headers are bare addresses. A contact is
        /// then added from the first one's menu and a lead from the last one's.
        /// </summary>
        [Fact]
        public void CreatesAContactAndALeadFromUnknownAddresses()
        {
            using (var session = new AddInSession())
            {
                session.LogIn();
                session.Select(2);
                Assert.Equal(new[] { "new.contact@freshmail.example", "anna.berg@syravex.example", "another.person@freshmail.example" }, Headers(session));

                session.Ui(() => ((ToolStripMenuItem)session.Expanders[0].mnuUserDetailsMenuStrip.Items[0]).DropDownItems["addContactToolStripMenuItem"].PerformClick());
                var contact = Assert.IsType<AddContactControl>(session.View);
                session.Ui(() =>
                {
                    Assert.Equal("new.contact@freshmail.example", contact.txtEmail.Text);
                    contact.txtFirstName.Text = "New";
                    contact.txtLastName.Text = "Contact";
                    contact.txtMobile.Text = "0123456789";
                    contact.btnSave.PerformClick();
                });
                Assert.Equal("Please enter a valid 10-digit mobile number", session.Ui(() => contact.lblMessage.Text));
                Assert.Equal(4, session.Crm.Data.contacts.Count);
                session.Ui(() =>
                {
                    contact.txtMobile.Text = "9876543210";
                    contact.cmbAccount.SelectedIndex = 0;
                    contact.btnSave.PerformClick();
                });
                // A successful save runs the search again. The new contact then heads the list,
                // linked to the account at index 0 of the combo, which the CRM stores as account
                // 1.
                session.WaitForSearch();
                Assert.Equal(new[] { "Contact: New Contact", "anna.berg@syravex.example", "another.person@freshmail.example" }, Headers(session));
                Assert.Equal(1, session.Crm.Data.contacts.Last().accountId);

                session.Ui(() => ((ToolStripMenuItem)session.Expanders[2].mnuUserDetailsMenuStrip.Items[0]).DropDownItems["addLeadToolStripMenuItem"].PerformClick());
                var lead = Assert.IsType<AddLeadControl>(session.View);
                session.Ui(() =>
                {
                    lead.txtFirstName.Text = "Another";
                    lead.txtLastName.Text = "Person";
                    lead.txtCompany.Text = "Fresh Mail";
                    lead.btnSave.PerformClick();
                });
                session.WaitForSearch();
                // Once the last unknown address becomes a lead, it is listed after the new contact
                // and before the user's own address.
                Assert.Equal(new[] { "Contact: New Contact", "Lead: Another Person", "anna.berg@syravex.example" }, Headers(session));
            }
        }

        [Fact]
        public void LogoutEndsTheSessionAndShowsTheLoginView()
        {
            using (var session = new AddInSession())
            {
                session.LogIn();
                session.Select(0);
                string refreshToken = CommonObject.RefreshToken;
                session.Ui(() => session.Landing.logout.PerformClick());
                Assert.IsType<LoginControl>(session.View);
                Assert.Null(CommonObject.UserId);
                Assert.Null(CommonObject.PriorityMasterData);
                Assert.Equal(1, session.AddIn.CustomTaskPanes.Count);
                session.Select(1);
                Assert.IsType<LoginControl>(session.View);
                CommonObject.RefreshToken = refreshToken;
                CommonObject.DSMID = "dsm-101";
                Assert.Contains("\"statusCode\":401", new Service.OutlookAddinService().RefreshToken());
            }
        }

        /// <summary>
        /// The first selection is made with a bad access token. It still lists item 1's five
        /// records, and the token is replaced, so the add-in refreshed it and retried.
        /// </summary>
        [Fact]
        public void AnExpiredAccessTokenIsRefreshedAndARefusedRefreshEndsTheSession()
        {
            using (var session = new AddInSession())
            {
                session.LogIn();
                CommonObject.AccessToken = "expired";
                session.Select(1);
                Assert.Equal(5, session.Expanders.Length);
                Assert.NotEqual("expired", CommonObject.AccessToken);

                CommonObject.AccessToken = "expired";
                CommonObject.RefreshToken = "ended";
                // The selection is raised directly instead of through session.Select, because
                // WaitForSearch waits only for the landing page to stop loading. Here the pane is
                // expected to fall back to the login view, so the test waits for that instead.
                session.Ui(() => session.Outlook.ActiveExplorer().Select(session.Outlook.ActiveExplorer().Items[0]));
                session.WaitFor(() => session.View is LoginControl);
                var login = Assert.IsType<LoginControl>(session.View);
                Assert.Equal("Session has expired and must log in again", session.Ui(() => login.lblMessage.Text));
                Assert.Equal("", CommonObject.DSMID);
            }
        }

        /// <summary>
        /// A ComponentHolder created here, not taken from the session, still toggles the session's
        /// pane. The first call narrows the pane to 10, sets "&lt;&lt;", and hides the accordion
        /// and the logout link; the second call restores width 300, "&gt;&gt;" and both controls.
        /// </summary>
        [Fact]
        public void EnableDisableCollapsesAndRestoresThePane()
        {
            using (var session = new AddInSession())
            {
                session.LogIn();
                session.Select(0);
                LandingPageControl landing = session.Landing;
                var holder = new ComponentHolder();
                Func<object[]> pane = () => new object[] { session.AddIn.CustomTaskPanes[0].Width, landing.toggleAddIn.Text, landing.accordion.Enabled, landing.accordion.Visible, landing.logout.Visible };
                session.Ui(() => holder.EnableDisable());
                Assert.Equal(new object[] { 10, "<<", false, false, false }, session.Ui(pane));
                session.Ui(() => holder.EnableDisable());
                Assert.Equal(new object[] { 300, ">>", true, true, true }, session.Ui(pane));
            }
        }

        [Fact]
        public void TheRibbonsSyncSearchesTheSelectedEmailAgain()
        {
            using (var session = new AddInSession())
            {
                session.LogIn();
                session.Select(2);
                Assert.Equal(new[] { "new.contact@freshmail.example", "anna.berg@syravex.example", "another.person@freshmail.example" }, Headers(session));
                lock (session.Crm.Data)
                {
                    session.Crm.Data.leads.Add(new CrmServer.Store.Person { id = 399, ownerId = 101, firstName = "Another", lastName = "Person", emailId = "another.person@freshmail.example" });
                }
                // Ribbon.Click runs onAction without checking Visible, so the sync button works
                // here even though the first test shows it hidden before login. The search runs
                // again and now finds the new lead for the third address.
                session.Ui(() => session.Ribbon.Click("SyncBtn"));
                session.WaitForSearch();
                Assert.Equal(new[] { "Lead: Another Person", "new.contact@freshmail.example", "anna.berg@syravex.example" }, Headers(session));
            }
        }

        [Fact]
        public void TheRibbonButtonHidesAndShowsThePane()
        {
            using (var session = new AddInSession())
            {
                session.Ui(() => session.Ribbon.Click("MyButton"));
                Assert.False(session.AddIn.CustomTaskPanes[0].Visible);
                Assert.Equal(Color.FromArgb(160, 160, 160), ((Bitmap)session.Ribbon["MyButton"].Image).GetPixel(0, 0));
                session.Ui(() => session.Ribbon.Click("MyButton"));
                Assert.True(session.Ui(() => session.AddIn.CustomTaskPanes[0].Control.Visible));
                Assert.Equal(Color.FromArgb(60, 170, 60), ((Bitmap)session.Ribbon["MyButton"].Image).GetPixel(0, 0));
            }
        }
    }
}
