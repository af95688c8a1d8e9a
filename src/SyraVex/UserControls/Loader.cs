using System.Windows.Forms;

namespace SyraVex.UserControls
{
    /// <summary>
    /// The loading view behind the accordion. panel1 offers pictureBox2, a click that starts the
    /// search, when ShowSync is on.
    /// </summary>
    public partial class Loader : UserControl
    {
        public Loader()
        {
            InitializeComponent();
        }
    }
}
