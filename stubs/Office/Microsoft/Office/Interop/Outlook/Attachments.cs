namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unlike Outlook's, this stub lacks Add and Remove.
    /// </summary>
    [ComImport, Guid("0006303C-0000-0000-C000-000000000046")]
    public interface Attachments : IEnumerable
    {
        [DispId(80)]
        int Count { get; }
        Microsoft.Office.Interop.Outlook.Attachment this[[MarshalAs(UnmanagedType.Struct), In] object Index] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)] get; }
    }
}
