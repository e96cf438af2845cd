/*
 * Mask settings row on UCSettingPanel: two buttons send commands 97 and 99 when clicked, and
 * ButtonOnOff_Set updates the switch without sending a command.
 */
namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 蒙板显示：开关 96，选择 PNG 97，云端蒙板 99
    /// </summary>
    public class UCMengBanXianShi : UCSettingPanel
    {
        public System.Windows.Forms.Button buttonPNG, buttonWeb;

        public UCMengBanXianShi() : base("蒙板显示", 70, 96)
        {
            this.buttonPNG = this.NewButton("选择蒙板", 10, 36, 97);
            this.buttonWeb = this.NewButton("云端蒙板", 100, 36, 99);
        }

        public void ButtonOnOff_Set(bool bl) { this.switchOnOff.Checked = bl; }
    }
}
