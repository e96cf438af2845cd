/*
 * Settings row built on UCSettingPanel: three buttons send their fixed command codes when clicked,
 * and buttonOnOff_Set lets the owner show the switch state.
 */
namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 背景显示：开关 1，图片 49，动画 50，云端主题 51
    /// </summary>
    public class UCBeiJingXianShi : UCSettingPanel
    {
        public System.Windows.Forms.Button buttonPicture, buttonGif, buttonWeb;

        public UCBeiJingXianShi() : base("背景显示", 70, 1)
        {
            this.buttonPicture = this.NewButton("图片", 10, 36, 49);
            this.buttonGif = this.NewButton("动画", 100, 36, 50);
            this.buttonWeb = this.NewButton("云端主题", 190, 36, 51);
        }

        /// <summary>
        /// Setting Checked from code raises no Click, so this shows the state without sending a
        /// command.
        /// </summary>
        public void buttonOnOff_Set(bool bl) { this.switchOnOff.Checked = bl; }
    }
}
