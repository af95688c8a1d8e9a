/*
 * Supplies Outlook's ribbon with its XML layout and callbacks: the layout comes from an embedded
 * resource, the images come from project resources, and the button clicks act on the add-in's
 * first task pane. Ribbon_Load stores the ribbon UI so that later clicks can call
 * InvalidateControl, which makes Office query the image callbacks again; a click that arrived
 * before Ribbon_Load would find a null ribbon.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;
using System.Reflection;
using System.IO;
using SyraVex.Properties;
using System.Drawing;

namespace SyraVex.UserControls
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class LanriRaRibbonControl : Microsoft.Office.Core.IRibbonExtensibility
    {
        private Microsoft.Office.Core.IRibbonUI ribbon;
        public bool isButtonEnabled = true;
        public bool isSyncButtonVisible = false;
        public LanriRaRibbonControl()
        {
        }

        public Bitmap GetSyncImage(Microsoft.Office.Core.IRibbonControl control)
        {
            return global::SyraVex.Properties.Resources.refresh_24;
        }

        public Bitmap GetCustomImage(Microsoft.Office.Core.IRibbonControl control)
        {
            // Picks the icon from isButtonEnabled, which OnMyButtonClick keeps in step with pane
            // 0's visibility.
            return isButtonEnabled ? global::SyraVex.Properties.Resources.active : global::SyraVex.Properties.Resources.inactive;
        }

        public string GetCustomUI(string ribbonID)
        {
            // Only the Outlook explorer window gets the custom ribbon; every other ribbon id gets
            // null, so no XML is supplied for it.
            switch (ribbonID)
            {
                case "Microsoft.Outlook.Explorer":
                    return GetResourceText("SyraVex.UserControls.LanriRaRibbonControl.xml");
            }
            return null;
        }

        public bool checkIfSyncVisible(Microsoft.Office.Core.IRibbonControl control)
        {
            return false;
        }

        public void OnSyncButtonClick(Microsoft.Office.Core.IRibbonControl control)
        {
            Globals.ThisAddIn.OnSyncButtonClick();
            ribbon.InvalidateControl("SyncBtn");
        }

        public void OnMyButtonClick(Microsoft.Office.Core.IRibbonControl control)
        {
            // Flips pane 0's visibility and the icon flag together, then invalidates MyButton so
            // GetCustomImage is called again and the icon matches the new state.
            if (Globals.ThisAddIn.CustomTaskPanes[0].Visible)
            {
                Globals.ThisAddIn.CustomTaskPanes[0].Visible = false;
                isButtonEnabled = false;
            }
            else
            {
                Globals.ThisAddIn.CustomTaskPanes[0].Visible = true;
                isButtonEnabled = true;
            }

            ribbon.InvalidateControl("MyButton");
        }
        public void Ribbon_Load(Microsoft.Office.Core.IRibbonUI ribbonUI)
        {
            ribbon = ribbonUI; 
        }

        #region Helpers

        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            // Checks every manifest resource name with an ordinal, case-insensitive compare and
            // returns the full text of the first match; if no name matches, the result is null.
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
