/*
 * A drop-down list that grows its own height to show its items instead of opening a popup. The
 * first click opens it. The next click picks a row by dividing the pointer's Y by boxHeight,
 * collapses the list and reports the 1-based row through ucComboBoxA. The header always shows
 * boxNameArray[myMode - 1] when that index is in range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 下拉框：点击展开 myCount 项，选中第 n 项后回调 ucComboBoxA(n)
    /// </summary>
    public class UCComboBoxA : UserControl
    {
        public delegate void delegateUCComboBoxA(int mode);

        public delegateUCComboBoxA ucComboBoxA;

        public int myCount = 8;

        public Image pointImg;

        private string[] boxNameArray = new string[8];

        /// <summary>
        /// This is 1-based. A value of 0, or one past the array's length, leaves the header text
        /// blank.
        /// </summary>
        private int myMode = 1;

        private int boxHeight = 24;

        private bool isOpen = false;

        public UCComboBoxA()
        {
            this.DoubleBuffered = true;
            this.ForeColor = Color.White;
        }

        /// <summary>
        /// The array is kept by reference and read with 0-based indexes, while modes are 1-based.
        /// </summary>
        public void SetBoxNameArray(string[] names)
        {
            this.boxNameArray = names;
            this.Invalidate();
        }

        public void SetUCComboBoxMode(int mode)
        {
            this.myMode = mode;
            this.Invalidate();
        }

        public void ReSetUCComboBoxMode()
        {
            // This only collapses the list. It leaves myMode alone, raises no callback, and does
            // nothing when the list is already closed.
            if (!this.isOpen)
                return;
            this.isOpen = false;
            this.Height = this.boxHeight;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!this.isOpen)
            {
                this.isOpen = true;
                this.BringToFront();
                // With myCount 8 and boxHeight 24, the control grows to 9 rows, or 216 px.
                // BringToFront lets the extra height draw over sibling controls.
                this.Height = this.boxHeight * (this.myCount + 1);
                return;
            }
            // Row 0 is the header. For example, e.Y = 60 gives n = 2, the second item. A click on
            // the header or below the last row just closes the list.
            int n = e.Y / this.boxHeight;
            this.ReSetUCComboBoxMode();
            if (n >= 1 && n <= this.myCount)
            {
                this.SetUCComboBoxMode(n);
                this.ucComboBoxA?.Invoke(n);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            Brush brush = new SolidBrush(this.ForeColor);
            using (SolidBrush back = new SolidBrush(Color.FromArgb(35, 34, 39)))
                g.FillRectangle(back, 0, 0, this.Width, this.boxHeight);
            g.DrawRectangle(Pens.Gray, 0, 0, this.Width - 1, this.boxHeight - 1);
            if (this.myMode >= 1 && this.myMode <= this.boxNameArray.Length)
                g.DrawString(this.boxNameArray[this.myMode - 1], this.Font, brush, new RectangleF(0, 0, this.Width, this.boxHeight), format);
            if (this.isOpen)
            {
                Rectangle list = new Rectangle(0, this.boxHeight, this.Width, this.boxHeight * this.myCount);
                if (this.pointImg != null)
                    g.DrawImage(this.pointImg, list);
                for (int i = 0; i < this.myCount; i++)
                    g.DrawString(this.boxNameArray[i], this.Font, brush, new RectangleF(0, this.boxHeight * (i + 1), this.Width, this.boxHeight), format);
            }
            brush.Dispose();
            format.Dispose();
        }
    }
}
