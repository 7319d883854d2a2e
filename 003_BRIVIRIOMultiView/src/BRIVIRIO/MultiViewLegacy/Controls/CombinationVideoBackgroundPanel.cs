using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.MultiViewLegacy.Controls
{
    /// <summary>
    /// The panel that lies under the video area, painted in its background colour.
    /// </summary>
    public class CombinationVideoBackgroundPanel : Panel
    {
        public Color BackgroundColor
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }
    }
}
