// Stand-in for Outlook's interop type of this name (no interop assembly here): only what the add-in calls.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlAddressEntryUserType
    {
        olExchangeUserAddressEntry = 0,
        olExchangeDistributionListAddressEntry = 1,
        olOutlookContactAddressEntry = 10,
        olExchangeRemoteUserAddressEntry = 5,
        olSmtpAddressEntry = 30
    }
}
