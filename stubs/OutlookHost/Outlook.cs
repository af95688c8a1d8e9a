// Stand-in for Outlook's object model (no Outlook here): the objects the add-in reads, filled from mails.json.
// Only the members the add-in calls, plus a few that the host's window and tests read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public class OutlookApplication : Application
    {
        private readonly OutlookNameSpace session = new OutlookNameSpace();
        private readonly OutlookExplorer explorer = new OutlookExplorer();

        /// <summary>Reads a mails.json: the store name, its folders and its items (the explorer's list).</summary>
        public static OutlookApplication Load(string path)
        {
            var json = (IDictionary<string, object>)new JavaScriptSerializer().DeserializeObject(File.ReadAllText(path));
            var app = new OutlookApplication();
            foreach (object name in (IEnumerable)json["folders"])
            {
                app.session.Folders[(string)name] = new OutlookFolder((string)name, @"\\" + json["store"] + @"\" + name);
            }
            foreach (IDictionary<string, object> item in List(json, "items"))
            {
                OutlookItem o = Str(item, "messageClass") == "IPM.Note" ? new OutlookMail(item) : new OutlookItem();
                o.Parent = app.session.Folders[Str(item, "folder")];
                o.EntryID = Str(item, "entryId");
                o.Subject = Str(item, "subject");
                o.ReceivedTime = DateTime.Parse(Str(item, "received"), CultureInfo.InvariantCulture);
                app.explorer.Items.Add(o);
            }
            return app;
        }

        /// <summary>
        /// The type argument is ignored and the one namespace is always returned, whereas Outlook
        /// supports only "MAPI".
        /// </summary>
        public OutlookNameSpace GetNamespace(string type) { return session; }

        public OutlookExplorer ActiveExplorer() { return explorer; }

        NameSpace Application.GetNamespace(string type) { return session; }

        Explorer Application.ActiveExplorer() { return explorer; }

        internal static string Str(IDictionary<string, object> d, string key)
        {
            object v;
            return d.TryGetValue(key, out v) ? Convert.ToString(v, CultureInfo.InvariantCulture) : null;
        }

        internal static IEnumerable<IDictionary<string, object>> List(IDictionary<string, object> d, string key)
        {
            object v;
            return d.TryGetValue(key, out v) ? ((IEnumerable)v).Cast<IDictionary<string, object>>() : Enumerable.Empty<IDictionary<string, object>>();
        }

        internal static T Enum<T>(IDictionary<string, object> d, string key, T otherwise)
        {
            string s = Str(d, key);
            return s == null ? otherwise : (T)System.Enum.Parse(typeof(T), s);
        }
    }

    public class OutlookNameSpace : NameSpace
    {
        public IDictionary<string, OutlookFolder> Folders { get; } = new Dictionary<string, OutlookFolder>();

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            // Only the inbox is told apart here: any other OlDefaultFolders value gives the folder
            // named "Outbox", where Outlook returns the default folder of the kind asked for. A
            // mailbox file without a folder of that name makes this throw KeyNotFoundException.
            return Folders[folderType == OlDefaultFolders.olFolderInbox ? "Inbox" : "Outbox"];
        }
    }

    public class OutlookFolder : MAPIFolder
    {
        public OutlookFolder(string name, string folderPath)
        {
            Name = name;
            FolderPath = folderPath;
        }

        public string Name { get; }

        public string FolderPath { get; }

        /// <summary>
        /// Gives the folder name, which the host's mail list shows in its Folder column. An Outlook
        /// folder reached through COM interop gives its type name from ToString instead.
        /// </summary>
        public override string ToString() { return Name; }
    }

    /// <summary>The explorer: the list's items and the selection, which only Select changes.</summary>
    public class OutlookExplorer : Explorer
    {
        private OutlookSelection selection = new OutlookSelection(new OutlookItem[0]);

        public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;

        public IList<OutlookItem> Items { get; } = new List<OutlookItem>();

        public Selection Selection { get { return selection; } }

        public IList<OutlookItem> SelectedItems { get { return selection.Items; } }

        /// <summary>Sets the selection to these items and raises SelectionChange, as a user's click in the list does.</summary>
        public void Select(params OutlookItem[] items)
        {
            selection = new OutlookSelection(items);
            SelectionChange?.Invoke();
        }
    }

    public class OutlookSelection : Selection
    {
        internal OutlookSelection(OutlookItem[] items) { Items = Array.AsReadOnly(items); }

        public IList<OutlookItem> Items { get; }

        public int Count { get { return Items.Count; } }

        public object this[object index] { get { return Items[Convert.ToInt32(index) - 1]; } }
    }

    /// <summary>An item of a folder; one that is not a mail (e.g. IPM.Appointment) is only this.</summary>
    public class OutlookItem
    {
        public object Parent { get; internal set; }

        public string EntryID { get; internal set; }

        public string Subject { get; internal set; }

        public DateTime ReceivedTime { get; internal set; }
    }

    public class OutlookMail : OutlookItem, MailItem
    {
        internal OutlookMail(IDictionary<string, object> json)
        {
            var sender = (IDictionary<string, object>)json["sender"];
            Sender = new OutlookAddressEntry(sender);
            SenderName = OutlookApplication.Str(sender, "name");
            Importance = OutlookApplication.Enum(json, "importance", OlImportance.olImportanceNormal);
            HTMLBody = OutlookApplication.Str(json, "htmlBody");
            foreach (IDictionary<string, object> r in OutlookApplication.List(json, "recipients"))
            {
                Recipients.Items.Add(new OutlookRecipient
                {
                    Type = (int)OutlookApplication.Enum(r, "type", OlMailRecipientType.olTo),
                    AddressEntry = new OutlookAddressEntry((IDictionary<string, object>)r["entry"]),
                });
            }
            foreach (IDictionary<string, object> a in OutlookApplication.List(json, "attachments"))
            {
                Attachments.Items.Add(new OutlookAttachment(OutlookApplication.Str(a, "fileName"), Convert.FromBase64String(OutlookApplication.Str(a, "base64"))));
            }
        }

        public AddressEntry Sender { get; }

        public string SenderName { get; }

        /// <summary>SMTP address, or the Exchange (X500) address for an Exchange sender, as in Outlook.</summary>
        public string SenderEmailAddress { get { return Sender.Address; } }

        public OlImportance Importance { get; }

        public string HTMLBody { get; }

        public OutlookRecipients Recipients { get; } = new OutlookRecipients();

        public OutlookAttachments Attachments { get; } = new OutlookAttachments();

        Recipients MailItem.Recipients { get { return Recipients; } }

        Attachments MailItem.Attachments { get { return Attachments; } }
    }

    public class OutlookRecipients : Recipients
    {
        public IList<OutlookRecipient> Items { get; } = new List<OutlookRecipient>();

        public int Count { get { return Items.Count; } }

        public OutlookRecipient this[int index] { get { return Items[index - 1]; } }

        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class OutlookRecipient : Recipient
    {
        public AddressEntry AddressEntry { get; set; }

        /// <summary>An OlMailRecipientType: 1 To, 2 CC, 3 BCC.</summary>
        public int Type { get; set; }
    }

    /// <summary>
    /// An address-book entry of one of Outlook's entry types: olSmtpAddressEntry (Address is the SMTP address),
    /// olExchangeUserAddressEntry / olExchangeRemoteUserAddressEntry and olExchangeDistributionListAddressEntry
    /// (Address is the X500 address, "smtp" the PrimarySmtpAddress), olOutlookContactAddressEntry ("email1" is the
    /// contact's Email1Address).
    /// </summary>
    public class OutlookAddressEntry : AddressEntry, ExchangeUser, ExchangeDistributionList, ContactItem
    {
        internal OutlookAddressEntry(IDictionary<string, object> json)
        {
            AddressEntryUserType = OutlookApplication.Enum(json, "type", OlAddressEntryUserType.olSmtpAddressEntry);
            Address = OutlookApplication.Str(json, "address");
            PrimarySmtpAddress = OutlookApplication.Str(json, "smtp");
            Email1Address = OutlookApplication.Str(json, "email1");
        }

        public OlAddressEntryUserType AddressEntryUserType { get; }

        public string Address { get; set; }

        public string PrimarySmtpAddress { get; }

        public string Email1Address { get; }

        public ExchangeUser GetExchangeUser()
        {
            // Returns this same entry instead of a separate ExchangeUser object, so its
            // PrimarySmtpAddress is the "smtp" value read from the mailbox file. Non-Exchange
            // entries give null.
            return Is(OlAddressEntryUserType.olExchangeUserAddressEntry) || Is(OlAddressEntryUserType.olExchangeRemoteUserAddressEntry) ? this : null;
        }

        public ExchangeDistributionList GetExchangeDistributionList()
        {
            return Is(OlAddressEntryUserType.olExchangeDistributionListAddressEntry) ? this : null;
        }

        public ContactItem GetContact()
        {
            return Is(OlAddressEntryUserType.olOutlookContactAddressEntry) ? this : null;
        }

        private bool Is(OlAddressEntryUserType type) { return AddressEntryUserType == type; }
    }

    public class OutlookAttachments : Attachments
    {
        public IList<OutlookAttachment> Items { get; } = new List<OutlookAttachment>();

        public int Count { get { return Items.Count; } }

        public Attachment this[object index] { get { return Items[Convert.ToInt32(index) - 1]; } }

        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class OutlookAttachment : Attachment
    {
        public OutlookAttachment(string fileName, byte[] content)
        {
            FileName = fileName;
            Content = content;
        }

        public string FileName { get; }

        public byte[] Content { get; }

        public void SaveAsFile(string path) { File.WriteAllBytes(path, Content); }
    }
}
