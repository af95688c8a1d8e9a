namespace Microsoft.Office.Core
{
    using System.Runtime.InteropServices;

    public enum MsoCTPDockPosition
    {
        msoCTPDockPositionBottom = 3,
        msoCTPDockPositionFloating = 4,
        msoCTPDockPositionLeft = 0,
        msoCTPDockPositionRight = 2,
        msoCTPDockPositionTop = 1
    }
}
