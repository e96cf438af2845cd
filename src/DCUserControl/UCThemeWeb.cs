/*
 * Cloud theme list with seven category buttons. Clicking a category, or the control becoming
 * visible, clears the list, sends the category number as the command so the owner can supply
 * matching themes, and redraws. A chosen theme is sent as command 16 with its name. myType
 * remembers the last category, so showing the control again reloads that one.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 云端主题：分类按钮（全部 a b c d e y），显示时获取列表
    /// </summary>
    public class UCThemeWeb : UCThemeList
    {
        public delegate void delegateThemeWeb(int cmd, object info, object data, object data1);

        public delegateThemeWeb delegateWeb;

        public Button[] buttonType = new Button[7];

        /// <summary>
        /// Index of the current category button, 0 to 6; it doubles as the command sent to request
        /// that category.
        /// </summary>
        private int myType = 0;

        public UCThemeWeb()
        {
            string[] names = new string[] { "全部", "a", "b", "c", "d", "e", "y" };
            for (int i = 0; i < 7; i++)
            {
                // Copy of the loop variable so each button's lambda keeps its own category;
                // capturing i would give every button 7.
                int type = i;
                this.buttonType[i] = new Button();
                this.buttonType[i].Text = names[i];
                this.buttonType[i].ForeColor = Color.White;
                this.buttonType[i].FlatStyle = FlatStyle.Flat;
                // Buttons are 70 px apart and 64 px wide, leaving 6 px gaps: category 0 at x 20,
                // category 6 at x 440.
                this.buttonType[i].SetBounds(20 + i * 70, 20, 64, 30);
                this.buttonType[i].Click += (s, e) => this.GetThemeWeb(type);
                this.Controls.Add(this.buttonType[i]);
            }
            this.VisibleChanged += (s, e) => { if (this.Visible) this.GetThemeWeb(this.myType); };
        }

        private void GetThemeWeb(int type)
        {
            this.myType = type;
            this.SetList(new ArrayList(), new ArrayList());
            // The category number 0 to 6 is used as the command itself, so it never clashes with
            // 16, the selection command.
            this.delegateWeb?.Invoke(type, null, null, null);
            this.Display_Button();
        }

        public void Display_Button()
        {
            for (int i = 0; i < 7; i++)
                this.buttonType[i].BackColor = i == this.myType ? Color.FromArgb(224, 144, 48) : Color.Transparent;
            this.ShowButtons(-1, i => this.delegateWeb?.Invoke(16, this.myNames[i], null, null));
        }

        public void SetThemeWeb(ArrayList images, ArrayList names)
        {
            this.SetList(images, names);
        }
    }
}
