/*
 * Switches which child control shows in the add-in's task pane, writes status messages on the
 * landing page, collapses or expands the pane, and tears the pane down and rebuilds it on logout.
 * Every view method reaches the same base panel through the first custom task pane, then hides
 * every child except those of the wanted type. The code relies on fixed positions: the child at
 * index 0 serves as the login view and as the control used for thread checks, and index 1 must be
 * the LandingPageControl. doNotify, HideAlert, LoadNoEmail, LoadEmailClickAgain and LoadLoginPage
 * re-invoke themselves through a delegate when called off the UI thread.
 */
using Sales.Outlook.Addin;
using SyraVex.UserControls;
using SyraVex.Util;
using System.Drawing;
using System.Windows.Forms;

namespace SyraVex
{
    public class ComponentHolder
    {
        #region variables
        /// <summary>
        /// Reassigned from the panel's child at index 1 on every doNotify call, so it refers to the
        /// current pane's landing page at the time of each message.
        /// </summary>
        LandingPageControl ucHomeControl;
        LoginControl ucLoginControl;
        ucHomeLogo pluginAlert;

        #endregion
        /// <summary>
        /// Lets LoadLoginPage marshal itself, with its message, onto the add-in form's thread.
        /// </summary>
        delegate void LoadLoginPageCallback(string message);

        /// <summary>
        /// This methode will be useful to show Add Contact Control
        /// </summary>
        /// <param name="emailId"></param>
        public void LoadAddContact(string emailId)
        {
            // Each child is shown or hidden by type: the AddContactControl is filled from the
            // email id before it becomes visible, and every other control, the landing page
            // included, is hidden.
            Control.ControlCollection controlCollection = getBasePagePanel().Controls;
            foreach (Control control in controlCollection)
            {
                if (control is AddContactControl)
                {
                    ((AddContactControl)control).populateAccount(emailId);
                    control.Visible = true;
                }
                else
                {
                    control.Visible = false;
                }
            }
        }

        /// <summary>
        /// This methode will be useful to show Add Lead Control
        /// </summary>
        /// <param name="emailId"></param>
        public void LoadAddLead(string emailId)
        {
            // Same pattern as LoadAddContact: the AddLeadControl is populated with the email id
            // and then shown, and every other child is hidden.
            Control.ControlCollection controlCollection = getBasePagePanel().Controls;
            foreach (Control control in controlCollection)
            {
                if (control is AddLeadControl)
                {
                    ((AddLeadControl)control).populate(emailId);
                    control.Visible = true;
                }
                else
                {
                    control.Visible = false;
                }
            }
        }

        /// <summary>
        /// This method will be useful to load LandingPageControl
        /// </summary>
        public void LoadLandingPage()
        {
            // Master data is fetched only when either cached set is missing; if that load returns
            // false, the panel's visibility is left exactly as it was.
            bool loadData = true;
            if (CommonObject.PriorityMasterData == null || CommonObject.SubjectMasterData == null)
            {
                loadData = CommonOutlookUtil.loadMasterData();
            }

            if (loadData)
            {
                Control.ControlCollection controlCollection = getBasePagePanel().Controls;
                foreach (Control control in controlCollection)
                {
                    if (control is LandingPageControl)
                    {
                        ((LandingPageControl)control).lastMailEntryId = "";
                        control.Visible = true;
                    }
                    else
                    {
                        control.Visible = false;
                    }
                }
                // After the loop, so that the view the selection calls for is not hidden again.
                ((LandingPageControl)controlCollection[1]).loadpage();
            }
        }

        /// <summary>
        /// This methode will be useful to hide login page
        /// </summary>
        public void hideLogin()
        {
            // Hides only the child at index 0, which is treated as the login view; the other
            // children keep their visibility.
            getBasePagePanel().Controls[0].Visible = false;
        }

        /// <summary>
        /// Used by doNotify to call itself back on the UI thread with the same text and message
        /// type.
        /// </summary>
        delegate void SetTextCallback(string text, string messagetype);

