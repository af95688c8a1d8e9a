using System;
using System.Collections.Generic;
using System.Linq;
using OutlookHost;
using Sales.Outlook.Addin;
using SyraVex.Service;
using SyraVex.Util;
using Xunit;

namespace SyraVex.Tests
{
    /// <summary>
    /// The rules the jobs rest on: reading addresses and folders from Outlook's items, the input
    /// checks, master data, sharing permissions and the token check.
    /// </summary>
    public class RuleTests
    {
        private static OutlookMail Mail(int index)
        {
            // Casts the item at the index in the active explorer, so a non-mail item at that index
            // throws InvalidCastException.
            return (OutlookMail)OutlookApplication.Load(AddInSession.Mails).ActiveExplorer().Items[index];
        }

        [Fact]
        public void AddressesAreResolvedByEntryTypeAndListedOnce()
        {
            // Exchange sender, SMTP recipient, Outlook contacts ("/cn=" and SMTP form) and distribution list.
            Assert.Equal("\"paul.meier@contoso.example\",\"anna.berg@syravex.example\",\"sara.lind@fabrikam.example\",\"tom.reed@fabrikam.example\",\"sales-team@syravex.example\"", CommonOutlookUtil.GetTOCCFromEmail(Mail(3)));

            // The sender is added again as a recipient of type 2 to show that an address already
            // listed is not written a second time.
            OutlookMail mail = Mail(0);
            mail.Recipients.Items.Add(new OutlookRecipient { Type = 2, AddressEntry = mail.Sender });
            Assert.Equal("\"lena.novak@northwind.example\",\"anna.berg@syravex.example\",\"paul.meier@contoso.example\",\"mia.costa@costadigital.example\"", CommonOutlookUtil.GetTOCCFromEmail(mail));

            List<string> to = new List<string>(), cc = new List<string>(), bcc = new List<string>();
            // The lists are passed by ref and filled by kind; this mail has no CC, so cc stays
            // empty.
            CommonOutlookUtil.GetTOCCListsFromEmail(Mail(4), ref to, ref cc, ref bcc);
            Assert.Equal(new[] { "lena.novak@northwind.example" }, to);
            Assert.Empty(cc);
            Assert.Equal(new[] { "sara.lind@fabrikam.example" }, bcc);
        }

        [Fact]
        public void TheParentFolderTellsIncomingFromOutgoing()
        {
            // Mail 0 sits in an incoming folder and gives "I"; mail 4 sits in an outgoing folder
            // and gives "O".
            Assert.Equal("I", CommonOutlookUtil.GetSelectedMailParentFolder(Mail(0)));
            Assert.Equal("O", CommonOutlookUtil.GetSelectedMailParentFolder(Mail(4)));
        }

        [Fact]
        public void EmailAndMobileChecks()
        {
            Assert.True(CommonOutlookUtil.ValidateEmail("anna.berg@syravex.example"));
            // An address without a dotted domain fails, and so does one that starts with a digit.
            Assert.False(CommonOutlookUtil.ValidateEmail("anna.berg@syravex"));
            Assert.False(CommonOutlookUtil.ValidateEmail("1anna@syravex.example"));
            Assert.True(CommonOutlookUtil.ValidateMobileNumber("9876543210"));
            // A mobile number must be ten digits with no leading zero; nine digits or any letter,
            // at the start or in the middle, fails.
            Assert.False(CommonOutlookUtil.ValidateMobileNumber("0123456789"));
            Assert.False(CommonOutlookUtil.ValidateMobileNumber("987654321"));
            Assert.False(CommonOutlookUtil.ValidateMobileNumber("x876543210"));
            Assert.False(CommonOutlookUtil.ValidateMobileNumber("98765abcde"));
        }

        [Fact]
        public void ARecordsOwnerOrAHighEnoughSharingPermissionMayLogActivities()
        {
            // A null first argument passes whatever the second is; otherwise a value equal to the
            // second passes and a lower one fails.
            Assert.True(CommonObject.checkPermissions(null, 2));
            Assert.True(CommonObject.checkPermissions(2, 2));
            Assert.False(CommonObject.checkPermissions(1, 2));
            Assert.False(CommonObject.checkPermissions(0, 1));
        }

