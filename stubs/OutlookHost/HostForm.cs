// Stand-in for Outlook's explorer window (no Outlook here): the ribbon strip, the mail list and, on the
// right, the area the add-in's task panes dock into. It loads the add-in and, when closed, shuts it down.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using SyraVex;

namespace OutlookHost
{
    public class HostForm : Form
    {
        private readonly Panel paneArea = new Panel { Dock = DockStyle.Right, Width = 0 };

        public HostForm(OutlookApplication outlook)
        {
            Text = "Inbox - OutlookHost";
            Size = new Size(1280, 760);
            OutlookExplorer explorer = outlook.ActiveExplorer();

            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = true, HideSelection = false };
            list.Columns.Add("Folder", 90);
            list.Columns.Add("From", 130);
            list.Columns.Add("Subject", 160);
            list.Columns.Add("Received", 130);
            foreach (OutlookItem item in explorer.Items)
            {
                string from = item is OutlookMail ? ((OutlookMail)item).SenderName : "";
                list.Items.Add(new ListViewItem(new[] { item.Parent.ToString(), from, item.Subject, item.ReceivedTime.ToString("yyyy-MM-dd HH:mm") }) { Tag = item });
            }
            // One click raises SelectedIndexChanged once per item that changes: report the result once.
            bool pending = false;
            list.SelectedIndexChanged += (s, e) =>
            {
                if (pending) return;
                pending = true;
                BeginInvoke((Action)(() =>
                {
                    pending = false;
                    OutlookItem[] selected = list.SelectedItems.Cast<ListViewItem>().Select(i => (OutlookItem)i.Tag).ToArray();
                    if (!selected.SequenceEqual(explorer.SelectedItems)) explorer.Select(selected);
                }));
            };

            // The area is as wide as the visible panes in it, so it follows a pane that shrinks or grows.
            paneArea.Layout += (s, e) => paneArea.Width = paneArea.Controls.Cast<Control>().Where(c => c.Visible).Sum(c => c.Width);

            var strip = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 76, BackColor = Color.FromArgb(240, 240, 240) };
            Controls.AddRange(new Control[] { list, paneArea, strip });

            var addIn = new ThisAddIn(outlook, new CustomTaskPaneCollection(paneArea));
            addIn.OnStartup();
            var ribbon = new Ribbon(addIn.CreateRibbonExtensibilityObject());
            var buttons = new Dictionary<string, Button>();
            foreach (RibbonButton b in ribbon.Buttons)
            {
                var button = new Button { Text = b.Label, Size = new Size(72, 68), TextImageRelation = TextImageRelation.ImageAboveText };
                string id = b.Id;
                button.Click += (s, e) => ribbon.Click(id);
                buttons[id] = button;
                strip.Controls.Add(button);
                Show(button, b);
            }
            ribbon.Invalidated += b => Show(buttons[b.Id], b);
            FormClosed += (s, e) => addIn.OnShutdown();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            paneArea.PerformLayout();
        }

        private static void Show(Button button, RibbonButton state)
        {
            button.Image = state.Image == null ? null : new Bitmap(state.Image, 32, 32);
            button.Visible = state.Visible;
        }
    }
}