        /// <summary>
        /// this methode will be useful to display needed message
        /// </summary>
        /// <param name="text"></param>
        /// <param name="messagetype"></param>
        public void doNotify(string text, string messagetype)
        {
            // The cast throws InvalidCastException if index 1 is not a LandingPageControl.
            ucHomeControl = (LandingPageControl)getBasePagePanel().Controls[1];
            // Off the UI thread, the call is re-sent through Invoke to the landing page's thread,
            // which blocks until the nested doNotify finishes.
            if (ucHomeControl.lblMessage.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(doNotify);
                ucHomeControl.Invoke(d, new object[] { text, messagetype });
            }
            else
            {
                ucHomeControl.lblMessage.Text = text;
                // Only the exact empty string hides the banner; null text goes to the else branch
                // and shows an empty banner. Example: empty text puts panel1 at y 39, while any
                // message moves it down to y 75, which leaves 36 pixels for the banner.
                if (text == "")
                {
                    ucHomeControl.messagePanel.Visible = false;
                    ucHomeControl.panel1.Location = new Point(0, 39);
                }
                else
                {
                    // Any message type other than CommonObject.Error gets the green background.
                    ucHomeControl.messagePanel.BackColor = (messagetype == CommonObject.Error ? Color.Red : Color.FromArgb(146, 207, 92));
                    ucHomeControl.messagePanel.Visible = true;
                    ucHomeControl.panel1.Location = new Point(0, 75);
                }
            }
        }

        /// <summary>
        /// This will useful to logout,clear all previous sessions and load logout page
        /// </summary>
        /// <param name="message"></param>
        public void Logout(string message)
        {
            // Order matters: shared session state is cleared first, then every task pane is
            // removed, and only then does LoadLoginPage add a fresh pane, so the new pane lands at
            // index 0, where getBasePagePanel looks.
            CommonObject.onLogout();
            RemoveAllPanes();
            LoadLoginPage(message);
        }

        /// <summary>
        /// This methode is useful to remove AddIn
        /// </summary>
        private void RemoveAllPanes()
        {
            // Always works on pane 0: after RemoveAt(0) the next pane moves into index 0, so
            // removeHandler runs on each pane's landing page before that pane is removed, and the
            // loop stops when the collection is empty.
            while (Globals.ThisAddIn.CustomTaskPanes.Count > 0)
            {
                LandingPageControl landingPage = (LandingPageControl)getBasePagePanel().Controls[1];
                landingPage.removeHandler();

                Globals.ThisAddIn.CustomTaskPanes.RemoveAt(0);
            }
        }

        /// <summary>
        /// This methode will useful to toggle plugin control
        /// </summary>
        public void EnableDisable()
        {
            // The accordion's Enabled flag holds the toggle state: enabled means expanded, so a
            // call collapses the pane, and disabled means collapsed, so a call expands it.
            LandingPageControl landingPage = (LandingPageControl)getBasePagePanel().Controls[1];
            if (landingPage.accordion.Enabled)
            {
                // Collapsing hides the landing page content, clears any message and narrows pane 0
                // to a 10-pixel strip that holds only the toggle button, docked left and showing
                // "<<".
                landingPage.logout.Visible = false;
                landingPage.toggleAddIn.Dock = DockStyle.Left;
                landingPage.toggleAddIn.Text = "<<";
                landingPage.accordion.Enabled = false;
                landingPage.accordion.Visible = false;
                landingPage.pictureBox1.Visible = false;
                landingPage.loader.Visible = false;
                landingPage.messagePanel.Visible = false;
                landingPage.lblMessage.Text = "";
                Globals.ThisAddIn.CustomTaskPanes[0].DockPosition = Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionRight;
                Globals.ThisAddIn.CustomTaskPanes[0].Width = 10;

            }
            else
            {
                // Expanding restores the logout link, accordion and picture and widens the pane to
                // 300, but leaves the loader and message panel hidden until doNotify shows a
                // message.
                landingPage.logout.Visible = true;
                landingPage.toggleAddIn.Dock = DockStyle.Right;
                landingPage.toggleAddIn.Text = ">>";
                landingPage.accordion.Enabled = true;
                landingPage.accordion.Visible = true;
                landingPage.pictureBox1.Visible = true;
                Globals.ThisAddIn.CustomTaskPanes[0].Width = 300;
                Globals.ThisAddIn.CustomTaskPanes[0].DockPosition = Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionRight;
            }

        }

