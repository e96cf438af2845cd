/*
 * A colour wheel with an on/off switch in the middle. Each press is sorted by its distance from
 * the centre. Presses near the centre flip myOnOff and report it through upDateUCColorOnoff.
 * Presses or left-button drags farther out turn the pointer's angle into a fully saturated hue
 * with ColorAt and report it through upDateUCColor. OnPaint draws the ring with the same ColorAt,
 * so the colour under the pointer is the colour reported.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 色环：点击或拖动圆环取色，点击中心开关灯
    /// </summary>
    public class UCColorA : UserControl
    {
        /// <summary>
        /// The parameter order is r, b, g, and SetColor passes color.R, color.B, color.G in exactly
        /// that order.
        /// </summary>
        public delegate void delegate_UCColorA(int r, int b, int g);

        public delegate void delegate_UCColorOnoff(byte onOff);

        public delegate_UCColorA upDateUCColor;

        public delegate_UCColorOnoff upDateUCColorOnoff;

        /// <summary>
        /// 1 means on and paints the centre disk white; 0 means off and paints it dim gray.
        /// </summary>
        private byte myOnOff = 1;

        public UCColorA()
        {
            this.DoubleBuffered = true;
            this.BackgroundImageLayout = ImageLayout.Stretch;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            double dx = e.X - this.Width / 2.0, dy = e.Y - this.Height / 2.0;
            // The switch zone is a circle of radius Width/4 around the centre. For a 200 px wide
            // control, any press within 50 px of the centre toggles the switch instead of picking
            // a colour.
            if (Math.Sqrt(dx * dx + dy * dy) < this.Width * 0.25)
            {
                this.myOnOff = (byte)(this.myOnOff == 1 ? 0 : 1);
                this.upDateUCColorOnoff?.Invoke(this.myOnOff);
                this.Invalidate();
            }
            else
                this.SetColor(e.X, e.Y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            double dx = e.X - this.Width / 2.0, dy = e.Y - this.Height / 2.0;
            // A drag picks colours only outside the switch zone, so dragging across the centre
            // never toggles the switch.
            if (e.Button == MouseButtons.Left && Math.Sqrt(dx * dx + dy * dy) >= this.Width * 0.25)
                this.SetColor(e.X, e.Y);
        }

        /// <summary>
        /// 圆环上的颜色：角度为色相
        /// </summary>
        private static Color ColorAt(double dx, double dy)
        {
            // Atan2 with screen y pointing down gives a clockwise angle, normalised to 0..360. A
            // press straight below the centre gives hue 90: hue/60 = 1.5, so f = 0.5, q = 127 and
            // case 1 returns (127, 255, 0).
            double hue = (Math.Atan2(dy, dx) * 180 / Math.PI + 360) % 360;
            double f = hue / 60 - Math.Floor(hue / 60);
            int q = (int)(255 * (1 - f)), t = (int)(255 * f);
            switch ((int)(hue / 60) % 6)
            {
                case 0: return Color.FromArgb(255, t, 0);
                case 1: return Color.FromArgb(q, 255, 0);
                case 2: return Color.FromArgb(0, 255, t);
                case 3: return Color.FromArgb(0, q, 255);
                case 4: return Color.FromArgb(t, 0, 255);
                default: return Color.FromArgb(255, 0, q);
            }
        }

        private void SetColor(int x, int y)
        {
            Color color = ColorAt(x - this.Width / 2.0, y - this.Height / 2.0);
            this.upDateUCColor?.Invoke(color.R, color.B, color.G);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int r = this.Width / 2 - 8;
            for (int a = 0; a < 360; a += 3)
            {
                double rad = a * Math.PI / 180;
                // There are 120 arcs, each 4° wide and placed every 3°, so neighbours overlap by
                // 1° and leave no gaps. DrawArc also measures angles clockwise from the x axis,
                // matching ColorAt's convention.
                using (Pen pen = new Pen(ColorAt(Math.Cos(rad), Math.Sin(rad)), 24))
                    e.Graphics.DrawArc(pen, this.Width / 2 - r + 12, this.Height / 2 - r + 12, 2 * r - 24, 2 * r - 24, a, 4);
            }
            e.Graphics.FillEllipse(this.myOnOff == 1 ? Brushes.White : Brushes.DimGray, this.Width / 2 - 20, this.Height / 2 - 20, 40, 40);
        }
    }
}
