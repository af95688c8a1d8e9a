namespace Microsoft.Office.Interop.Outlook
{
    using Microsoft.Office.Core;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    /// <summary>
    /// Unlike Outlook's AddressEntry, this stub lacks Name, Type and others.
    /// </summary>
    [ComImport, Guid("0006304B-0000-0000-C000-000000000046")]
    public interface AddressEntry
    {
        [DispId(0x3003)]
        string Address { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(0xfaf0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ContactItem GetContact();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0xfaf1)]
        ExchangeUser GetExchangeUser();
        [DispId(0xfaf2)]
        OlAddressEntryUserType AddressEntryUserType { get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0xfaef)]
        ExchangeDistributionList GetExchangeDistributionList();
    }
}