        /// <summary>
        /// Parameterless callback reused by HideAlert, LoadNoEmail and LoadEmailClickAgain to
        /// re-enter on the UI thread.
        /// </summary>
        delegate void HideAlertCallback();

        /// <summary>
        /// This methode will be useful to hide alert home logo page
        /// </summary>
        public void HideAlert()
        {
            // The thread check and the Invoke both go through the child at index 0, and the whole
            // method then runs again on that thread.
            if (getBasePagePanel().Controls[0].InvokeRequired)
            {
                HideAlertCallback d = new HideAlertCallback(HideAlert);
                getBasePagePanel().Controls[0].Invoke(d);
            }
            else
            {
                Control.ControlCollection controlCollection = getBasePagePanel().Controls;
                foreach (Control control in controlCollection)
                {
                    // Only LandingPageControl children stay visible.
                    control.Visible = control is LandingPageControl ? true : false;
                }
            }
        }

        /// <summary>
        /// This methode will be useful to load alert home logo page
        /// </summary>
        public void LoadAlert()
        {
            Control.ControlCollection controlCollection = getBasePagePanel().Controls;
            foreach (Control control in controlCollection)
            {
                // Only ucHomeLogo children stay visible; all others are hidden.
                control.Visible = control is ucHomeLogo ? true : false;
            }
        }

        /// <summary>
        /// This methode will be useful to load no email foundcontrol
        /// </summary>
        public void LoadNoEmail()
        {
            // Off the UI thread, the method re-invokes itself on the thread that owns the child at
            // index 0.
            if (getBasePagePanel().Controls[0].InvokeRequired)
            {
                HideAlertCallback d = new HideAlertCallback(LoadNoEmail);
                getBasePagePanel().Controls[0].Invoke(d);
            }
            else
            {
                Control.ControlCollection controlCollection = getBasePagePanel().Controls;
                foreach (Control control in controlCollection)
                {
                    control.Visible = control is NoEmailFoundControl ? true : false;
                }
            }
        }

        /// <summary>
        /// This methode will be useful to load email again control
        /// </summary>
        public void LoadEmailClickAgain()
        {
            if (getBasePagePanel().Controls[0].InvokeRequired)
            {
                // Off the UI thread this marshals to LoadNoEmail rather than to itself; both paths
                // end in the same state, with only NoEmailFoundControl children visible.
                HideAlertCallback d = new HideAlertCallback(LoadNoEmail);
                getBasePagePanel().Controls[0].Invoke(d);
            }
            else
            {
                Control.ControlCollection controlCollection = getBasePagePanel().Controls;
                foreach (Control control in controlCollection)
                {
                    control.Visible = control is NoEmailFoundControl ? true : false;
                }
            }
        }

        #region Privatemethods
        /// <summary>
        /// Every view method depends on this lookup: the first child of pane 0's root control, cast
        /// to Panel. When no task pane exists, the index into CustomTaskPanes fails, so this cannot
        /// be used between RemoveAllPanes and LoadLoginPage.
        /// </summary>
        private Panel getBasePagePanel()
        {
            return (Panel)Globals.ThisAddIn.CustomTaskPanes[0].Control.Controls[0];
        }

        /// <summary>
        /// This methode will be useful to load login page
        /// </summary>
        /// <param name="message"></param>
        public void LoadLoginPage(string message)
        {
            // The thread check uses the add-in form because after RemoveAllPanes there is no task
            // pane to marshal through.
            if (Globals.ThisAddIn.form.InvokeRequired)
            {
                LoadLoginPageCallback d = new LoadLoginPageCallback(LoadLoginPage);
                Globals.ThisAddIn.form.Invoke(d, new object[] { message });
            }
            else
            {
                // A new BaseContainer receives the message and is wrapped in a new task pane shown
                // at 320 pixels wide; existing panes are not removed here, so Logout clears them
                // first.
                BaseContainer baseControl = new BaseContainer(message);
                Microsoft.Office.Tools.CustomTaskPane taskpane = Globals.ThisAddIn.CustomTaskPanes.Add(baseControl, "LanriRa Add-In");
                taskpane.Visible = true;
                taskpane.Width = 320;
            }
        }

        #endregion
    }
}
