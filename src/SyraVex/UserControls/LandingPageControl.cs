/*
 * Links the Outlook explorer's selection to CRM records in a task pane. When exactly one mail item
 * is selected, syncData records the sender, builds objActivity from the mail through
 * populateCommonProperties and saveAttachments, and passes the mail's addresses to a service
 * search. The search result comes back through onDone, and LoadAccordions turns it into expanders
 * for matching contacts, leads and unmatched addresses. Add-activity clicks on those expanders
 * post the shared objActivity against the chosen record. The ShowSync setting decides whether a
 * selection searches at once or waits for a click on the loader image, and loadpage must run
 * before syncData because only loadpage sets currentExplorer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using SyraVex.Service;
using SyraVex.Model;
using SyraVex.Util;
using ExpanderApp;
using Microsoft.Office.Interop.Outlook;
using Exception = System.Exception;

namespace SyraVex.UserControls
{
    public partial class LandingPageControl : UserControl
    {
        /// <summary>
        /// Builds the designer controls first, then the ComponentHolder that every notification,
        /// alert and no-email view in this control goes through.
        /// </summary>
        public LandingPageControl()
        {
            InitializeComponent();
            componentHolder = new ComponentHolder();
        }

        /// <summary>
        /// The explorer whose selection is followed. loadpage sets it, syncData reads it, and
        /// removeHandler detaches from it.
        /// </summary>
        Explorer currentExplorer = null;
        private ComponentHolder componentHolder = null;

        /// <summary>
        /// Runs only when a user name is known. A non-empty name replaces the "Logout" caption, and
        /// ShowSync is then forced to false. The designer starts the box checked, so unchecking it
        /// raises checkBox1_CheckedChanged, which also saves false. When FullName is null, the
        /// saved ShowSync value is kept.
        /// </summary>
        private void LandingPageControl_Load(object sender, EventArgs e)
        {
            if(CommonObject.FullName != null)
             {
                if(CommonObject.FullName!="") logout.Text = CommonObject.FullName;

                Properties.Settings.Default.ShowSync = false;
                checkBox1.Checked = Properties.Settings.Default.ShowSync;
             }
        }

        /// <summary>
        /// EntryID of the mail whose search was last started. syncData skips a new search when the
        /// same mail is selected again, and an empty value makes the next selection search. Error
        /// paths and non-mail selections reset it.
        /// </summary>
        public string lastMailEntryId = "";

        /// <summary>
        /// Follows the active explorer's selection, attaching the handler once however often the
        /// landing page is loaded, and shows the current selection.
        /// </summary>
        public void loadpage()
        {
            if (currentExplorer == null)
            {
                // The explorer that is active on the first call is kept for the life of the
                // control, and later calls do not switch to another explorer.
                currentExplorer = Globals.ThisAddIn.Application.ActiveExplorer();
                currentExplorer.SelectionChange += new ExplorerEvents_10_SelectionChangeEventHandler(CurrentExplorer_Event);
            }
            CurrentExplorer_Event();
        }

        /// <summary>
        /// A new delegate for the same method and instance matches the attached one, so it is
        /// removed. currentExplorer stays set, so a later loadpage sees it as non-null and does not
        /// attach the handler again.
        /// </summary>
        public void removeHandler()
        {
            if (currentExplorer != null)
            {
                currentExplorer.SelectionChange -= new ExplorerEvents_10_SelectionChangeEventHandler(CurrentExplorer_Event);
            }
        }

        /// <summary>
        /// Replaces objActivity with a new activity for the given mail, so the add-activity
        /// handlers always post the most recently processed mail. The activity is marked completed,
        /// assigned to the current user and has no reminders.
        /// </summary>
        private void populateCommonProperties(MailItem selectedEmail)
        {
            objActivity = new Activity();
            // The "zzz" format gives an offset such as "+05:30", and removing the colon leaves
            // five characters such as "+0530".
            string zone = selectedEmail.ReceivedTime.ToString("zzz").Replace(":", "");
            string startDate = selectedEmail.ReceivedTime.ToString("dd-MM-yyyy HH:mm:ss") + " " + zone;
            // In a custom format ':' is the culture's time separator, so cultures that use '.'
            // produce "14.05.09". Replacing the dots restores colons; the '-' separators are
            // literals and unaffected.
            if (startDate.IndexOf('.') != -1)
            {
                startDate = startDate.Replace(".", ":");
            }
            // 19 characters of date and time, one space and a five-character offset make 25. Any
            // other length is only logged, and the string is still used.
            if (startDate.Length != 25)
            {
                AppLogger.LogError("Date Check - mail date: " + selectedEmail.ReceivedTime + ", converted: " + startDate, null);
            }
            objActivity.subject = CommonObject.SubjectMasterData["Email"];
            objActivity.otherSubject = selectedEmail.Subject;
            List<string> emailTo = new List<string>();
            List<string> emailCc = new List<string>();
            List<string> emailBcc = new List<string>();
            // Fills the three recipient lists through ref parameters.
            CommonOutlookUtil.GetTOCCListsFromEmail(selectedEmail, ref emailTo, ref emailCc, ref emailBcc);
            objActivity.userId = CommonObject.UserId;
            objActivity.assignTo = objActivity.userId;
            objActivity.isCompleted = "Y";
            objActivity.hasReminder = "N";
            objActivity.sendReminderEmail = "N";
            objActivity.sendReminderSMS = "N";
            objActivity.participantsList = new string[] { };
            objActivity.emailListTo = emailTo.ToArray();
            objActivity.emailListCC = emailCc.ToArray();
            objActivity.emailListBCC = emailBcc.ToArray();
            objActivity.emailFrom = CommonObject.SenderEmailId;
            string priority = "";
            // Maps Outlook importance to the key names used to look up the priority master data.
            switch (selectedEmail.Importance)
            {
                case OlImportance.olImportanceHigh: priority = "High"; break;
                case OlImportance.olImportanceLow: priority = "Low"; break;
                case OlImportance.olImportanceNormal: priority = "Normal"; break;
            }
            objActivity.priority = CommonObject.PriorityMasterData[priority];
            objActivity.notes = selectedEmail.HTMLBody;
            objActivity.startDate = startDate;
            // Start, due and completed dates are all the received time, because the activity
            // records a mail that has already arrived.
            objActivity.dueDate = startDate;
            objActivity.completedDate = startDate;
            objActivity.reminderTime = "";
            objActivity.noOfAttachment = selectedEmail.Attachments.Count;
            objActivity.emailUniqueID = selectedEmail.EntryID;
            objActivity.emailType = CommonOutlookUtil.GetSelectedMailParentFolder(selectedEmail);
            // Attachment contents are read into memory here, so the temporary files are gone
            // before any activity is posted.
            objActivity.emailAttachmentMap = saveAttachments(selectedEmail);
        }

        /// <summary>
        /// Outlook can raise the event off the UI thread. In that case the method re-invokes itself
        /// synchronously through accordion.Invoke and does its work in that second call.
        /// </summary>
        public void CurrentExplorer_Event()
        {
            if (accordion.InvokeRequired)
            {
                SetOnSelectCallback d = new SetOnSelectCallback(CurrentExplorer_Event);
                accordion.Invoke(d);
            }
            else
            {
                // With ShowSync on, the loader panel is shown and no search runs until the loader
                // image is clicked.
                if (Properties.Settings.Default.ShowSync)
                {
                    accordion.Visible = false;
                    loader.panel1.Visible = true;
                    // Removed first, so each selection leaves one handler and a click one search.
                    loader.pictureBox2.Click -= new EventHandler(pictureBox2_Click);
                    loader.pictureBox2.Click += new EventHandler(pictureBox2_Click);
                }
                else
                {
                    accordion.Visible = true;
                    loader.panel1.Visible = false;
                    // Removing a handler that is not attached has no effect. Removing it here
                    // keeps a stale click from starting a second search while searches run
                    // automatically.
                    loader.pictureBox2.Click -= new EventHandler(pictureBox2_Click);
                    syncData();
                }

            }
        }

        /// <summary>
        /// Starts a search by hand when ShowSync is on.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            syncData();
        }

        /// <summary>
        /// Delegate types used to marshal onDone and CurrentExplorer_Event onto the UI thread.
        /// </summary>
        private delegate void SetCallback(string response);
        private delegate void SetOnSelectCallback();

        /// <summary>
        /// The callback handed to SearchEmailIds. It marshals itself onto the UI thread in the same
        /// way as CurrentExplorer_Event before touching any control.
        /// </summary>
        public void onDone(string resp)
        {
            if (accordion.InvokeRequired)
            {
                SetCallback d = new SetCallback(onDone);
                accordion.Invoke(d, new object[] { resp });
            }
            else
            {

                try
                {
                    // These response texts mark a failed search; the user is asked to select the
                    // email again, which searches it anew.
                    if (resp.IndexOf("Gateway") != -1 || resp == "SomeError")
                    {
                        lastMailEntryId = "";
                        loader.Visible = false;
                        componentHolder.doNotify("Please click on email again", CommonObject.Error);

                    }
                    else
                    {
                        // A null parse only clears the notice. Data that is null shows the
                        // server's message as an error. Otherwise the accordion is rebuilt and
                        // shown.
                        var response = CommonObject.GetObjectFromJSONString<SearchEmailResponse>(resp);
                        if (response != null)
                        {
                            if (response.Data != null)
                            {
                                LoadAccordions(response.Data);
                                accordion.Visible = true;
                                componentHolder.doNotify("", CommonObject.Info);
                            }
                            else
                            {
                                componentHolder.doNotify(response.message, CommonObject.Error);
                            }
                        }
                        else
                        {
                            componentHolder.doNotify("", CommonObject.Info);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Unlike the error-text branch, lastMailEntryId is kept here, so selecting the
                    // same mail again shows the accordion without starting a new search.
                    componentHolder.doNotify("Error Occured while fetching data", CommonObject.Error);
                    AppLogger.LogError("Error Occured while fetching data ", exc);
                }

            }

        }

        /// <summary>
        /// The sender is an email-address expander from GetEmailIdCollapsibleContainer, and its
        /// header label is handed over to prefill the new lead.
        /// </summary>
        public void onCreateLeadClick(object sender, System.EventArgs e)
        {
            Expander expander = ((Expander)sender);
            componentHolder.LoadAddLead(expander.headerTextLabel);

        }

        /// <summary>
        /// Same as onCreateLeadClick, but opens the add-contact view.
        /// </summary>
        public void onCreateContactClick(object sender, System.EventArgs e)
        {
            Expander expander = ((Expander)sender);
            componentHolder.LoadAddContact(expander.headerTextLabel);

        }

        /// <summary>
        /// Posts the shared objActivity against the clicked opportunity. Nothing happens before a
        /// mail has been processed, because objActivity is still null then. moduleName and moduleId
        /// are overwritten on the shared object at each click.
        /// </summary>
        public void onAddOptyAsActivityClick(object sender, System.EventArgs e)
        {
            ucOpportunity ucOpportunity = (ucOpportunity)sender;
            AppLogger.LogInfo("Add Opty as Activity ");
            if (objActivity != null)
            {
                try
                {
                    objActivity.moduleName = "Opportunity";
                    objActivity.moduleId = ucOpportunity.OptyId;
                    OutlookAddinService service = new OutlookAddinService();
                    var resp = service.AddActivity(objActivity);
                    var response = CommonObject.GetObjectFromJSONString<ResponseObject<Object>>(resp);

                    // On success the icon shows the ok image and is disabled, so this icon cannot
                    // post the activity again. On failure it stays clickable. Only this handler
                    // resizes the image to fit its picture box.
                    ucOpportunity.pctAddOpportunityActivity.Image = response.Success ? CommonObject.ResizeImage(Properties.Resources.message_ok, ucOpportunity.pctAddOpportunityActivity, true) : CommonObject.ResizeImage(Properties.Resources.message_blue, ucOpportunity.pctAddOpportunityActivity, true);
                    ucOpportunity.pctAddOpportunityActivity.Enabled = !response.Success;
                    componentHolder.doNotify(response.Message, response.Success ? CommonObject.Info : CommonObject.Error);

                }
                catch (Exception exc)
                {
                    componentHolder.doNotify("Error Occured while adding Opty as Activity", CommonObject.Error);
                    AppLogger.LogError("Error Occured while adding Opty as Activity ", exc);
                }
            }
        }

        /// <summary>
        /// Posts the activity against the account linked to the clicked contact.
        /// </summary>
        public void onAddCompanyAsActivityClick(object sender, System.EventArgs e)
        {
            ucEmailSync ucSync = ((ucEmailSync)sender);
            AppLogger.LogInfo("Add Activity against Company Clicked ");
            if (objActivity != null)
            {
                try
                {
                    objActivity.moduleName = "Account";
                    // An account id that cannot be converted throws here, and the catch reports
                    // the failure.
                    objActivity.moduleId = Convert.ToInt64(ucSync.contactData.basicDetails.accountId.defaultValue);
                    OutlookAddinService service = new OutlookAddinService();
                    var resp = service.AddActivity(objActivity);
                    var response = CommonObject.GetObjectFromJSONString<ResponseObject<object>>(resp);
                    ucSync.addAccountAsActivityIcon.Image = response.Success ? Properties.Resources.message_ok : Properties.Resources.message_blue;
                    ucSync.addAccountAsActivityIcon.Enabled = !response.Success;
                    componentHolder.doNotify(response.Message, response.Success ? CommonObject.Info : CommonObject.Error);

                }
                catch (Exception exc)
                {
                    AppLogger.LogError("Error Occured while adding Activity ", exc);
                    componentHolder.doNotify("Error occured while adding Activity on Account", CommonObject.Error);
                }
            }
        }

        /// <summary>
        /// moduleName and moduleId come from the values GetRecordCollapsibleContainer stored on the
        /// expander, so this handler serves both contact and lead expanders.
        /// </summary>
        public void onAddActivityClick(object sender, System.EventArgs e)
        {
            Expander expander = ((Expander)sender);
            AppLogger.LogInfo("Add Activity Clicked ");
            if (objActivity != null)
            {
                try
                {
                    objActivity.moduleName = expander.type;
                    objActivity.moduleId = expander.moduleId;
                    OutlookAddinService service = new OutlookAddinService();
                    var resp = service.AddActivity(objActivity);
                    var response = CommonObject.GetObjectFromJSONString<ResponseObject<Object>>(resp);
                    expander.rightPictureBox.Image = response.Success ? Properties.Resources.message_ok : Properties.Resources.message_blue;
                    expander.rightPictureBox.Enabled = !response.Success;
                    componentHolder.doNotify(response.Message, response.Success ? CommonObject.Info : CommonObject.Error);

                }
                catch (Exception exc)
                {
                    componentHolder.doNotify("Error Occured while adding Activity ", CommonObject.Error);
                    AppLogger.LogError("Error Occured while adding Activity ", exc);
                }

            }
        }

        /// <summary>
        /// Activity built for the last processed mail. It is shared by all add-activity handlers
        /// and is null until the first mail is processed.
        /// </summary>
        private Activity objActivity;
        /// <summary>
        /// Saves each attachment to a temporary folder, emptied first of what an earlier failed run
        /// left, reads the files back as bytes keyed by file name, then deletes the folder. On any
        /// exception the error is logged and the map built so far is returned, possibly empty.
        /// </summary>
        private Dictionary<string, byte[]> saveAttachments(MailItem selectedEmail)
        {
            Dictionary<string, byte[]> attachmentMap = new Dictionary<string, byte[]>();
            try
            {
                if (selectedEmail.Attachments.Count > 0)
                {
                    // A fixed folder shared by every call, so it is deleted and recreated before
                    // each use.
                    string tempFolderpath = @"C:\OutlookFileTemp\";
                    if (Directory.Exists(tempFolderpath))
                    {
                        Directory.Delete(tempFolderpath, true);
                    }
                    Directory.CreateDirectory(tempFolderpath);
                    // Outlook's Attachments collection is 1-based, so the index runs from 1 to
                    // Count.
                    for (int i = 1; i <= selectedEmail.Attachments.Count; i++)
                    {
                        // GetFileName drops any directory parts of the attachment name, and
                        // GetFullPath resolves what is left. The check skips names that resolve
                        // outside the folder or to the folder itself.
                        string attachmentPath = Path.GetFullPath(Path.Combine(tempFolderpath, Path.GetFileName(selectedEmail.Attachments[i].FileName)));
                        if (!attachmentPath.StartsWith(tempFolderpath, StringComparison.OrdinalIgnoreCase) || attachmentPath.Length <= tempFolderpath.Length)
                        {
                            AppLogger.LogError("Skipped attachment with invalid file name: " + selectedEmail.Attachments[i].FileName, null);
                            continue;
                        }
                        selectedEmail.Attachments[i].SaveAsFile(attachmentPath);
                    }

                    string[] allFileNames = Directory.GetFiles(tempFolderpath);
                    foreach (string fileName in allFileNames)
                    {
                        var file = File.ReadAllBytes(fileName);
                        // Splitting the full path on '\\' gives "C:", "OutlookFileTemp" and the
                        // file name, so index 2 is the name, for example "report.pdf" from
                        // "C:\OutlookFileTemp\report.pdf". This holds only while the folder is
                        // exactly two levels deep.
                        attachmentMap.Add(fileName.Split('\\')[2], file);
                    }
                    Directory.Delete(tempFolderpath, true);
                }
            }
            catch (Exception e)
            {
                AppLogger.LogError("Error Occured while saving attachments ", e);
            }
            return attachmentMap;
        }

        /// <summary>
        /// Builds the expander for an address with no matching record. It carries the
        /// create-contact and create-lead events, passes false where record expanders pass their
        /// permission flag, and holds an empty white panel.
        /// </summary>
        private Expander GetEmailIdCollapsibleContainer(string HeaderText)
        {

            Expander content = new Expander();
            content.BorderStyle = BorderStyle.None;
            Color headerColor = Color.FromArgb(247, 246, 244);
            ExpanderHelper.CreateLabelHeader(content, HeaderText, headerColor, Properties.Resources.minus, Properties.Resources.plus, false, 25);
            content.CreateContact += new System.EventHandler(onCreateContactClick);
            content.CreateLead += new System.EventHandler(onCreateLeadClick);

            System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
            panel.Size = new System.Drawing.Size(388, 100);
            panel.BackColor = Color.White;
            content.Content = panel;

            return content;
        }

        /// <summary>
        /// Builds a record expander. Its icon shows the ok image and is disabled when an activity
        /// already exists for the record; otherwise it shows the blue image and is clickable. type
        /// and moduleId are stored for onAddActivityClick. The callers here pass only "Contact" or
        /// "Lead", and each type gets a ucEmailSync with its own wrapper. Only contacts raise the
        /// account and opportunity activity events.
        /// </summary>
        private Expander GetRecordCollapsibleContainer(bool canAssociateActivity, String type, string moduleId, string HeaderText, bool ActivityExists, Object obj)
        {
            Expander content = new Expander();
            content.BorderStyle = BorderStyle.None;
            content.AddActivity += new System.EventHandler(onAddActivityClick);
            Color headerColor = Color.FromArgb(247, 246, 244);
            ExpanderHelper.CreateLabelHeader(content, HeaderText, headerColor, Properties.Resources.minus, Properties.Resources.plus, canAssociateActivity, 25);
            if (ActivityExists)
            {
                content.rightPictureBox.Image = Properties.Resources.message_ok;
                content.rightPictureBox.Enabled = false;
            }
            else
            {
                content.rightPictureBox.Image = Properties.Resources.message_blue;
                content.rightPictureBox.Enabled = true;
            }
            content.type = type;
            content.moduleId = Convert.ToInt64(moduleId);


            ucEmailSync innerPanel = null;
            if (type == "Contact")
            {
                innerPanel = new ucEmailSync(type, (ContactInfoWrapper)obj, null);
                innerPanel.AddCompanyAsActivity += new System.EventHandler(onAddCompanyAsActivityClick);
                innerPanel.AddOptyAsActivity += new System.EventHandler(onAddOptyAsActivityClick);

            }
            else if (type == "Lead")
            {
                innerPanel = new ucEmailSync(type, null, (LeadInfoWrapper)obj);
            }
            innerPanel.FillDetails();
            content.Content = innerPanel;
            return content;
        }

        /// <summary>
        /// Sets a label as the expander's content, as wide as the expander and as tall as given.
        /// </summary>
        private void CreateContentLabel(Expander expander, string text, int height)
        {
            Label content = new Label();
            content.Text = text;
            content.Size = new Size(expander.Width, height);
            expander.Content = content;
        }

        /// <summary>
        /// Orders the expanders as follows: the sender's contact, the sender's lead, the remaining
        /// contacts, the remaining leads, then unmatched addresses. The response lists are copied
        /// so the sender's records can be removed without changing the response. Each list must be
        /// non-null, because the List constructor throws on null, and onDone's catch then reports
        /// the error.
        /// </summary>
        public void LoadAccordions(EmailResponse response)
        {
            IList<Expander> expanders = new List<Expander>();
            Expander expander = null;
            bool isAnyAccordionLoaded = false;
            List<ContactInfoWrapper> contactList = new List<ContactInfoWrapper>(response.contactList);
            List<LeadInfoWrapper> leadList = new List<LeadInfoWrapper>(response.leadList);
            List<string> remainingEmailIds = new List<string>(response.remainingEmailIds);

            bool hasPermission = false;
            if (CommonObject.ContactModuleAccess)
            {
                string senderEmail = CommonObject.SenderEmailId;
                // Find returns the first record whose email exactly equals the sender address,
                // using case-sensitive string equality.
                var contactInfo = contactList.Find(x => x.basicDetails.email.defaultValue == senderEmail);
                if (contactInfo != null)
                {
                    // hasPermission is passed on as the expander's ability to associate
                    // activities.
                    hasPermission = CommonObject.checkPermissions(contactInfo.sharingPermission, 1);
                    expander = GetRecordCollapsibleContainer(hasPermission, "Contact", contactInfo.basicDetails.contactID.defaultValue, "Contact: " + contactInfo.basicDetails.firstName.defaultValue + " " + contactInfo.basicDetails.lastName.defaultValue, contactInfo.activityExistForContact, contactInfo);
                    expanders.Add(expander);
                    contactList.Remove(contactInfo);
                    isAnyAccordionLoaded = true;
                }
            }
            if (CommonObject.LeadModuleAccess)
            {
                string senderEmail = CommonObject.SenderEmailId;
                var leadInfo = leadList.Find(x => x.basicDetails.email.defaultValue == senderEmail);
                if (leadInfo != null)
                {
                    hasPermission = CommonObject.checkPermissions(leadInfo.sharingPermission, 2);
                    expander = GetRecordCollapsibleContainer(hasPermission, "Lead", leadInfo.basicDetails.leadID.defaultValue, "Lead: " + leadInfo.basicDetails.firstName.defaultValue + " " + leadInfo.basicDetails.lastName.defaultValue, leadInfo.activityExistForLead, leadInfo);
                    expanders.Add(expander);
                    leadList.Remove(leadInfo);
                    isAnyAccordionLoaded = true;
                }
            }

            // Module access gates contacts and leads, while unmatched addresses are always listed.
            if (CommonObject.ContactModuleAccess)
            {
                foreach (ContactInfoWrapper data in contactList)
                {
                    hasPermission = CommonObject.checkPermissions(data.sharingPermission, 1);
                    expander = GetRecordCollapsibleContainer(hasPermission, "Contact", data.basicDetails.contactID.defaultValue, "Contact: " + data.basicDetails.firstName.defaultValue + " " + data.basicDetails.lastName.defaultValue, data.activityExistForContact, data);
                    expanders.Add(expander);
                    isAnyAccordionLoaded = true;
                }
            }

            if (CommonObject.LeadModuleAccess)
            {

                foreach (LeadInfoWrapper data in leadList)
                {
                    hasPermission = CommonObject.checkPermissions(data.sharingPermission, 2);
                    expander = GetRecordCollapsibleContainer(hasPermission, "Lead", data.basicDetails.leadID.defaultValue, "Lead: " + data.basicDetails.firstName.defaultValue + " " + data.basicDetails.lastName.defaultValue, data.activityExistForLead, data);
                    expanders.Add(expander);
                    isAnyAccordionLoaded = true;
                }

            }

            foreach (string emailId in remainingEmailIds)
            {
                expanders.Add(GetEmailIdCollapsibleContainer(emailId));
                isAnyAccordionLoaded = true;
            }

            // With no expanders at all, the no-email view is shown. Otherwise all expanders are
            // added to the accordion in one call.
            if (!isAnyAccordionLoaded)
            {
                componentHolder.LoadNoEmail();
            }
            else
            {
                accordion.AddAll(expanders);
                AppLogger.LogInfo("Added  : " + expanders.Count + " Leads/Contacts in accordion");
                componentHolder.HideAlert();
            }
        }

        /// <summary>
        /// Calls the service logout, then a new ComponentHolder performs the local logout whatever
        /// the response contains.
        /// </summary>
        private void logout_Click(object sender, EventArgs e)
        {
            OutlookAddinService service = new OutlookAddinService();
            var resp = service.Logout();
            ResponseObject<object> response = CommonObject.GetObjectFromJSONString<ResponseObject<object>>(resp);
            ComponentHolder holder = new ComponentHolder();
            holder.Logout("");
        }

        /// <summary>
        /// Each click creates a new ComponentHolder to switch the add-in on or off.
        /// </summary>
        private void toggleAddIn_Click(object sender, EventArgs e)
        {
            ComponentHolder ch = new ComponentHolder();
            ch.EnableDisable();
        }

        private void messagePanel_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Shows the loader and a "Loading..." notice before reading the selection. Each branch
        /// below then replaces that state.
        /// </summary>
        public void syncData()
        {
            loader.Visible = true;
            accordion.Visible = false;
            componentHolder.doNotify("Loading...", CommonObject.Info);

            try
            {
                if (currentExplorer.Selection != null)
                {
                    if (currentExplorer.Selection.Count == 1)
                    {
                        // Selection is 1-based, so index 1 is the only selected item.
                        Object selectedObject = currentExplorer.Selection[1];
                        if (selectedObject is MailItem)
                        {
                            OutlookAddinService service = new OutlookAddinService();
                            MailItem selectedEmail = selectedObject as MailItem;
                            // Re-selecting the email already processed starts no new search and
                            // shows its records again.
                            if (lastMailEntryId == selectedEmail.EntryID)
                            {
                                accordion.Visible = true;
                                componentHolder.doNotify("", CommonObject.Info);
                                return;
                            }
                            lastMailEntryId = selectedEmail.EntryID;
                            AppLogger.LogInfo("Selected email : " + selectedEmail.EntryID);

                            componentHolder.HideAlert();
                            // The sender must be set before populateCommonProperties, which copies
                            // it into emailFrom. onDone's LoadAccordions also matches records
                            // against it.
                            CommonObject.SenderEmailId = CommonOutlookUtil.getSenderEmailAddress(selectedEmail);
                            populateCommonProperties(selectedEmail);
                            CommonObject.SelectedOutlookItem = selectedEmail;
                            string emailsToSearch = CommonOutlookUtil.GetTOCCFromEmail(selectedEmail);
                            // With no addresses to search, no request is sent and no record is
                            // found.
                            if (emailsToSearch != "")
                            {
                                // Passes onDone as the callback that receives the search result.
                                service.SearchEmailIds(emailsToSearch,selectedEmail.EntryID,onDone);
                            }
                            else
                            {
                                componentHolder.LoadNoEmail();
                            }

                        }
                        else
                        {
                            // A single item that is not a mail, such as a meeting, clears the last
                            // entry and shows the no-email view.
                            lastMailEntryId = "";
                            componentHolder.HideAlert();
                            componentHolder.LoadNoEmail();
                        }
                    }
                    else if (currentExplorer.Selection.Count > 1 || currentExplorer.Selection.Count == 0)
                    {
                        lastMailEntryId = "";
                        componentHolder.HideAlert();
                        componentHolder.LoadAlert();
                    }
                }
                else
                {
                    componentHolder.HideAlert();
                    componentHolder.LoadAlert();
                }
            }
            catch (Exception e)
            {
                // Clearing the entry lets the same mail be retried on the next selection.
                lastMailEntryId = "";
                loader.Visible = false;
                componentHolder.doNotify("Error Occured while reading the selected email", CommonObject.Error);
                AppLogger.LogError("Error Occured On Outlook Selection Event ", e);
            }
        }

        /// <summary>
        /// Saves the setting at once. CurrentExplorer_Event reads it at each selection, so the
        /// change applies from the next selection change.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ShowSync = checkBox1.Checked;
            Properties.Settings.Default.Save();
        }
    }
}
