/*
 * The base for theme lists. A subclass supplies the images and names through SetList, then calls
 * ShowButtons to rebuild a scrolling panel with one thumbnail button per name. The clicked index
 * goes back through the given action.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 主题按钮列表（本地主题、云端主题、云端蒙板共用）：每个主题一个按钮，显示名称和缩略图
    /// </summary>
    public class UCThemeList : UserControl
    {
        public FlowLayoutPanel panelList = new FlowLayoutPanel();

        protected ArrayList myImages = new ArrayList();

        protected ArrayList myNames = new ArrayList();

        public UCThemeList()
        {
            this.panelList.SetBounds(20, 60, 692, 580);
            this.panelList.AutoScroll = true;
            this.panelList.BackColor = Color.Transparent;
            this.Controls.Add(this.panelList);
        }

        protected void SetList(ArrayList images, ArrayList names)
        {
            // The list owns its images, so the previous set is disposed before being replaced. The
            // new lists are shallow copies.
            foreach (Image image in this.myImages)
                image.Dispose();
            this.myImages = new ArrayList(images);
            this.myNames = new ArrayList(names);
        }

        protected void ShowButtons(int marked, Action<int> click)
        {
            // Each old button and its thumbnail copy are disposed before the panel is cleared.
            for (int i = this.panelList.Controls.Count - 1; i >= 0; i--)
            {
                Button old = (Button)this.panelList.Controls[i];
                if (old.Image != null)
                    old.Image.Dispose();
                old.Dispose();
            }
            this.panelList.Controls.Clear();
            for (int i = 0; i < this.myNames.Count; i++)
            {
                // The loop index is copied for the click handler. Without the copy, every button
                // would share the final value of i.
                int index = i;
                Button button = new Button();
                button.Size = new Size(160, 150);
                button.FlatStyle = FlatStyle.Flat;
                // Only the button at the marked index gets a thick orange border. Passing -1 marks
                // none.
                button.FlatAppearance.BorderSize = i == marked ? 3 : 1;
                button.FlatAppearance.BorderColor = i == marked ? Color.Orange : Color.Gray;
                button.ForeColor = Color.White;
                button.Text = (string)this.myNames[i];
                button.TextAlign = ContentAlignment.BottomCenter;
                if (i < this.myImages.Count)
                    button.Image = new Bitmap((Image)this.myImages[i], 140, 140 * ((Image)this.myImages[i]).Height / Math.Max(1, ((Image)this.myImages[i]).Width));
                button.ImageAlign = ContentAlignment.TopCenter;
                button.Click += (s, e) => click(index);
                this.panelList.Controls.Add(button);
            }
        }
    }
}
