/*
 * Builds the clickable header of an Expander out of WinForms controls and passes it back through
 * the expander's own fields. CreateLabelHeader puts together a 249 by 30 panel with an
 * expand/collapse picture, the title label, an optional activity icon and a divider line, then
 * assigns the panel to expander.Header. When the title contains an @, the expand picture is hidden
 * and a small menu strip from setAddContactLeadMenuStrip takes its place at (5, 5). Clicks on the
 * picture, the icon and both menu entries are forwarded to methods on that same expander, so the
 * helper keeps no state of its own.
 */
using Microsoft.VisualBasic.PowerPacks;
using SyraVex;
using System.Drawing;
using System.Windows.Forms;


namespace ExpanderApp
{
    using System;

    public static class ExpanderHelper
    {
        /// <summary>
        /// Returns a new 20 by 20 menu strip with one icon item whose drop-down offers Add Lead and
        /// Add Contact. Each call builds fresh controls, so the caller owns the strip and must add
        /// it to a parent before it can be seen.
        /// </summary>
        public static MenuStrip setAddContactLeadMenuStrip(Expander expander)
        {

            MenuStrip mnuUserDetailsMenuStrip;
            ToolStripMenuItem actionsToolStripMenuItem, addLeadToolStripMenuItem, addContactToolStripMenuItem;

            mnuUserDetailsMenuStrip = new MenuStrip();
            actionsToolStripMenuItem = new ToolStripMenuItem();
            addLeadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addContactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            actionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { addLeadToolStripMenuItem, addContactToolStripMenuItem });

            actionsToolStripMenuItem.Image = SyraVex.Properties.Resources.contactIcon;
            actionsToolStripMenuItem.Name = "addToolStripMenuItem";
            actionsToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            actionsToolStripMenuItem.RightToLeft = System.Windows.Forms.RightToLeft.No;
            actionsToolStripMenuItem.Size = new System.Drawing.Size(20, 20);

            addLeadToolStripMenuItem.Name = "addLeadToolStripMenuItem";
            addLeadToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            addLeadToolStripMenuItem.Text = "Add Lead";
            // The handlers capture expander, so both menu entries call back into that instance for
            // as long as the strip exists.
            addLeadToolStripMenuItem.Click += (e, r) => { expander.OnCreateLeadClick(); };

            addContactToolStripMenuItem.Name = "addContactToolStripMenuItem";
            addContactToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            addContactToolStripMenuItem.Text = "Add Contact";
            addContactToolStripMenuItem.Click += (e, r) => { expander.OnCreateContactClick(); };

            // AutoSize is off and Dock is None so the fixed 20 by 20 size and the (5, 5) location
            // hold. A MenuStrip docks to the top by default and would otherwise stretch across its
            // parent.
            mnuUserDetailsMenuStrip.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            mnuUserDetailsMenuStrip.AutoSize = false;
            mnuUserDetailsMenuStrip.BackgroundImageLayout = ImageLayout.None;
            mnuUserDetailsMenuStrip.Dock = DockStyle.None;
            mnuUserDetailsMenuStrip.GripMargin = new System.Windows.Forms.Padding(0);
            mnuUserDetailsMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { actionsToolStripMenuItem });
            mnuUserDetailsMenuStrip.Location = new System.Drawing.Point(5, 5);
            mnuUserDetailsMenuStrip.Name = "mnuUserDetailsMenuStrip";
            mnuUserDetailsMenuStrip.Padding = new System.Windows.Forms.Padding(0);
            mnuUserDetailsMenuStrip.Size = new System.Drawing.Size(20, 20);
            mnuUserDetailsMenuStrip.TabIndex = 0;
            mnuUserDetailsMenuStrip.Text = @"+";
            mnuUserDetailsMenuStrip.Visible = true;

