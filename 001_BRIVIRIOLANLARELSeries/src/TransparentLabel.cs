/*
 * A Label that fills its clip area with translucent sky blue before the normal label painting, so
 * the text appears over a tinted background.
 */
using System.Drawing;
using System.Windows.Forms;
namespace BRIVIRIO.LANLARELSeries
{
    public class TransparentLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            Coloring(e);
            // Filling first matters: the base painting then draws the text on top of the tint.
            base.OnPaint(e);
        }
        private void Coloring(PaintEventArgs e)
        {
            // Labelの表示領域を埋める半透明の水色を描く
            Graphics g = e.Graphics;
            Rectangle r = e.ClipRectangle;

            // An alpha of 120 out of 255 keeps the fill partly see-through. The brush is disposed
            // after each paint.
            using (SolidBrush b = new SolidBrush(Color.FromArgb(120, Color.SkyBlue)))
            {
                g.FillRectangle(b, r);
            }
        }
    }
}
