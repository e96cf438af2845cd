/*
 * Time settings row with three independent groups of controls. Two radio groups choose the date
 * format (command 81 with 1 to 4) and the 12/24-hour mode (command 82 with 1 or 2). Three switches
 * turn date, time and weekday on or off, and each has a font button, a colour button and labels
 * the owner fills. The *_Set methods only change Checked, so the owner can load saved settings
 * without any command being sent back.
 */
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 时间显示：开关 80，日期格式 81，12/24 小时 82，日期 83，时间 84，星期 89；字体和颜色 85-88、90、91
    /// </summary>
    public class UCShiJianXianShi : UCSettingPanel
    {
        /// <summary>
        /// Slot 0 is never filled, so the mode value equals the array index; slots 1 to 4 hold the
        /// four format radios.
        /// </summary>
        public RadioButton[] buttonNYRMode = new RadioButton[5];

        /// <summary>
        /// Only slots 1 and 2 are used, matching the 12-hour and 24-hour values sent with command
        /// 82.
        /// </summary>
        public RadioButton[] buttonXSMode = new RadioButton[3];

        public CheckBox buttonNYR, buttonXS, buttonXQ;

        public Label labelNFont, labelNSize, labelNColor, labelXFont, labelXSize, labelXColor, labelXQFont, labelXQSize, labelXQColor;

        public Button buttonNFont, buttonNColor, buttonXFont, buttonXColor, buttonXQFont, buttonXQColor;

        public UCShiJianXianShi() : base("时间显示", 150, 80)
        {
            Panel groupNYR = this.NewGroup(200, 4, 300);
            // The empty first entry is a placeholder that keeps formats[i] aligned with mode i.
            string[] formats = new string[] { "", "年/月/日", "日/月/年", "月/日", "日/月" };
            for (int i = 1; i <= 4; i++)
            {
                // A for-loop variable is shared by every iteration, so without this copy each
                // lambda would send 5, the value i has after the loop.
                int n = i;
                // Radios sit 74 px apart inside the group: mode 1 at x 0, mode 4 at x 222.
                this.buttonNYRMode[i] = this.NewRadio(groupNYR, formats[i], (i - 1) * 74, () => this.Send(81, n));
            }
            // A second panel is needed because radio buttons clear only the siblings in their own
            // container; this keeps the hour choice separate from the date format.
            Panel groupXS = this.NewGroup(520, 4, 150);
            this.buttonXSMode[1] = this.NewRadio(groupXS, "12小时", 0, () => this.Send(82, 1));
            this.buttonXSMode[2] = this.NewRadio(groupXS, "24小时", 74, () => this.Send(82, 2));
            this.buttonNYR = this.NewSwitch("日期", 10, 36, bl => this.Send(83, bl));
            this.buttonNFont = this.NewButton("字体", 90, 36, 85);
            this.labelNFont = this.NewLabel("", 175, 40, 110);
            this.labelNSize = this.NewLabel("", 285, 40, 30);
            this.buttonNColor = this.NewButton("颜色", 320, 36, 86);
            this.labelNColor = this.NewLabel("", 405, 38, 22);
            this.buttonXS = this.NewSwitch("时间", 10, 72, bl => this.Send(84, bl));
            this.buttonXFont = this.NewButton("字体", 90, 72, 87);
            this.labelXFont = this.NewLabel("", 175, 76, 110);
            this.labelXSize = this.NewLabel("", 285, 76, 30);
            this.buttonXColor = this.NewButton("颜色", 320, 72, 88);
            this.labelXColor = this.NewLabel("", 405, 74, 22);
            this.buttonXQ = this.NewSwitch("星期", 10, 108, bl => this.Send(89, bl));
            this.buttonXQFont = this.NewButton("字体", 90, 108, 90);
            this.labelXQFont = this.NewLabel("", 175, 112, 110);
            this.labelXQSize = this.NewLabel("", 285, 112, 30);
            this.buttonXQColor = this.NewButton("颜色", 320, 108, 91);
            this.labelXQColor = this.NewLabel("", 405, 110, 22);
        }

        public void ButtonOnOff_Set(bool bl) { this.switchOnOff.Checked = bl; }

        public void ButtonNYR_Set(bool bl) { this.buttonNYR.Checked = bl; }

        /// <summary>
        /// mode must be 1 to 4; 0 points at the empty slot and throws.
        /// </summary>
        public void ButtonNYR_Set(int mode) { this.buttonNYRMode[mode].Checked = true; }

        public void ButtonXS_Set(bool bl) { this.buttonXS.Checked = bl; }

        /// <summary>
        /// mode must be 1 or 2, the only filled slots.
        /// </summary>
        public void ButtonXS_Set(int mode) { this.buttonXSMode[mode].Checked = true; }

        public void ButtonXQ_Set(bool bl) { this.buttonXQ.Checked = bl; }
    }
}
