// Stand-in for Outlook's interop type of this name (no interop assembly here): only what the add-in calls.
namespace Microsoft.Office.Interop.Outlook
{
    public interface Selection
    {
        int Count { get; }
        /// <summary>
        /// 1-based, as Outlook's collections are.
        /// </summary>
        dynamic this[object Index] { get; }
    }
}
