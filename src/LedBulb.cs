/*
 * Draws a round indicator itself: setting Color or On stores the value and calls Invalidate, and
 * OnPaint then fills an ellipse with Color when On, or with a darkened Color when off, and
 * outlines it in dim gray.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VC3PLUS
{
    /// <summary>
    /// Round indicator bulb, drawn lit in Color when On and dark when off.
    /// </summary>
    public class LedBulb : Control
    {
        private Color color = Color.LightGreen;
        private bool on;

        public LedBulb()
        {
            // UserPaint with AllPaintingInWmPaint leaves all drawing to OnPaint, double buffering
            // avoids flicker when On is toggled, and ResizeRedraw repaints the whole circle after
            // a resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
                Invalidate();
            }
        }

        public bool On
        {
            get
            {
                return on;
            }
            set
            {
                on = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Taking one off each size keeps the outline's right and bottom edges inside the
            // control; a 20×20 bulb draws within 0..19.
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            using (SolidBrush brush = new SolidBrush(on ? color : ControlPaint.Dark(color, 0.6f)))
            {
                e.Graphics.FillEllipse(brush, bounds);
            }
            e.Graphics.DrawEllipse(Pens.DimGray, bounds);
        }
    }
}
