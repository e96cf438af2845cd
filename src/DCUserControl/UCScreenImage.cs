/*
 * A live preview of the USB screen. It draws a background, an optional mask image and up to 16
 * text items that can be dragged. Each item is identified by an index into itemSuffix. Its
 * position lives in public fields named "X"/"Y" + "val" + suffix, found by reflection in PosField.
 * GetItem resolves its text, font, brush and visibility. Painting, hit-testing, dragging and the
 * clamping in SetMyBuJu all loop over these same indexes. Positions are stored in screen pixels,
 * so for a 480x480 screen everything is scaled by Scale480 between screen and control coordinates.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// LCD 预览：背景、蒙板、自定义文本、六项系统信息、日期、时间、星期；文字可拖动
    /// </summary>
    public class UCScreenImage : UserControl
    {
        /// <summary>
        /// Callers assign these fields directly, without calling Invalidate. The timer notices when
        /// the reference changes and repaints.
        /// </summary>
        public Bitmap bitmapBGK = null;

        public Bitmap bitmapMB = null;

        /// <summary>
        /// The mask is drawn centred on (XvalMB, YvalMB) with size WvalMB by HvalMB, all in screen
        /// pixels.
        /// </summary>
        public int WvalMB = 0, HvalMB = 0, XvalMB = 0, YvalMB = 0;

        public int Xval = 10, Yval = 10;

        public int Xval1 = 10, Yval1 = 40, Xval2 = 90, Yval2 = 40, Xval3 = 10, Yval3 = 65, Xval4 = 90, Yval4 = 65;

        public int Xval5 = 10, Yval5 = 90, Xval6 = 90, Yval6 = 90, Xval7 = 10, Yval7 = 115, Xval8 = 90, Yval8 = 115;

        public int Xval9 = 10, Yval9 = 140, Xval10 = 90, Yval10 = 140, Xval11 = 10, Yval11 = 165, Xval12 = 90, Yval12 = 165;

        public int XvalNYR = 10, YvalNYR = 190, XvalSFM = 120, YvalSFM = 190, XvalXQ = 220, YvalXQ = 190;

        public Font fontName = NewFont(), fontName1 = NewFont(), fontName2 = NewFont(), fontName3 = NewFont(), fontName4 = NewFont(), fontName5 = NewFont(), fontName6 = NewFont();

        public Font fontNumber1 = NewFont(), fontNumber2 = NewFont(), fontNumber3 = NewFont(), fontNumber4 = NewFont(), fontNumber5 = NewFont(), fontNumber6 = NewFont();

        public Font fontNumberNYR = NewFont(), fontNumberSFM = NewFont(), fontNumberXQ = NewFont();

        public SolidBrush fontNameBrush = new SolidBrush(Color.White), fontNameBrush1 = new SolidBrush(Color.White), fontNameBrush2 = new SolidBrush(Color.White), fontNameBrush3 = new SolidBrush(Color.White);

        public SolidBrush fontNameBrush4 = new SolidBrush(Color.White), fontNameBrush5 = new SolidBrush(Color.White), fontNameBrush6 = new SolidBrush(Color.White);

        public SolidBrush fontNumberBrush1 = new SolidBrush(Color.White), fontNumberBrush2 = new SolidBrush(Color.White), fontNumberBrush3 = new SolidBrush(Color.White);

        public SolidBrush fontNumberBrush4 = new SolidBrush(Color.White), fontNumberBrush5 = new SolidBrush(Color.White), fontNumberBrush6 = new SolidBrush(Color.White);

        public SolidBrush fontNumberBrushNYR = new SolidBrush(Color.White), fontNumberBrushSFM = new SolidBrush(Color.White), fontNumberBrushXQ = new SolidBrush(Color.White);

        public string valNYR = "", valSFM = "", valXQ = "";

        /// <summary>
        /// 六项系统信息：数值1、名称1 … 数值6、名称6
        /// </summary>
        public string[] valM1M6 = new string[] { "", "", "", "", "", "", "", "", "", "", "", "" };

        public bool is240x240 = false, is320x320 = false, is480x480 = false;

        public int myDevicePingMu = 1;

        private string selfText = "";

        private bool drawSelf = false, drawMB = false, drawRq = false, drawSj = false, drawXq = false;

        /// <summary>
        /// Only indexes 1 to 6 are used, one per system-info pair. Index 0 is never read.
        /// </summary>
        private bool[] drawText = new bool[7];

        // 0 自定义文本，1-12 系统信息（数值、名称），13 日期，14 时间，15 星期
        private static readonly string[] itemSuffix = new string[] { "", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "NYR", "SFM", "XQ" };

        /// <summary>
        /// This holds the index of the item being dragged, or -1 when there is none.
        /// </summary>
        private int dragItem = -1;

        private Point dragPoint;

        private Bitmap lastBGK = null, lastMB = null;

        private Timer timer = new Timer();

        public UCScreenImage()
        {
            this.BackColor = Color.Black;
            this.Size = new Size(320, 240);
            this.timer.Interval = 40;
            // Every 40 ms the timer compares the bitmap references with the ones last painted.
            // Only a change of reference triggers a repaint, not a change to the pixels of the
            // same bitmap.
            this.timer.Tick += (s, e) => { if (this.bitmapBGK != this.lastBGK || this.bitmapMB != this.lastMB) this.Invalidate(); };
            this.timer.Start();
            this.Disposed += (s, e) => this.timer.Dispose();
        }

        private static Font NewFont()
        {
            return new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
        }

        private float Scale480
        {
            // A 480x480 screen is shown in a 320x320 control, so one control pixel covers 1.5
            // screen pixels.
            get { return this.is480x480 ? 1.5f : 1f; }
        }

        public void SetSelfText(string text) { this.selfText = text; this.Invalidate(); }

        public void SetDrawTextSelf(bool isDraw) { this.drawSelf = isDraw; this.Invalidate(); }

        public void SetDrawText1(bool isDraw) { this.drawText[1] = isDraw; this.Invalidate(); }

        public void SetDrawText2(bool isDraw) { this.drawText[2] = isDraw; this.Invalidate(); }

        public void SetDrawText3(bool isDraw) { this.drawText[3] = isDraw; this.Invalidate(); }

        public void SetDrawText4(bool isDraw) { this.drawText[4] = isDraw; this.Invalidate(); }

        public void SetDrawText5(bool isDraw) { this.drawText[5] = isDraw; this.Invalidate(); }

        public void SetDrawText6(bool isDraw) { this.drawText[6] = isDraw; this.Invalidate(); }

        public void SetDrawTextRq(bool isDraw) { this.drawRq = isDraw; this.Invalidate(); }

        public void SetDrawTextSj(bool isDraw) { this.drawSj = isDraw; this.Invalidate(); }

        public void SetDrawTextXq(bool isDraw) { this.drawXq = isDraw; this.Invalidate(); }

        public void SetDrawMengBan(bool isDraw) { this.drawMB = isDraw; this.Invalidate(); }

        public void SetDrawTextNYRSFM() { this.Invalidate(); }

        /// <summary>
        /// 按屏幕和方向设置预览大小（480x480 按 2/3 显示在 320x320 中）
        /// </summary>
        public void SetMyUCScreenImage(int direction)
        {
            // 480 and 320 squares share the 320x320 preview. For the 4:3 screens, a direction of 0
            // or 180 gives landscape, and 90 or 270 gives portrait.
            if (this.is480x480 || this.is320x320)
                this.Size = new Size(320, 320);
            else if (this.is240x240)
                this.Size = new Size(240, 240);
            else if (direction % 180 == 0)
                this.Size = new Size(320, 240);
            else
                this.Size = new Size(240, 320);
            this.Invalidate();
        }

        /// <summary>
        /// 设置大小后，把屏幕外的元素移回屏幕内
        /// </summary>
        public void SetMyBuJu(int direction)
        {
            this.SetMyUCScreenImage(direction);
            // These are the bounds in screen pixels. For example, a 320x320 control for a 480x480
            // screen gives 480x480.
            int width = (int)(this.Width * this.Scale480), height = (int)(this.Height * this.Scale480);
            // A 1x1 bitmap supplies a Graphics object that is used only for measuring text.
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                for (int i = 0; i < itemSuffix.Length; i++)
                {
                    string text; Font font; Brush brush; bool show;
                    this.GetItem(i, out text, out font, out brush, out show);
                    SizeF size = g.MeasureString(text, font);
                    FieldInfo x = this.PosField("X", i), y = this.PosField("Y", i);
                    // Each item, shown or not, is pulled back so its measured text fits. A 100 px
                    // wide text at X 420 on a 480 wide screen moves to 380. Text wider than the
                    // screen ends at 0 because Max runs last.
                    x.SetValue(this, Math.Max(0, Math.Min((int)x.GetValue(this), width - (int)size.Width)));
                    y.SetValue(this, Math.Max(0, Math.Min((int)y.GetValue(this), height - (int)size.Height)));
                }
            }
        }

        public Image RotateImg(Image image, float angle)
        {
            double rad = angle * Math.PI / 180;
            double cos = Math.Abs(Math.Cos(rad)), sin = Math.Abs(Math.Sin(rad));
            // This is the bounding box of the rotated image. A 320x240 image rotated by 90° gives
            // 240x320. The caller owns the new bitmap.
            int width = (int)Math.Round(image.Width * cos + image.Height * sin);
            int height = (int)Math.Round(image.Width * sin + image.Height * cos);
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Moving the origin to the centre before rotating makes the image turn about its
                // middle, since it is then drawn centred on that origin.
                g.TranslateTransform(width / 2f, height / 2f);
                g.RotateTransform(angle);
                g.DrawImage(image, -image.Width / 2f, -image.Height / 2f, image.Width, image.Height);
            }
            return bitmap;
        }

        private FieldInfo PosField(string xy, int item)
        {
            // Index 0 resolves to "Xval"/"Yval", 1 to "Xval1" and 13 to "XvalNYR". Renaming any of
            // these fields breaks the lookup.
            return typeof(UCScreenImage).GetField(xy + "val" + itemSuffix[item]);
        }

        private object Field(string name)
        {
            return typeof(UCScreenImage).GetField(name).GetValue(this);
        }

        private void GetItem(int item, out string text, out Font font, out Brush brush, out bool show)
        {
            if (item == 0)
            {
                text = this.selfText; font = this.fontName; brush = this.fontNameBrush; show = this.drawSelf;
            }
            else if (item <= 12)
            {
                // Odd indexes are values and even ones are names, paired by n. Index 1 gives the
                // value in valM1M6[0] with fontNumber1; index 2 gives the name in valM1M6[1] with
                // fontName1.
                int n = (item + 1) / 2;
                string kind = item % 2 == 1 ? "Number" : "Name";
                text = this.valM1M6[item - 1] ?? "";
                font = (Font)this.Field("font" + kind + n);
                brush = (Brush)this.Field("font" + kind + "Brush" + n);
                show = this.drawText[n];
            }
            else
            {
                // Indexes 13 to 15 are the date, time and weekday. Their text, font and brush are
                // looked up by suffix, and their visibility comes from drawRq, drawSj and drawXq
                // in that order.
                text = (string)this.Field("val" + itemSuffix[item]);
                font = (Font)this.Field("fontNumber" + itemSuffix[item]);
                brush = (Brush)this.Field("fontNumberBrush" + itemSuffix[item]);
                show = new bool[] { this.drawRq, this.drawSj, this.drawXq }[item - 13];
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Recording what is being painted stops the timer from repainting again until a bitmap
            // is replaced.
            this.lastBGK = this.bitmapBGK;
            this.lastMB = this.bitmapMB;
            // After this scale, all drawing uses screen pixels. The background is drawn at the
            // screen size and so fills the control.
            g.ScaleTransform(1 / this.Scale480, 1 / this.Scale480);
            try
            {
                if (this.bitmapBGK != null)
                    g.DrawImage(this.bitmapBGK, 0, 0, this.Width * this.Scale480, this.Height * this.Scale480);
                if (this.drawMB && this.bitmapMB != null)
                    g.DrawImage(this.bitmapMB, this.XvalMB - this.WvalMB / 2, this.YvalMB - this.HvalMB / 2, this.WvalMB, this.HvalMB);
            }
            catch (ArgumentException)
            {
            }
            // Items are drawn in index order, so higher indexes appear on top.
            for (int i = 0; i < itemSuffix.Length; i++)
            {
                string text; Font font; Brush brush; bool show;
                this.GetItem(i, out text, out font, out brush, out show);
                if (show)
                    g.DrawString(text, font, brush, (int)this.PosField("X", i).GetValue(this), (int)this.PosField("Y", i).GetValue(this));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The pointer is converted to screen pixels, the same space as the stored positions.
            Point point = new Point((int)(e.X * this.Scale480), (int)(e.Y * this.Scale480));
            using (Graphics g = this.CreateGraphics())
            {
                // The search runs from the highest index down, so the topmost drawn item wins.
                // Hidden items and empty texts can't be grabbed.
                for (int i = itemSuffix.Length - 1; i >= 0; i--)
                {
                    string text; Font font; Brush brush; bool show;
                    this.GetItem(i, out text, out font, out brush, out show);
                    RectangleF rect = new RectangleF((int)this.PosField("X", i).GetValue(this), (int)this.PosField("Y", i).GetValue(this), 0, 0);
                    rect.Size = g.MeasureString(text, font);
                    if (show && text.Length > 0 && rect.Contains(point))
                    {
                        this.dragItem = i;
                        this.dragPoint = point;
                        return;
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.dragItem < 0)
                return;
            Point point = new Point((int)(e.X * this.Scale480), (int)(e.Y * this.Scale480));
            FieldInfo x = this.PosField("X", this.dragItem), y = this.PosField("Y", this.dragItem);
            // The item moves by the pointer's change since the last event. Nothing is clamped
            // here; SetMyBuJu does that.
            x.SetValue(this, (int)x.GetValue(this) + point.X - this.dragPoint.X);
            y.SetValue(this, (int)y.GetValue(this) + point.Y - this.dragPoint.Y);
            this.dragPoint = point;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.dragItem = -1;
        }
    }
}
