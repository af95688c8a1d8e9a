using System.Windows.Forms;
using SyraVex.UserControls;

namespace Sales.Outlook.Addin
{
    /// <summary>
    /// The control of each task pane. Its base panel holds every view, the login view (child 0)
    /// and the LandingPageControl (child 1) first; ComponentHolder shows one at a time.
    /// </summary>
    public partial class BaseContainer : UserControl
    {
        public BaseContainer(string message)
        {
            InitializeComponent();
            Control[] views = { new LoginControl(message), new LandingPageControl(), new AddContactControl(), new AddLeadControl(), new ucHomeLogo(), new NoEmailFoundControl() };
            foreach (Control view in views)
            {
                view.Dock = DockStyle.Fill;
                view.Visible = view is LoginControl;
            }
            basePanel.Controls.AddRange(views);
        }
    }
}
