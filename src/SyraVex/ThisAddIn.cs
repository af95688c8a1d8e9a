using System.Windows.Forms;
using SyraVex.UserControls;

namespace SyraVex
{
    public partial class ThisAddIn
    {
        /// <summary>
        /// Never shown: it only marshals calls to the UI thread, so its handle is made at start-up.
        /// </summary>
        public Form form;

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            form = new Form();
            System.IntPtr handle = form.Handle;
            ComponentHolder componentHolder = new ComponentHolder();
            componentHolder.LoadLoginPage("");
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            form.Dispose();
        }

        public Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new LanriRaRibbonControl();
        }

        /// <summary>
        /// Shows the landing page again for the current selection.
        /// </summary>
        public void OnSyncButtonClick()
        {
            ComponentHolder componentHolder = new ComponentHolder();
            componentHolder.LoadLandingPage();
        }

        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion
    }
}
