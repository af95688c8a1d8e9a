namespace Microsoft.Office.Core
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoCTPDockPosition")]
    public enum MsoCTPDockPosition
    {
        msoCTPDockPositionBottom = 3,
        msoCTPDockPositionFloating = 4,
        msoCTPDockPositionLeft = 0,
        msoCTPDockPositionRight = 2,
        msoCTPDockPositionTop = 1
    }
}
