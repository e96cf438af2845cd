/*
 * Tool window that lists the sensors from SensorReader and lets the user pick one for
 * FormGALDEVEL. ReadSensor rebuilds two parallel lists, the names in UCSystemInfo.myListName and
 * the rows shown in its list box, so a row index also finds the sensor name. GetSystemInfo maps a
 * kind number to a sensor, GetSystemInfoVal formats a sensor's current value, and ButtonClick
 * refreshes and preselects a row before the window is shown. Closing only hides the form, so the
 * same instance and its data stay in use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SensorLibrary;
using SOLTEVIA.DCUserControl;
using SOLTEVIA.GALDEVEL;

namespace SOLTEVIA
{
    /// <summary>
    /// 传感器选择窗口
    /// </summary>
    public class FormSystemInfo : Form
    {
        public UCSystemInfo ucSystemInfo1;

        public FormGALDEVEL formGALDEVEL = null;

        private List<Sensor> sensorList = new List<Sensor>();

        public FormSystemInfo()
        {
            this.ucSystemInfo1 = new UCSystemInfo();
            this.ucSystemInfo1.Dock = DockStyle.Fill;
            this.ucSystemInfo1.listBox.Click += new EventHandler(this.listBox_Click);
            this.Controls.Add(this.ucSystemInfo1);
            this.ClientSize = new Size(360, 300);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.Text = "选择传感器";
            // Cancelling the close and hiding keeps the form and its lists alive for the next time
            // it is shown.
            this.FormClosing += (s, e) => { e.Cancel = true; this.Hide(); };
            this.ReadSensor();
        }

        /// <summary>
        /// Clears and refills both lists in the same loop, so their indexes stay aligned.
        /// </summary>
        private void ReadSensor()
        {
            this.sensorList = SensorReader.Read();
            this.ucSystemInfo1.myListName.Clear();
            this.ucSystemInfo1.listBox.Items.Clear();
            string val = "";
            for (int i = 0; i < this.sensorList.Count; i++)
            {
                this.ucSystemInfo1.myListName.Add(this.sensorList[i].Name);
                // val is reset by GetSystemInfoVal, so a sensor whose value can't be formatted
                // gets an empty value instead of the previous row's.
                this.GetSystemInfoVal(this.sensorList[i].Name, i, ref val);
                this.ucSystemInfo1.listBox.Items.Add(this.sensorList[i].Device + "  " + this.sensorList[i].Name + "  " + val);
            }
        }

        /// <summary>
        /// Returns the name of the first sensor whose Device|Kind matches kind 1 to 6 and stores
        /// its index in line; e.g. kind 2 matches the first CPU Load sensor. With no match it
        /// returns "" and leaves line unchanged, and kind 0 can never match because every key
        /// contains "|".
        /// </summary>
        public string GetSystemInfo(int kind, ref int line)
        {
            string[] kinds = new string[] { "", "CPU|Temperature", "CPU|Load", "CPU|Clock", "GPU|Temperature", "GPU|Load", "GPU|Clock" };
            for (int i = 0; i < this.sensorList.Count; i++)
            {
                if ((this.sensorList[i].Device + "|" + this.sensorList[i].Kind).Equals(kinds[kind]))
                {
                    line = i;
                    return this.sensorList[i].Name;
                }
            }
            return "";
        }

        public void GetSystemInfoVal(string name, int line, ref string val)
        {
            val = "";
            // Each call reads a new sensor list, so the value is current even when sensorList is
            // older.
            List<Sensor> list = SensorReader.Read();
            // line is used directly when the sensor there still has this name; otherwise the name
            // is searched, and a missing name leaves val empty.
            int index = (line >= 0 && line < list.Count && list[line].Name.Equals(name)) ? line : list.FindIndex(s => s.Name.Equals(name));
            if (index < 0)
                return;
            Sensor sensor = list[index];
            switch (sensor.Kind)
            {
                case "Temperature":
                    // With myWendu 2 a reading of 40 becomes 40 × 1.8 + 32 = 104, shown as "104℉";
                    // otherwise the raw value is shown with ℃.
                    val = this.ucSystemInfo1.myWendu == 2 ? Math.Round(sensor.Value * 1.8 + 32) + "℉" : sensor.Value + "℃";
                    break;
                case "Load":
                    val = sensor.Value + "%";
                    break;
                case "Clock":
                    val = sensor.Value + "MHz";
                    break;
                // Kinds not listed here leave val empty.
                case "Fan":
                    val = sensor.Value + "RPM";
                    break;
            }
        }

        public void ButtonClick(int line, string name)
        {
            this.ReadSensor();
            int index = this.ucSystemInfo1.myListName.IndexOf(name);
            // Prefers the row with the same name; otherwise falls back to line limited to the last
            // row, and an empty list gives -1, which clears the selection. Setting SelectedIndex
            // from code raises no Click, so this sends nothing back.
            this.ucSystemInfo1.listBox.SelectedIndex = index >= 0 ? index : Math.Min(line, this.ucSystemInfo1.listBox.Items.Count - 1);
        }

        private void listBox_Click(object sender, EventArgs e)
        {
            int line = this.ucSystemInfo1.listBox.SelectedIndex;
            // Clicks that leave no row selected do nothing, and the window stays open.
            if (line < 0)
                return;
            // The row index and its name from the parallel list go to FormGALDEVEL before the
            // window hides.
            if (this.formGALDEVEL != null)
                this.formGALDEVEL.Set_M1_M6(line, (string)this.ucSystemInfo1.myListName[line]);
            this.Hide();
        }
    }
}
