/*
 * Panel that draws a BorderWidth-wide border in BorderColor over its normal painting.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CV_REJESTR
{
    public class MyPanel
         : Panel
    {
        /// <summary>
        /// Setting either property does not call Invalidate, so a change shows at the next repaint.
        /// </summary>
        public int BorderWidth { get; set; } = 5;
        public Color BorderColor { get; set; } = Color.Black;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            // The pen is centred on the edge, so part of its width is clipped: with width 5, about
            // 3 pixels show.
            using (Pen p = new Pen(this.BorderColor, BorderWidth))
            {
                // narysowanie obramowania o szerokości BorderWidth
                Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                g.DrawRectangle(p, rect);

            }
        }
    }
}
