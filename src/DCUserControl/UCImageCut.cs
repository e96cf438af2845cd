/*
 * A crop tool. A loaded bitmap is scaled to fit above a 40 px button strip, and an orange frame
 * with the target screen's aspect ratio is dragged over it. LayoutCut sets imageRect and cutRect
 * in control coordinates. The mouse handlers keep cutRect inside imageRect. On OK, CutOver maps
 * the frame back to source pixels and renders it at CutSize. Both buttons end by calling
 * ucImageCut, which gets null on cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 图片裁剪：可移动的屏幕比例裁剪框，确定后按屏幕尺寸输出
    /// </summary>
    public class UCImageCut : UserControl
    {
        public delegate void delegateUCImageCut(Image image);

        public delegateUCImageCut ucImageCut;

        /// <summary>
        /// These flags are checked in the order 480, then 320, then 240. The first one set wins,
        /// and otherwise direction chooses between the two 4:3 sizes.
        /// </summary>
        public bool is240x240 = false, is320x320 = false, is480x480 = false;

        public int direction = 0;

        public Button buttonOK = new Button();

        public Button buttonCancel = new Button();

        private Bitmap myImage = null;

        private RectangleF imageRect;

        private Rectangle cutRect;

        private Point dragPoint;

        private bool isDrag = false;

        public UCImageCut()
        {
            this.DoubleBuffered = true;
            this.buttonOK.Text = "确定";
            this.buttonCancel.Text = "取消";
            foreach (Button button in new Button[] { this.buttonOK, this.buttonCancel })
            {
                button.ForeColor = Color.White;
                button.FlatStyle = FlatStyle.Flat;
                button.Size = new Size(80, 26);
                this.Controls.Add(button);
            }
            this.buttonOK.Click += (s, e) => this.CutOver(true);
            this.buttonCancel.Click += (s, e) => this.CutOver(false);
            this.SizeChanged += (s, e) => this.LayoutCut();
            this.VisibleChanged += (s, e) => this.LayoutCut();
        }

        private Size CutSize
        {
            // For example, direction 90 with no square flag set gives a portrait size of 240x320.
            get { return this.is480x480 ? new Size(480, 480) : this.is320x320 ? new Size(320, 320) : this.is240x240 ? new Size(240, 240) : this.direction == 90 || this.direction == 270 ? new Size(240, 320) : new Size(320, 240); }
        }

        public void SetImage(Bitmap bitmap)
        {
            // The control owns the bitmap it holds and disposes the previous one before taking a
            // new one.
            if (this.myImage != null)
                this.myImage.Dispose();
            this.myImage = bitmap;
            this.LayoutCut();
        }

        private void LayoutCut()
        {
            this.buttonOK.Location = new Point(this.Width / 2 - 90, this.Height - 32);
            this.buttonCancel.Location = new Point(this.Width / 2 + 10, this.Height - 32);
            if (this.myImage == null)
                return;
            // The image is fitted into a box of Width-20 by Height-50. For a 700x500 control and a
            // 1920x1080 image, the scale is min(680/1920, 450/1080) ≈ 0.354, giving about 680x382.
            float area = Math.Min((this.Width - 20f) / this.myImage.Width, (this.Height - 50f) / this.myImage.Height);
            SizeF size = new SizeF(this.myImage.Width * area, this.myImage.Height * area);
            this.imageRect = new RectangleF((this.Width - size.Width) / 2, (this.Height - 40 - size.Height) / 2, size.Width, size.Height);
            // The frame is the largest CutSize-shaped rectangle that fits the shown image, and it
            // starts at the image's top-left. Continuing the example, fit = min(680/320, 382/240)
            // ≈ 1.59, so the frame is about 510x382.
            float fit = Math.Min(size.Width / this.CutSize.Width, size.Height / this.CutSize.Height);
            this.cutRect = new Rectangle((int)this.imageRect.X, (int)this.imageRect.Y, (int)(this.CutSize.Width * fit), (int)(this.CutSize.Height * fit));
            this.Invalidate();
        }

        private void CutOver(bool isOK)
        {
            Bitmap bitmap = null;
            if (isOK && this.myImage != null)
            {
                // This factor maps control pixels back to source pixels. Only the width ratio is
                // used, since imageRect keeps the image's aspect ratio.
                float area = this.myImage.Width / this.imageRect.Width;
                RectangleF source = new RectangleF((this.cutRect.X - this.imageRect.X) * area, (this.cutRect.Y - this.imageRect.Y) * area, this.cutRect.Width * area, this.cutRect.Height * area);
                // The output always has CutSize pixels, whatever the size of the selected area.
                bitmap = new Bitmap(this.CutSize.Width, this.CutSize.Height);
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.DrawImage(this.myImage, new RectangleF(0, 0, bitmap.Width, bitmap.Height), source, GraphicsUnit.Pixel);
            }
            this.ucImageCut?.Invoke(bitmap);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A drag starts only when the press lands inside the frame.
            this.isDrag = this.cutRect.Contains(e.Location);
            this.dragPoint = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!this.isDrag)
                return;
            int x = this.cutRect.X + e.X - this.dragPoint.X, y = this.cutRect.Y + e.Y - this.dragPoint.Y;
            // The frame moves by the pointer's change since the last event and is clamped on each
            // axis, so it never leaves the shown image.
            this.cutRect.X = (int)Math.Max(this.imageRect.Left, Math.Min(x, this.imageRect.Right - this.cutRect.Width));
            this.cutRect.Y = (int)Math.Max(this.imageRect.Top, Math.Min(y, this.imageRect.Bottom - this.cutRect.Height));
            this.dragPoint = e.Location;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.isDrag = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.myImage == null)
                return;
            e.Graphics.DrawImage(this.myImage, this.imageRect);
            using (Pen pen = new Pen(Color.Orange, 2))
                e.Graphics.DrawRectangle(pen, this.cutRect);
        }
    }
}
