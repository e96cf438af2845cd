/*
 * A gauge tile. A grey track circle is drawn with a coloured arc over it, sweeping clockwise from
 * the top in proportion to myVal (0 to 100). val3 is centred as the large value text, and Mval
 * sits below it as the title. SetUCState updates the fields and repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 传感器信息块：标题、数值和按数值扫过的圆环
    /// </summary>
    public class UCInfoImage : UserControl
    {
        public Bitmap bitmap;

        public string Mval = "";

        public int myLine = 0;

        public string myName = "";

        public int myVal = 0;

        public string val1 = "";

        public string val3 = "";

        private int textMode = 1;

        public UCInfoImage()
        {
            this.DoubleBuffered = true;
        }

        public void SetTextMode(int mode)
        {
            this.textMode = mode;
        }

        public void SetUCState(int val, string v1, string title, string v3)
        {
            this.myVal = val;
            this.val1 = v1;
            // An empty title keeps the previous Mval.
            if (title.Length > 0)
                this.Mval = title;
            this.val3 = v3;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The 18 px inset keeps the 10 px pens inside the control.
            Rectangle ring = new Rectangle(18, 18, this.Width - 36, this.Height - 36);
            // If a bitmap is set, it is tiled along the arc as its paint. Otherwise a solid orange
            // is used.
            Brush ringBrush = this.bitmap != null ? (Brush)new TextureBrush(this.bitmap) : new SolidBrush(Color.FromArgb(224, 144, 48));
            using (Pen track = new Pen(Color.FromArgb(60, 60, 70), 10))
                g.DrawArc(track, ring, 0, 360);
            using (Pen pen = new Pen(ringBrush, 10))
                g.DrawArc(pen, ring, -90, Math.Max(0, Math.Min(100, this.myVal)) * 3.6f);
            ringBrush.Dispose();
            StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            // Text mode 2 uses a 12 pt value font; any other mode uses 16 pt.
            Font valueFont = new Font(this.Font.FontFamily, this.textMode == 2 ? 12F : 16F, FontStyle.Bold);
            g.DrawString(this.val3, valueFont, Brushes.White, new RectangleF(0, 0, this.Width, this.Height), format);
            g.DrawString(this.Mval, this.Font, Brushes.Silver, new RectangleF(0, this.Height / 2 + 16, this.Width, 20), format);
            valueFont.Dispose();
            format.Dispose();
        }
    }
}