            return mnuUserDetailsMenuStrip;
        }

        /// <summary>
        /// Replaces expander.Header with a new panel on each call but reuses the expander's
        /// existing rightPictureBox. Each call with canAssociateActivity adds another Click handler
        /// to that box, and each call that passes both images adds another StateChanged handler, so
        /// call it once per expander.
        /// </summary>
        public static void CreateLabelHeader(Expander expander, string text, Color backColor, Image collapsedImage = null, Image expandedImage = null, bool canAssociateActivity = false, int height = 25, Font font = null)
        {
            expander.headerTextLabel = text;

            LineShape lineShape1 = new LineShape();

            ShapeContainer shapeContainer1 = new ShapeContainer();
            shapeContainer1.Location = new Point(0, 28);
            shapeContainer1.Shapes.AddRange(new Shape[] { lineShape1 });
            shapeContainer1.Size = new Size(230, 30);

            lineShape1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            lineShape1.BorderColor = Color.FromArgb(232, 234, 235);
            lineShape1.X1 = 0;
            lineShape1.X2 = 230;
            lineShape1.Y1 = 28;
            lineShape1.Y2 = 28;

            var pictureBoxExpandCollapse = new PictureBox();

            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Height = height;
            label.TextAlign = ContentAlignment.MiddleLeft;

            // The activity icon sits at x 25 and is 26 wide, so the label moves from x 25 to x 50
            // to make room for it to the right of the 20-wide expand picture at x 5.
            if (canAssociateActivity)
            {
                expander.rightPictureBox.Cursor = Cursors.Hand;
                expander.rightPictureBox.Visible = true;
                expander.rightPictureBox.Image = SyraVex.Properties.Resources.message_blue;
                expander.rightPictureBox.Location = new Point(25, 5);
                expander.rightPictureBox.Size = new Size(26, 20);
                expander.rightPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                expander.rightPictureBox.Click += (e, r) => { expander.rightPictureBox_Click(); };
                label.Location = new Point(50, 5);
            }
            else
            {
                // The box is still added to the panel below, but it is hidden and has zero size.
                expander.rightPictureBox.Visible = false;
                expander.rightPictureBox.Size = new Size(0, 0);
                label.Location = new Point(25, 5);
            }

            pictureBoxExpandCollapse.Location = new Point(5, 5);
            pictureBoxExpandCollapse.Size = new Size(20, 20);
            pictureBoxExpandCollapse.SizeMode = PictureBoxSizeMode.CenterImage;
            // Both images are needed to get a picture and the swap handler. If either is null the
            // box stays blank, yet clicking it still toggles the expander.
            if (collapsedImage != null && expandedImage != null)
            {
                pictureBoxExpandCollapse.Image = collapsedImage;
                // Shows collapsedImage while Expanded is true and expandedImage otherwise.
                // Expanded is read inside the StateChanged handler, so this relies on the expander
                // updating the flag before it raises the event.
                expander.StateChanged += (e, r) => { pictureBoxExpandCollapse.Image = expander.Expanded ? collapsedImage : expandedImage; };
            }
            pictureBoxExpandCollapse.Click += (e, r) => { expander.Toggle(); };

            var panel = new Panel();
            panel.BackColor = backColor;
            // Controls.Add appends to the end of the z-order, so the controls added first are
            // drawn on top: the activity icon is in front and the divider container is at the
            // back.
            panel.Controls.Add(expander.rightPictureBox);
            panel.Controls.Add(pictureBoxExpandCollapse);
            panel.Controls.Add(label);
            panel.Controls.Add(shapeContainer1);
            panel.Size = new Size(249, 30);
            // A title containing @, such as a@b, hides the expand picture and puts the add
            // lead/contact menu in the same spot, so clicking there no longer toggles the
            // expander. The strip is also stored on expander.mnuUserDetailsMenuStrip.
            if (text.IndexOf("@") != -1)
            {
                pictureBoxExpandCollapse.Visible = false;
                expander.mnuUserDetailsMenuStrip = setAddContactLeadMenuStrip(expander);
                panel.Controls.Add(expander.mnuUserDetailsMenuStrip);
            }
            else
            {
                pictureBoxExpandCollapse.Visible = true;
            }
            expander.Header = panel;
        }
    }
}
