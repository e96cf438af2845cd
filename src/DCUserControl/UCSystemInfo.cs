/*
 * A dark list box filling the control, plus a name list and a temperature unit setting;
 * FormSystemInfo fills both lists and reads myWendu.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 传感器列表
    /// </summary>
    public class UCSystemInfo : UserControl
    {
        /// <summary>
        /// Sensor names kept in the same order as listBox items, so a selected row index also
        /// indexes this list.
        /// </summary>
        public ArrayList myListName = new ArrayList();

        /// <summary>
        /// FormSystemInfo shows Fahrenheit when this is 2 and Celsius for any other value.
        /// </summary>
        public int myWendu = 1;

        public ListBox listBox = new ListBox();

        public UCSystemInfo()
        {
            this.listBox.Dock = DockStyle.Fill;
            this.listBox.BackColor = Color.FromArgb(35, 34, 39);
            this.listBox.ForeColor = Color.White;
            this.Controls.Add(this.listBox);
        }
    }
}
