namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    /// <summary>
    /// Unlike Outlook's, this stub lacks Name and Items.
    /// </summary>
    [ComImport, Guid("00063006-0000-0000-C000-000000000046")]
    public interface MAPIFolder
    {
        string FolderPath { [DispId(0xfa78)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
