/*
 * Custom-text settings row: the text box reports its text, two buttons send the font and colour
 * commands, and three labels start empty for the owner to fill with the current font name, size
 * and colour.
 */
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 自定义文本：开关 16，文本 17，字体 18，颜色 19
    /// </summary>
    public class UCDingYiWenBen : UCSettingPanel
    {
        public TextBox textBox;

        public Label labelFont, labelSize, labelColor;

        public Button buttonFont, buttonColor;

        public UCDingYiWenBen() : base("自定义文本", 70, 16)
        {
            // TextChanged also fires when the owner sets Text from code, so filling the box sends
            // command 17 as well.
            this.textBox = this.NewTextBox(200, 6, 200, text => this.Send(17, text));
            this.buttonFont = this.NewButton("字体", 10, 38, 18);
            this.labelFont = this.NewLabel("", 100, 42, 120);
            this.labelSize = this.NewLabel("", 220, 42, 40);
            this.buttonColor = this.NewButton("颜色", 270, 38, 19);
            this.labelColor = this.NewLabel("", 360, 40, 22);
        }

        public void buttonOnOff_Set(bool bl) { this.switchOnOff.Checked = bl; }
    }
}
