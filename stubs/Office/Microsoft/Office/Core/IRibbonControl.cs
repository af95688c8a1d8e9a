// Stand-in for Office's IRibbonControl (no interop assembly here): the add-in's ribbon callbacks take it and read nothing from it.
namespace Microsoft.Office.Core
{
    public interface IRibbonControl
    {
    }
}
