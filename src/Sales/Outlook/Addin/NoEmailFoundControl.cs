using System.Windows.Forms;

namespace Sales.Outlook.Addin
{
    /// <summary>
    /// The view shown when the selected item is not an e-mail, or its search finds nothing.
    /// </summary>
    public partial class NoEmailFoundControl : UserControl
    {
        public NoEmailFoundControl()
        {
            InitializeComponent();
        }
    }
}
