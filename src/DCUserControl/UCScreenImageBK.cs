/*
 * A frame that keeps the screen preview centred. It recentres whenever the frame resizes or the
 * preview's size or location changes. Setting the same centred location again changes nothing, so
 * it doesn't loop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 预览外框，预览图居中
    /// </summary>
    public class UCScreenImageBK : UserControl
    {
        public UCScreenImage ucScreenImage1;

        public UCScreenImageBK()
        {
            this.ucScreenImage1 = new UCScreenImage();
            this.ucScreenImage1.SizeChanged += (s, e) => this.CenterScreenImage();
            this.ucScreenImage1.LocationChanged += (s, e) => this.CenterScreenImage();
            this.SizeChanged += (s, e) => this.CenterScreenImage();
            this.Controls.Add(this.ucScreenImage1);
            this.CenterScreenImage();
        }

        private void CenterScreenImage()
        {
            // Odd differences round down, so the preview can sit one pixel left of or above true
            // centre.
            this.ucScreenImage1.Location = new Point((this.Width - this.ucScreenImage1.Width) / 2, (this.Height - this.ucScreenImage1.Height) / 2);
        }
    }
}
