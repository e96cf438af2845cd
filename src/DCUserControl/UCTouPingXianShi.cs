/*
 * Screen-mirroring settings row: four integer boxes send the X, Y, width and height values, and a
 * switch sends the border option; the *_Set methods update the switches without sending commands.
 */
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 投屏显示：开关 2，X/Y/W/H 65-68，隐藏边框 69
    /// </summary>
    public class UCTouPingXianShi : UCSettingPanel
    {
        public TextBox textBoxX, textBoxY, textBoxW, textBoxH;

        public CheckBox buttonXSBK;

        public bool is240x240 = false, is320x320 = false, is480x480 = false;

        public UCTouPingXianShi() : base("投屏显示", 70, 2)
        {
            string[] names = new string[] { "X", "Y", "W", "H" };
            TextBox[] boxes = new TextBox[4];
            for (int i = 0; i < 4; i++)
            {
                this.NewLabel(names[i], 10 + i * 100, 40, 20);
                // Box i sits 100 px to the right of the previous one and sends 65 + i, so W (i =
                // 2) is at x 230 and sends 67.
                boxes[i] = this.NewNumberBox(30 + i * 100, 38, 65 + i);
            }
            this.textBoxX = boxes[0];
            this.textBoxY = boxes[1];
            this.textBoxW = boxes[2];
            this.textBoxH = boxes[3];
            this.buttonXSBK = this.NewSwitch("隐藏边框", 420, 36, bl => this.Send(69, bl));
        }

        public void buttonOnOff_Set(bool bl) { this.switchOnOff.Checked = bl; }

        public void buttonXSBK_Set(bool bl) { this.buttonXSBK.Checked = bl; }
    }
}
