/*
 * A horizontal slider for values 0 to 255. Presses and left-button drags map the pointer's X to a
 * value, clamp it, store it and report it through upDateUCScroll. SetUCScrollA sets the value
 * without raising the callback.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 滑块 0-255
    /// </summary>
    public class UCScrollA : UserControl
    {
        public delegate void delegate_UCScrollA(int val);

        public delegate_UCScrollA upDateUCScroll;

        private int myVal = 255;

        public UCScrollA()
        {
            this.DoubleBuffered = true;
        }

        public void SetUCScrollA(int val)
        {
            this.myVal = Math.Max(0, Math.Min(255, val));
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.SetFromMouse(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                this.SetFromMouse(e.X);
        }

        private void SetFromMouse(int x)
        {
            // For example, on a 256 px wide control x = 128 gives 127. Pointer positions past
            // either end clamp to 0 or 255. Max(1, …) avoids dividing by zero on a control 1 px
            // wide or less.
            this.SetUCScrollA(x * 255 / Math.Max(1, this.Width - 1));
            this.upDateUCScroll?.Invoke(this.myVal);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // This is the inverse of SetFromMouse, so 255 puts the knob at the last pixel.
            int x = this.myVal * (this.Width - 1) / 255;
            using (SolidBrush track = new SolidBrush(Color.FromArgb(70, 72, 84)))
                e.Graphics.FillRectangle(track, 0, this.Height / 2 - 2, this.Width, 4);
            using (SolidBrush fill = new SolidBrush(Color.FromArgb(224, 144, 48)))
                e.Graphics.FillRectangle(fill, 0, this.Height / 2 - 2, x, 4);
            e.Graphics.FillEllipse(Brushes.White, x - 6, this.Height / 2 - 6, 12, 12);
        }
    }
}
