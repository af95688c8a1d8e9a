// Stand-in for the VSTO runtime's CustomTaskPane (no VSTO here): the pane's control, docked into the
// host control that the CustomTaskPaneCollection was handed. Like Outlook, it runs calls from another
// thread on the host control's thread.
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools
{
    public class CustomTaskPane
    {
        private readonly Control host;
        private bool visible;
        private MsoCTPDockPosition dockPosition = MsoCTPDockPosition.msoCTPDockPositionRight;

        internal CustomTaskPane(Control host, UserControl control, string title)
        {
            this.host = host;
            Control = control;
            Title = title;
            control.Visible = false;
            control.Dock = DockStyle.Right;
            host.Controls.Add(control);
        }

        public UserControl Control { get; private set; }

        public string Title { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                OnHostThread(() => Control.Visible = value);
            }
        }

        public int Width
        {
            get { return OnHostThread(() => Control.Width); }
            set { OnHostThread(() => Control.Width = value); }
        }

        public MsoCTPDockPosition DockPosition
        {
            get { return dockPosition; }
            set
            {
                dockPosition = value;
                OnHostThread(() => Control.Dock = ToDockStyle(value));
            }
        }

        internal T OnHostThread<T>(Func<T> call)
        {
            return host.InvokeRequired ? (T)host.Invoke(call) : call();
        }

        private static DockStyle ToDockStyle(MsoCTPDockPosition position)
        {
            switch (position)
            {
                case MsoCTPDockPosition.msoCTPDockPositionLeft: return DockStyle.Left;
                case MsoCTPDockPosition.msoCTPDockPositionTop: return DockStyle.Top;
                case MsoCTPDockPosition.msoCTPDockPositionBottom: return DockStyle.Bottom;
                // Floating gives DockStyle.None in this stub, so the control stays undocked inside
                // the host control, whereas Office shows a floating task pane in a window of its
                // own.
                case MsoCTPDockPosition.msoCTPDockPositionFloating: return DockStyle.None;
                default: return DockStyle.Right;
            }
        }
    }
}
