namespace Microsoft.Office.Core
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unlike the Office IRibbonUI, this stub lacks Invalidate.
    /// </summary>
    [ComImport, Guid("000C03A7-0000-0000-C000-000000000046")]
    public interface IRibbonUI
    {
        [DispId(2)]
        void InvalidateControl([In, MarshalAs(UnmanagedType.BStr)] string ControlID);
    }
}
