namespace Microsoft.Office.Interop.Outlook
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();
}
