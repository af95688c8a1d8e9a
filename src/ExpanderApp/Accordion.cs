using System.Collections.Generic;
using System.Windows.Forms;

namespace ExpanderApp
{
    /// <summary>
    /// Stacks expanders top-down; an expander that toggles moves the ones below it.
    /// </summary>
    public class Accordion : FlowLayoutPanel
    {
        public Accordion()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
        }

        /// <summary>
        /// Replaces what the accordion shows with these expanders.
        /// </summary>
        public void AddAll(IList<Expander> expanders)
        {
            SuspendLayout();
            while (Controls.Count > 0)
            {
                Controls[0].Dispose();
            }
            foreach (Expander expander in expanders)
            {
                expander.Margin = new Padding(0);
                expander.Width = MinimumSize.Width - 14;
                Controls.Add(expander);
            }
            ResumeLayout();
        }
    }
}
