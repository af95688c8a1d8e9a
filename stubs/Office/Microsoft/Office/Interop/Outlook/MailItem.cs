// Stand-in for Outlook's interop type of this name (no interop assembly here): only what the add-in calls.
namespace Microsoft.Office.Interop.Outlook
{
    using System;

    public interface MailItem
    {
        dynamic Parent { get; }
        AddressEntry Sender { get; }
        string SenderEmailAddress { get; }
        Recipients Recipients { get; }
        DateTime ReceivedTime { get; }
        string Subject { get; }
        OlImportance Importance { get; }
        string HTMLBody { get; }
        Attachments Attachments { get; }
        string EntryID { get; }
    }
}