        [Fact]
        public void MasterDataThatCantBeReadLeavesTheEarlierMaps()
        {
            // The server's lambda reads this variable on each request, so reassigning it changes
            // the next reply.
            string reply = "";
            using (var server = new ScriptedServer(op => Tuple.Create(200, reply)))
            {
                OutlookAddinService.basePath = server.BaseUrl;
                var priority = new Dictionary<string, int> { { "High", 1 } };
                // Seeds a known map so the test can check that failed loads keep this same
                // instance.
                CommonObject.PriorityMasterData = priority;

                reply = "<html>502 Bad Gateway</html>";
                // A non-JSON body makes the load report false rather than throw.
                Assert.False(CommonOutlookUtil.loadMasterData());
                reply = "{\"success\":true,\"Data\":{\"total\":2,\"masterList\":[{\"masterDataId\":1,\"masterDataValue\":\"High\",\"masterDataType\":\"priority\"},{\"masterDataId\":2,\"masterDataValue\":\"High\",\"masterDataType\":\"priority\"}]}}";
                // Two priority entries with the same value "High" make the load throw
                // ArgumentException, and Assert.Same shows the earlier map object is still in
                // place.
                Assert.Throws<ArgumentException>(() => CommonOutlookUtil.loadMasterData());
                Assert.Same(priority, CommonObject.PriorityMasterData);

                reply = reply.Replace("\"masterDataId\":2,\"masterDataValue\":\"High\"", "\"masterDataId\":2,\"masterDataValue\":\"Low\"");
                // With distinct values the load succeeds and the keys keep their reply order:
                // "High", then "Low".
                Assert.True(CommonOutlookUtil.loadMasterData());
                Assert.Equal(new[] { "High", "Low" }, CommonObject.PriorityMasterData.Keys);
            }
        }

        [Fact]
        public void TheTokenCheckEndsASessionItCantRenew()
        {
            using (var session = new AddInSession())
            using (var server = new ScriptedServer(op => op == "refreshToken" ? Tuple.Create(500, "") : Tuple.Create(401, "{\"message\":\"Unknown access token\"}")))
            {
                OutlookAddinService.basePath = server.BaseUrl;
                // A refresh that fails outright is taken for a gateway error: the session stays.
                CommonObject.DSMID = "dsm-101";
                // The service returns the 401 body, and the server saw one getMasterData call
                // followed by one refresh attempt.
                Assert.Contains("Unknown access token", new OutlookAddinService().GetMasterData());
                Assert.Equal(new[] { "getMasterData", "refreshToken" }, server.Operations);
                Assert.Equal("dsm-101", CommonObject.DSMID);
                // Every other call checks the token once too: one refresh, not one for each branch.
                var service = new OutlookAddinService();
                foreach (Action call in new Action[] { () => service.AuthenticateUser("anna.berg@syravex.example", "anna-pass-1"), () => service.AddActivity(new Model.Activity { startDate = "" }), () => service.SaveLead(new Model.Lead()), () => service.SaveContact(new Model.Contact()), () => service.GetAccountListByUser() })
                {
                    server.Operations.Clear();
                    call();
                    Assert.Equal("refreshToken", server.Operations.Last());
                    // Exactly two requests, the call and then a single refresh, show the token is
                    // checked once per call.
                    Assert.Equal(2, server.Operations.Count);
                }

                // Without a session there is nothing to refresh: it logs out at once.
                CommonObject.DSMID = "";
                server.Operations.Clear();
                // With no DSMID the 401 goes straight to logout without a refresh, and the
                // session's view becomes the login control.
                session.Ui(() => new OutlookAddinService().GetMasterData());
                Assert.Equal(new[] { "getMasterData", "logout" }, server.Operations);
                var login = Assert.IsType<LoginControl>(session.View);
                Assert.Equal("Session has expired and must log in again", session.Ui(() => login.lblMessage.Text));
            }
        }
    }
}
