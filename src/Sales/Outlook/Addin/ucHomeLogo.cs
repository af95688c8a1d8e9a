using System.Windows.Forms;

namespace Sales.Outlook.Addin
{
    /// <summary>
    /// The view shown while no single e-mail is selected.
    /// </summary>
    public partial class ucHomeLogo : UserControl
    {
        public ucHomeLogo()
        {
            InitializeComponent();
        }
    }
}
