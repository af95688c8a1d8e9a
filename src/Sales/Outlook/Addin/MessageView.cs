using System.Windows.Forms;

namespace Sales.Outlook.Addin
{
    /// <summary>
    /// A view that only says something under the header: ucHomeLogo and NoEmailFoundControl.
    /// </summary>
    public partial class MessageView : UserControl
    {
        public MessageView(string text)
        {
            InitializeComponent();
            lblText.Text = text;
        }
    }
}
