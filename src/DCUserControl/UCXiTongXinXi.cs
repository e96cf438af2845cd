/*
 * System-information settings row. Six radios choose an item (command 33 with 1 to 6), six
 * switches turn showing items on or off (command 34), and a pair of radios switches between
 * rotating and fixed mode. myTextMode keeps the last mode, -1 or 0, and goes out with every
 * command 34 so the owner always sees item and mode together. The *_Set methods restore saved
 * state by setting Checked, which sends nothing.
 */
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 系统信息：开关 32，选择项目 33，显示项目/轮播 34，轮播间隔 35，字体 36/37，颜色 38/39
    /// </summary>
    public class UCXiTongXinXi : UCSettingPanel
    {
        /// <summary>
        /// Only slots 1 to 6 are filled, so index equals the item number.
        /// </summary>
        public RadioButton[] buttonM = new RadioButton[7];

        /// <summary>
        /// Slot 0 stays empty, matching the item numbering of buttonM.
        /// </summary>
        public CheckBox[] buttonShow = new CheckBox[7];

        public RadioButton buttonLunBo, buttonGuDing;

        public TextBox textBoxTimer;

        public Label labelNFont, labelNSize, labelNColor, labelTFont, labelTSize, labelTColor;

        public Button buttonNFont, buttonTFont, buttonNColor, buttonTColor;

        /// <summary>
        /// -1 for rotating and 0 for fixed; it starts at -1 before anything sets it.
        /// </summary>
        private int myTextMode = -1;

        public UCXiTongXinXi() : base("系统信息", 150, 32)
        {
            Panel groupM = this.NewGroup(200, 4, 500);
            for (int i = 1; i <= 6; i++)
            {
                int n = i;
                this.buttonM[i] = this.NewRadio(groupM, "项目" + i, (i - 1) * 76, () => this.Send(33, n));
                // Sends item n, the current mode and the new switch state; switch 1 sits at x 10
                // and switch 6 at x 390.
                this.buttonShow[i] = this.NewSwitch("显示" + i, 10 + (i - 1) * 76, 36, bl => this.Send(34, n, this.myTextMode, bl));
            }
            Panel groupDL = this.NewGroup(10, 66, 150);
            // The assignment stores the mode and passes the same value as data; item 0 and false
            // mark a mode change rather than a single item.
            this.buttonLunBo = this.NewRadio(groupDL, "轮播", 0, () => this.Send(34, 0, this.myTextMode = -1, false));
            this.buttonGuDing = this.NewRadio(groupDL, "固定", 76, () => this.Send(34, 0, this.myTextMode = 0, false));
            this.NewLabel("轮播间隔(秒)", 170, 70, 90);
            int val;
            // Sends the original string, not the parsed number, and only when it parses: "5" sends
            // "5", "5s" sends nothing.
            this.textBoxTimer = this.NewTextBox(260, 68, 50, text => { if (int.TryParse(text, out val)) this.Send(35, text); });
            this.buttonNFont = this.NewButton("数值字体", 10, 96, 36);
            this.labelNFont = this.NewLabel("", 95, 100, 110);
            this.labelNSize = this.NewLabel("", 205, 100, 30);
            this.buttonNColor = this.NewButton("数值颜色", 240, 96, 38);
            this.labelNColor = this.NewLabel("", 325, 98, 22);
            this.buttonTFont = this.NewButton("名称字体", 360, 96, 37);
            this.labelTFont = this.NewLabel("", 445, 100, 110);
            this.labelTSize = this.NewLabel("", 555, 100, 30);
            this.buttonTColor = this.NewButton("名称颜色", 590, 96, 39);
            this.labelTColor = this.NewLabel("", 675, 98, 22);
        }

        public void buttonOnOff_Set(bool bl) { this.switchOnOff.Checked = bl; }

        /// <summary>
        /// index must be 1 to 6; 0 points at the empty slot.
        /// </summary>
        public void ButtonM_Set(int index) { this.buttonM[index].Checked = true; }

        public void Button_Set(bool b1, bool b2, bool b3, bool b4, bool b5, bool b6)
        {
            // The leading false pads slot 0 so show[i] lines up with buttonShow[i].
            bool[] show = new bool[] { false, b1, b2, b3, b4, b5, b6 };
            for (int i = 1; i <= 6; i++)
                this.buttonShow[i].Checked = show[i];
        }

        /// <summary>
        /// Any mode other than -1 selects fixed mode; myTextMode keeps the exact value for later
        /// command 34 sends.
        /// </summary>
        public void ButtonDL_Set(int mode)
        {
            this.myTextMode = mode;
            (mode == -1 ? this.buttonLunBo : this.buttonGuDing).Checked = true;
        }
    }
}
