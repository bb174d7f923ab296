/*
 * A combo box that draws a flat one-pixel border in BorderColor over the standard one.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MibeNia
{
    public class FlatComboBox : ComboBox
    {
        /// <summary>
        /// Window message id checked in WndProc; the border is drawn only after the base control
        /// has painted.
        /// </summary>
        private const int WM_PAINT = 0x000F;
        private Color borderColor = SystemColors.ControlDark;

        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                // Repaints at once so a new colour appears without waiting for another paint.
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                using (Pen pen = new Pen(borderColor))
                {
                    // Uses Width - 1 and Height - 1 because DrawRectangle spans one extra pixel; a
                    // 161x21 box gets corners (0,0) and (160,20).
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
