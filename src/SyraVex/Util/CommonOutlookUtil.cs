/*
 * Static helpers for an Outlook add-in. One loads master data from a service response into shared
 * lookup dictionaries on CommonObject. Others read Outlook mail items to classify the folder and
 * collect sender and recipient SMTP addresses, and the rest validate text and update a form label.
 * Address resolution runs from the public GetTOCCFromEmail and GetTOCCListsFromEmail through the
 * private GetEmail, which uses GetEmailID for Exchange-style contact addresses. Both recipient
 * readers release the mail's Recipients COM object when they finish, even after an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyraVex.Util;
using System.Windows.Forms;
using System.Net.Mail;

namespace SyraVex.Util
{
    public class CommonOutlookUtil
    {
         /// <summary>
         /// Returns true once the response and its Data are non-null, even if the list has no
         /// entries. Otherwise it returns false and leaves the shared dictionaries as they were. No
         /// exception is caught here.
         /// </summary>
         public static bool loadMasterData()
        {
            bool status=false;
             SyraVex.Service.OutlookAddinService outlookAddinSrv = new SyraVex.Service.OutlookAddinService();
             String masterDataResponse = outlookAddinSrv.GetMasterData();
             SyraVex.Model.ResponseObject<SyraVex.Model.MasterData> response = CommonObject.GetObjectFromJSONString<SyraVex.Model.ResponseObject<SyraVex.Model.MasterData>>(masterDataResponse);
             // Each master type gets its own value-to-id map. The maps are built locally and
             // published together only after the loop finishes, so an exception part way through
             // leaves the previous CommonObject maps in place.
             var priority = new Dictionary<string, int>();
             var subject = new Dictionary<string, int>();

             var leadStatus = new Dictionary<string, int>();

            if (response != null)
            {
                if (response.Data != null)
                {

                    status = true;
                    // A null masterList throws here. Entries whose type is none of the three
                    // strings are ignored, and the comparisons are exact and case-sensitive.
                    foreach (SyraVex.Model.MasterObject masterObject in response.Data.masterList)
                    {
                        if (masterObject.masterDataType == "priority")
                        { 
                            // Dictionary.Add throws ArgumentException if the same masterDataValue
                            // appears twice within one type; the same value may still appear under
                            // different types.
                            priority.Add(masterObject.masterDataValue, masterObject.masterDataId);
                        
                        }
                        if (masterObject.masterDataType == "activitySubject")
                        {
                            subject.Add(masterObject.masterDataValue, masterObject.masterDataId);
                        }
                        if (masterObject.masterDataType =="leadStatus")
                        {
                            leadStatus.Add(masterObject.masterDataValue, masterObject.masterDataId);
                        }
                    }
                    CommonObject.PriorityMasterData = priority;
                    CommonObject.SubjectMasterData = subject;
                    CommonObject.LeadStatusMasterData = leadStatus;
                } 
            }
            return status;
        }

         /// <summary>
         /// Returns "I" when the parent folder path contains "Inbox", "O" when it contains "Sent
         /// Items", and "" otherwise. The substring test also matches subfolders, so a path ending
         /// in "\Inbox\Projects" yields "I".
         /// </summary>
         public static string GetSelectedMailParentFolder(Microsoft.Office.Interop.Outlook.MailItem selObject)
        {
            String emailType = "";
            if (selObject != null)
            {
                 Microsoft.Office.Interop.Outlook.MAPIFolder folder = selObject.Parent;
                if (folder.FolderPath.Contains("Inbox"))
                {
                    emailType = "I";
                }
                else if (folder.FolderPath.Contains("Sent Items"))
                {
                    emailType = "O";
                }

            }
            else
            {
                // A null item is treated as outgoing mail: "O" is returned when the default Outbox
                // folder's path contains "Outbox", else "".
                Microsoft.Office.Interop.Outlook.MAPIFolder fldOutbox = Globals.ThisAddIn.Application.GetNamespace("MAPI").GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderOutbox);

                if (fldOutbox.FolderPath.Contains("Outbox"))
                {
                    emailType = "O";

                }
            }
            return emailType;
        }

         /// <summary>
         /// mail must be non-null because Sender is read first. Exchange senders resolve to the
         /// primary SMTP address, and other senders use SenderEmailAddress as Outlook reports it.
         /// Returns "" when there is no Sender or the Exchange user cannot be fetched.
         /// </summary>
         public static string getSenderEmailAddress(Microsoft.Office.Interop.Outlook.MailItem mail)
        {
            Microsoft.Office.Interop.Outlook.AddressEntry sender = mail.Sender;
            string SenderEmailAddress = "";

             if (sender != null)
             {
                 //Now we have an AddressEntry representing the Sender
                 if
                     (sender.AddressEntryUserType
                     == Microsoft.Office.Interop.Outlook.OlAddressEntryUserType.olExchangeUserAddressEntry
                     || sender.AddressEntryUserType
                     == Microsoft.Office.Interop.Outlook.OlAddressEntryUserType.olExchangeRemoteUserAddressEntry
                     )
                 {
                     //Use the ExchangeUser object PrimarySMTPAddress
                     Microsoft.Office.Interop.Outlook.ExchangeUser exchUser = sender.GetExchangeUser();
                     if (exchUser != null)
                     {
                         SenderEmailAddress = exchUser.PrimarySmtpAddress;
                     }
                 }
                 else
                 {
                     SenderEmailAddress = mail.SenderEmailAddress;
                 }
             }
             return SenderEmailAddress;
        }

         /// <summary>
         /// The type checks are separate ifs, but an entry has one type, so at most one branch sets
         /// the result. Any other entry type returns "".
         /// </summary>
         private static string GetEmail(Microsoft.Office.Interop.Outlook.AddressEntry address)
         {
             string email = "";
             if (address.AddressEntryUserType == Microsoft.Office.Interop.Outlook.OlAddressEntryUserType.olExchangeUserAddressEntry
                     || address.AddressEntryUserType == Microsoft.Office.Interop.Outlook.OlAddressEntryUserType.olExchangeRemoteUserAddressEntry)
             {
                 //Use the ExchangeUser object PrimarySMTPAddress
                 Microsoft.Office.Interop.Outlook.ExchangeUser exchUser = address.GetExchangeUser();
                 if (exchUser != null)
                 {
                     email = exchUser.PrimarySmtpAddress;
                 }
             }
             
             if (address.AddressEntryUserType == Microsoft.Office.Interop.Outlook.OlAddressEntryUserType.olExchangeDistributionListAddressEntry)
             {
                 Microsoft.Office.Interop.Outlook.ExchangeDistributionList exchangeDL = address.GetExchangeDistributionList();
                 email = exchangeDL.PrimarySmtpAddress;
             }

             if (address.AddressEntryUserType == Microsoft.Office.Interop.Outlook.OlAddressEntryUserType.olOutlookContactAddressEntry)
             {
                 Microsoft.Office.Interop.Outlook.ContactItem contact = address.GetContact();
                 // Only an Exchange ("/cn=") form goes through GetEmailID; an SMTP address is kept.
                 string contactEmail = contact.Email1Address ?? "";
                 // The contact's address is lower-cased here only when it goes through GetEmailID.
                 email = contactEmail.ToLower().Contains("/cn=") ? GetEmailID(contactEmail,true) : contactEmail;
             }

             if (address.AddressEntryUserType == Microsoft.Office.Interop.Outlook.OlAddressEntryUserType.olSmtpAddressEntry)
             {
                 email = address.Address;
             }

             return email;
         }

         private static string GetEmailID(string strEmail,bool domain)
         {
             String emailID = "";
             strEmail = (strEmail ?? "").ToLower();
             //checking whether the email is extracted in Exchange User format from the email Address. since it seemed to be fine every time when emailaddress was extracted from this 
             if (!string.IsNullOrEmpty(strEmail) && strEmail.LastIndexOf("/cn=") > 0 && strEmail.Length - 1 > strEmail.LastIndexOf("/cn=") + 4)
             {
                 emailID = strEmail.Substring(strEmail.LastIndexOf("/cn=") + 4);//to get the userid from exchange
                 if (domain)
                 {
                     if (!string.IsNullOrEmpty(emailID) && !emailID.Contains("@"))
                         emailID += "@domain.com";
                 }
             }
             return emailID;
         }

         public static string GetTOCCFromEmail(Microsoft.Office.Interop.Outlook.MailItem email)
         {
             List<string> emailList = new List<string>();
             string emailAddress = "";
             string tempEmailAddress = "";
             try
             {
                 emailAddress = CommonOutlookUtil.getSenderEmailAddress(email);
                 if (emailAddress != "")
                 {
                     // The sender is added first, so a recipient with the same address is dropped
                     // by the quoted duplicate check below.
                     emailList.Add("\"" + emailAddress + "\"");
                 }
               
                 foreach (Microsoft.Office.Interop.Outlook.Recipient recipient in email.Recipients)
                 {
                     emailAddress = GetEmail(recipient.AddressEntry);
                     // Recipients that resolve to "" are left out here, unlike
                     // GetTOCCListsFromEmail, which keeps one "" per list.
                     if (emailAddress != "")
                     {
                         tempEmailAddress = "\"" + emailAddress + "\"";
                         if (!emailList.Contains(tempEmailAddress))
                         {
                             emailList.Add(tempEmailAddress);
                         }
                     }
                 }
                 return string.Join(",", emailList);
             }
             catch (Exception ex)
             {
                 AppLogger.LogError("Error Occured while reading the email addresses ", ex);
                 return null;
             }
             finally
             {
                 // Runs after either return and releases the Recipients COM object even when an
                 // error was logged.
                 if (email.Recipients != null && System.Runtime.InteropServices.Marshal.IsComObject(email.Recipients))
                     System.Runtime.InteropServices.Marshal.ReleaseComObject(email.Recipients);
             }
         }

         /// <summary>
         /// Appends unquoted addresses to the caller's lists and keeps what they already hold.
         /// Entries are sorted by recipient type and deduplicated per list. An unresolved recipient
         /// adds "" once per list. Exceptions are logged, and the lists can be left partly
         /// filled.
         /// </summary>
         public static void GetTOCCListsFromEmail(Microsoft.Office.Interop.Outlook.MailItem email, ref List<string> toEmailList, ref List<string> ccEmailList, ref List<string> bccEmailList)
         {
             string recemail = "";
            try
            {
                foreach (Microsoft.Office.Interop.Outlook.Recipient recipient in email.Recipients)
                {
                    // The ?? "" keeps a null address out of the lists; the result is then compared
                    // and added like any other string.
                    recemail = GetEmail(recipient.AddressEntry) ?? "";
                    // Type is an int, so each enum value is cast before comparing; a recipient of
                    // any other type is not added to any list.
                    if (recipient.Type == (int)Microsoft.Office.Interop.Outlook.OlMailRecipientType.olTo)
                    {
                        if (!toEmailList.Contains(recemail))
                        {
                            toEmailList.Add(recemail);
                        }
                    }
                    else if (recipient.Type == (int)Microsoft.Office.Interop.Outlook.OlMailRecipientType.olCC)
                    {
                        if (!ccEmailList.Contains(recemail))
                        {
                            ccEmailList.Add(recemail);
                        }
                    }
                    else if (recipient.Type == (int)Microsoft.Office.Interop.Outlook.OlMailRecipientType.olBCC)
                    {
                        if (!bccEmailList.Contains(recemail))
                        {
                            bccEmailList.Add(recemail);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.LogError("Error Occured while reading the recipients ", ex);
            }
            finally
            {
                if (email.Recipients != null && System.Runtime.InteropServices.Marshal.IsComObject(email.Recipients))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(email.Recipients);
            }

         }

         public static bool ValidateEmail(string email)
         {
             System.Text.RegularExpressions.Regex emailvalidator = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z][\w\.-]*[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$");
             return emailvalidator.IsMatch(email);
         }

         public static bool ValidateMobileNumber(string mobilenumber)
         {
             System.Text.RegularExpressions.Regex mobileNumberValidator = new System.Text.RegularExpressions.Regex(@"^[0-9]+$");
             // Accepts exactly 10 digits whose first digit is not 0.
             // Example: "9876543210" passes, "0123456789" fails. Null input throws from IsMatch.
             return mobileNumberValidator.IsMatch(mobilenumber) && mobilenumber.Length == 10 && !mobilenumber.StartsWith("0");
         }

         /// <summary>
         /// A null label is ignored. Otherwise the text is always set and show decides visibility,
         /// so passing false hides the label but still stores msg.
         /// </summary>
         public static void DisplayMessage(Label lblMessage, string msg, bool show) {
             if (lblMessage != null)
             {
                 lblMessage.Text = msg;
                 lblMessage.Visible = show;
             }
         }
    }
}
