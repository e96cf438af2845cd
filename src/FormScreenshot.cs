/*
 * Shows a borderless, always-on-top frame that is see-through inside and outlined in red, which
 * the user drags with the left mouse button. Each drag step moves the form and reports its new
 * top-left screen corner through ucdelegateForm with mode 1. When the user closes the form, it is
 * hidden rather than destroyed and reports mode 0 with zero coordinates. Mouse state is kept
 * between press, move and release in mouseOff and leftFlag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SOLTEVIA
{
    /// <summary>
    /// 投屏区域框
    /// </summary>
    public class FormScreenshot : Form
    {
        /// <summary>
        /// Mode 1 carries the new Left and Top after a drag step. Mode 0 with (0, 0) means the user
        /// hid the frame.
        /// </summary>
        public delegate void delegateFormScreenshot(int mode, int x, int y);

        /// <summary>
        /// Set by the owner. It may stay null, because both calls go through ?.Invoke.
        /// </summary>
        public delegateFormScreenshot ucdelegateForm;

        /// <summary>
        /// Client-area point where the button went down. It is subtracted on every move so the
        /// grabbed point stays under the cursor.
        /// </summary>
        private Point mouseOff;

        /// <summary>
        /// True only from a left-button press until the next release, so moves with no button or
        /// another button are ignored.
        /// </summary>
        private bool leftFlag = false;

        public Label labelClose = new Label();

        public FormScreenshot()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.TopMost = true;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            // Using the same colour as both background and transparency key makes the interior
            // invisible, leaving only the painted border and the close label.
            this.BackColor = Color.Magenta;
            this.TransparencyKey = Color.Magenta;
            this.Size = new Size(320, 240);
            this.labelClose.Text = "×";
            this.labelClose.ForeColor = Color.White;
            this.labelClose.BackColor = Color.Red;
            // Places the label in the top-right 20×20 corner (x = 320 − 20 = 300). The anchor
            // keeps it there if the form is resized.
            this.labelClose.SetBounds(this.Width - 20, 0, 20, 20);
            this.labelClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelClose.Click += (s, e) => this.Close();
            this.Controls.Add(this.labelClose);
            this.FormClosing += new FormClosingEventHandler(this.FormScreenshot_FormClosing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A 4-pixel pen is centred on the line, so on a 320×240 form the rectangle from (2, 2)
            // to (318, 238) fills the outer edge out to 0 and 320.
            using (Pen pen = new Pen(Color.Red, 4))
                e.Graphics.DrawRectangle(pen, 2, 2, this.Width - 4, this.Height - 4);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.mouseOff = e.Location;
            this.leftFlag = e.Button == MouseButtons.Left;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!this.leftFlag)
                return;
            // Example: with the form at (100, 100), a press at (10, 10) and the cursor now at
            // client (15, 12), the form moves to (105, 102).
            this.Location = new Point(this.Left + e.X - this.mouseOff.X, this.Top + e.Y - this.mouseOff.Y);
            this.ucdelegateForm?.Invoke(1, this.Left, this.Top);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.leftFlag = false;
        }

        private void FormScreenshot_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes, including the label's Close call, are turned into a hide; other
            // close reasons end the form normally.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            // Cancelling keeps this instance alive, so the owner can show it again.
            e.Cancel = true;
            this.Hide();
            this.ucdelegateForm?.Invoke(0, 0, 0);
        }
    }
}
