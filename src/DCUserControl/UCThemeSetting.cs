/*
 * Theme settings page that stacks six setting rows and gives them one way to report changes. Each
 * row derives from UCSettingPanel, whose factory methods create controls and wire their clicks or
 * edits to Send. Send looks up the parent UCThemeSetting and passes the command code and values to
 * its delegateUCSetting, so a row sends nothing until it has been added here and a handler is set.
 * Switches and radios react to Click rather than CheckedChanged, so owner code can set Checked to
 * show saved state without commands coming back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 主题设置：六个设置面板，命令经 delegateUCSetting 交给主窗口
    /// </summary>
    public class UCThemeSetting : UserControl
    {
        public delegate void delegateUCThemeSetting(int cmd, object info, object data, object data1);

        public delegateUCThemeSetting delegateUCSetting;

        public UCBeiJingXianShi ucBeiJingXianShi1 = new UCBeiJingXianShi();

        public UCTouPingXianShi ucTouPingXianShi1 = new UCTouPingXianShi();

        public UCDingYiWenBen ucDingYiWenBen1 = new UCDingYiWenBen();

        public UCXiTongXinXi ucXiTongXinXi1 = new UCXiTongXinXi();

        public UCShiJianXianShi ucShiJianXianShi1 = new UCShiJianXianShi();

        public UCMengBanXianShi ucMengBanXianShi1 = new UCMengBanXianShi();

        public UCThemeSetting()
        {
            int y = 10;
            // Rows stack with an 8 px gap; with heights 70, 70, 70, 150, 150 and 70 they start at
            // y 10, 88, 166, 244, 402 and 560.
            foreach (UCSettingPanel panel in new UCSettingPanel[] { this.ucBeiJingXianShi1, this.ucTouPingXianShi1, this.ucDingYiWenBen1, this.ucXiTongXinXi1, this.ucShiJianXianShi1, this.ucMengBanXianShi1 })
            {
                panel.Location = new Point(10, y);
                y += panel.Height + 8;
                this.Controls.Add(panel);
            }
        }
    }

    /// <summary>
    /// 设置面板的共用部分：标题、开关、按钮和输入框
    /// </summary>
    public class UCSettingPanel : UserControl
    {
        /// <summary>
        /// The on/off switch made by the base constructor, sending the cmdOnOff given by each row.
        /// </summary>
        protected CheckBox switchOnOff;

        public UCSettingPanel(string title, int height, int cmdOnOff)
        {
            this.Size = new Size(712, height);
            this.BackColor = Color.FromArgb(45, 46, 56);
            this.ForeColor = Color.White;
            this.NewLabel(title, 10, 8, 100);
            this.switchOnOff = this.NewSwitch("开/关", 110, 4, bl => this.Send(cmdOnOff, bl));
        }

        /// <summary>
        /// Silently drops the command when the panel has no UCThemeSetting parent or no delegate is
        /// set.
        /// </summary>
        protected void Send(int cmd, object info = null, object data = null, object data1 = null)
        {
            UCThemeSetting setting = this.Parent as UCThemeSetting;
            if (setting != null && setting.delegateUCSetting != null)
                setting.delegateUCSetting(cmd, info, data, data1);
        }

        protected Label NewLabel(string text, int x, int y, int width)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(x, y, width, 22);
            this.Controls.Add(label);
            return label;
        }

        protected CheckBox NewSwitch(string text, int x, int y, Action<bool> click)
        {
            CheckBox box = new CheckBox();
            box.Appearance = Appearance.Button;
            box.FlatStyle = FlatStyle.Flat;
            box.Text = text;
            box.SetBounds(x, y, 70, 26);
            // CheckBox toggles Checked before raising Click, so the handler gets the new state;
            // setting Checked from code raises no Click.
            box.Click += (s, e) => click(box.Checked);
            // Colouring follows CheckedChanged, so it also updates when the owner sets Checked
            // from code.
            box.CheckedChanged += (s, e) => box.BackColor = box.Checked ? Color.Orange : Color.Empty;
            this.Controls.Add(box);
            return box;
        }

        protected Button NewButton(string text, int x, int y, int cmd)
        {
            Button button = new Button();
            button.FlatStyle = FlatStyle.Flat;
            button.Text = text;
            button.SetBounds(x, y, 80, 26);
            button.Click += (s, e) => this.Send(cmd);
            this.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Radios are placed in the given group rather than on the panel, so each group keeps its
        /// own single choice.
        /// </summary>
        protected RadioButton NewRadio(Panel group, string text, int x, Action click)
        {
            RadioButton radio = new RadioButton();
            radio.Appearance = Appearance.Button;
            radio.FlatStyle = FlatStyle.Flat;
            radio.Text = text;
            radio.SetBounds(x, 0, 70, 26);
            radio.Click += (s, e) => click();
            radio.CheckedChanged += (s, e) => radio.BackColor = radio.Checked ? Color.Orange : Color.Empty;
            group.Controls.Add(radio);
            return radio;
        }

        /// <summary>
        /// A 26 px strip that only acts as a container separating groups of radio buttons.
        /// </summary>
        protected Panel NewGroup(int x, int y, int width)
        {
            Panel group = new Panel();
            group.SetBounds(x, y, width, 26);
            this.Controls.Add(group);
            return group;
        }

        protected TextBox NewTextBox(int x, int y, int width, Action<string> changed)
        {
            TextBox textBox = new TextBox();
            textBox.SetBounds(x, y, width, 22);
            // Sends the complete text on every change, empty text included.
            textBox.TextChanged += (s, e) => changed(textBox.Text);
            this.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// 整数输入框：只有整数才发送
        /// </summary>
        protected TextBox NewNumberBox(int x, int y, int cmd)
        {
            int val;
            // Only text that parses as an int is sent: "120" sends 120, "-5" sends -5, while "" or
            // "12a" send nothing.
            return this.NewTextBox(x, y, 60, text => { if (int.TryParse(text, out val)) this.Send(cmd, val); });
        }
    }
}
