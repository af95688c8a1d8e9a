/*
 * Builds a collapsible panel from two child controls, a header on top and content below it.
 * Setting Header, Content or Expanded each ends in LayoutParts, which places the parts and sets
 * the panel's own Height, so a parent flow layout restacks its siblings when that height changes.
 * The click methods only raise their matching events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExpanderApp
{
    /// <summary>
    /// A Header stacked over a Content that Toggle shows or hides. ExpanderHelper builds the
    /// header and wires its clicks to the events below.
    /// </summary>
    public class Expander : Panel
    {
        private Control header;
        private Control content;
        private bool expanded = true;

        public PictureBox rightPictureBox = new PictureBox();
        public MenuStrip mnuUserDetailsMenuStrip;
        public string headerTextLabel;
        public string type;
        public long? moduleId;

        public event EventHandler StateChanged;
        public event EventHandler AddActivity;
        public event EventHandler CreateContact;
        public event EventHandler CreateLead;

        public Expander()
        {
            Width = 260;
        }

        public Control Header
        {
            get { return header; }
            set
            {
                // Swap reads the old field, so the field is assigned only after it; a null value
                // just removes the current part, and LayoutParts then skips it.
                Swap(header, value);
                header = value;
                LayoutParts();
            }
        }

        public Control Content
        {
            get { return content; }
            set
            {
                Swap(content, value);
                content = value;
                LayoutParts();
            }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                LayoutParts();
                // Raised on every set, even when the value is unchanged, after the height has been
                // updated.
                StateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Toggle()
        {
            Expanded = !Expanded;
        }

        public void rightPictureBox_Click()
        {
            AddActivity?.Invoke(this, EventArgs.Empty);
        }

        public void OnCreateContactClick()
        {
            CreateContact?.Invoke(this, EventArgs.Empty);
        }

        public void OnCreateLeadClick()
        {
            CreateLead?.Invoke(this, EventArgs.Empty);
        }

        private void Swap(Control old, Control part)
        {
            if (old != null)
            {
                Controls.Remove(old);
            }
            if (part != null)
            {
                // Anchoring left and right keeps the part stretched to the panel when its width
                // changes later, as when Accordion resizes it.
                part.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                Controls.Add(part);
            }
        }

        private void LayoutParts()
        {
            int top = 0;
            if (header != null)
            {
                header.Location = new Point(0, 0);
                header.Width = ClientSize.Width;
                top = header.Height;
            }
            if (content != null)
            {
                content.Location = new Point(0, top);
                content.Width = ClientSize.Width;
                content.Visible = expanded;
                // Collapsed content adds nothing: a 24-pixel header over 100-pixel content gives
                // Height 124 expanded and 24 collapsed.
                top += expanded ? content.Height : 0;
            }
            Height = top;
        }
    }
}
