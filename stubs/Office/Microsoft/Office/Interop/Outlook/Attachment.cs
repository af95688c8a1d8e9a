namespace Microsoft.Office.Interop.Outlook
{
    using Microsoft.Office.Core;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unlike Outlook's, this stub lacks DisplayName and Delete.
    /// </summary>
    [ComImport, Guid("00063007-0000-0000-C000-000000000046")]
    public interface Attachment
    {
        string FileName { [DispId(0x3704)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68)]
        void SaveAsFile([MarshalAs(UnmanagedType.BStr), In] string Path);
    }
}
