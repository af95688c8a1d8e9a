// Stand-in for Visual Basic PowerPacks' Shape (PowerPacks isn't to be had here): what a ShapeContainer draws.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        public AnchorStyles Anchor { get; set; }

        public Color BorderColor { get; set; } = Color.Black;

        internal abstract void Draw(Graphics graphics);
    }
}
