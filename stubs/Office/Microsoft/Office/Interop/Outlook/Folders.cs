// Stand-in for Outlook's interop type of this name (no interop assembly here): only what the add-in calls.
namespace Microsoft.Office.Interop.Outlook
{
    public interface Folders
    {
        dynamic Parent { get; }
    }
}
