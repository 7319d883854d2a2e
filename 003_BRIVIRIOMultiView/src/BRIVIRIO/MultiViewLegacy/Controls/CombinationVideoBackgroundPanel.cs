using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.MultiViewLegacy.Controls
{
    /// <summary>
    /// The panel that lies under the video area, painted in its background colour.
    /// </summary>
    public class CombinationVideoBackgroundPanel : Panel
    {
        private Color _BackgroundColor { get; set; }

        public Color BackgroundColor
        {
            get { return _BackgroundColor; }
            set { _BackgroundColor = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(this.BackgroundColor))
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
        }
    }
}
