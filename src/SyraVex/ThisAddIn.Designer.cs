namespace SyraVex
{
    /// <summary>
    /// What VSTO's generated half gives the add-in: the host creates it with Outlook's Application
    /// and the task pane collection, then raises Startup and, at the end, Shutdown.
    /// </summary>
    public sealed partial class ThisAddIn
    {
        internal Microsoft.Office.Interop.Outlook.Application Application;

        public Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes { get; private set; }

        public event System.EventHandler Startup;
        public event System.EventHandler Shutdown;

        public ThisAddIn(Microsoft.Office.Interop.Outlook.Application application, Microsoft.Office.Tools.CustomTaskPaneCollection customTaskPanes)
        {
            this.Application = application;
            this.CustomTaskPanes = customTaskPanes;
            Globals.ThisAddIn = this;
            this.InternalStartup();
        }

        public void OnStartup()
        {
            Startup?.Invoke(this, System.EventArgs.Empty);
        }

        public void OnShutdown()
        {
            Shutdown?.Invoke(this, System.EventArgs.Empty);
        }
    }

    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn { get; set; }
    }
}
