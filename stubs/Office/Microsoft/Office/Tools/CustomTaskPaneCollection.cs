// Stand-in for the VSTO runtime's CustomTaskPaneCollection (no VSTO here): whatever hosts the add-in
// hands it the control that the panes dock into.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Tools
{
    public class CustomTaskPaneCollection
    {
        private readonly Control host;
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();

        public CustomTaskPaneCollection(Control host)
        {
            this.host = host;
        }

        public int Count
        {
            get { return panes.Count; }
        }

        public CustomTaskPane this[int index]
        {
            get { return panes[index]; }
        }

        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane pane = new CustomTaskPane(host, control, title);
            panes.Add(pane);
            return pane;
        }

        public void RemoveAt(int index)
        {
            CustomTaskPane pane = panes[index];
            panes.RemoveAt(index);
            pane.OnHostThread(() => { host.Controls.Remove(pane.Control); return true; });
        }
    }
}
