/*
 * The borderless main window. A 180 px strip on the left holds the page buttons. The LCD page and
 * the light-control page are non-top-level forms placed at x = 180, and only one is visible at a
 * time. Each page talks back through a delegate taking a command number: 0 and 16 send bytes with
 * UsbHidPort.Send, 255 closes the window, and 241 to 243 pass a page's mouse down, move and up
 * events on to the window-drag logic. Two timers drive the pages' MyTimer_Event, every 15 ms for
 * the LCD page and every 125 ms for the light page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SOLTEVIA.GALDEVEL;
using SOLTEVIA.KVMALED6;
using UsbLibrary;

namespace SOLTEVIA
{
    /// <summary>
    /// 主窗口：左侧选择设备，右侧为设备页面
    /// </summary>
    public class Form1 : Form
    {
        public static FormSystemInfo formSystemInfo;

        public static int CPUTemp = 0;

        public static int CPUUsage = 0;

        public FormGALDEVEL formGALDEVEL;

        public FormKVMALED6 formKVMALED6;

        public Button buttonLCD;

        public Button buttonLED;

        private Point mouseOff;

        private bool leftFlag = false;

        private Timer timerLCD = new Timer();

        private Timer timerLED = new Timer();

        public Form1()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.FromArgb(28, 29, 36);
            this.ClientSize = new Size(180 + 1274, 800);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SOLTEVIA";
            this.buttonLCD = this.NewButton("USB屏幕", 100);
            this.buttonLED = this.NewButton("KVMA灯控", 160);
            // The window has no title bar, so these codes let dragging its background move it.
            this.MouseDown += (s, e) => this.MoveForm(241, e);
            this.MouseMove += (s, e) => this.MoveForm(242, e);
            this.MouseUp += (s, e) => this.MoveForm(243, e);

            formSystemInfo = new FormSystemInfo();
            this.formGALDEVEL = new FormGALDEVEL();
            this.formKVMALED6 = new FormKVMALED6();
            // The system-info form gets a reference to the LCD page.
            formSystemInfo.formGALDEVEL = this.formGALDEVEL;
            this.formGALDEVEL.delegateForm = new FormGALDEVEL.delegateFormGALDEVEL(this.UpDateFormGALDEVEL);
            this.formKVMALED6.delegateForm = new FormKVMALED6.delegateFormKVMALED6(this.UpDateFormKVMALED6);
            foreach (Form page in new Form[] { this.formGALDEVEL, this.formKVMALED6 })
            {
                page.TopLevel = false;
                page.Location = new Point(180, 0);
                this.Controls.Add(page);
            }
            this.buttonLCD.Click += (s, e) => this.ShowPage(this.formGALDEVEL);
            this.buttonLED.Click += (s, e) => this.ShowPage(this.formKVMALED6);
            this.ShowPage(this.formGALDEVEL);

            UsbHidPort lcd = UsbHidPort.OpenLcd();
            // The device fields are passed to the page unchanged.
            this.formGALDEVEL.FormGALDEVELInit(lcd.fbl, lcd.m, lcd.count, lcd.ysl, lcd.pm);

            this.timerLCD.Interval = 15;
            this.timerLCD.Tick += (s, e) => this.formGALDEVEL.MyTimer_Event();
            this.timerLCD.Start();
            this.timerLED.Interval = 125;
            this.timerLED.Tick += (s, e) => this.formKVMALED6.MyTimer_Event();
            this.timerLED.Start();
        }

        private Button NewButton(string text, int y)
        {
            Button button = new Button();
            button.Text = text;
            button.ForeColor = Color.White;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            button.SetBounds(20, y, 140, 44);
            this.Controls.Add(button);
            return button;
        }

        public void ShowPage(Form page)
        {
            this.formKVMALED6.Visible = page == this.formKVMALED6;
            this.formGALDEVEL.Visible = page == this.formGALDEVEL;
        }

        private void MoveForm(int cmd, MouseEventArgs e)
        {
            if (cmd == 241 && e.Button == MouseButtons.Left)
            {
                // The press point is remembered in client coordinates. Each move then shifts the
                // window by the pointer's offset from it: pressing at (50,10) and moving to
                // (60,15) moves the window by (10,5).
                this.mouseOff = e.Location;
                this.leftFlag = true;
            }
            else if (cmd == 242 && this.leftFlag)
            {
                this.Location = new Point(this.Left + e.X - this.mouseOff.X, this.Top + e.Y - this.mouseOff.Y);
            }
            else if (cmd == 243)
            {
                // A release ends the drag whatever button is released.
                this.leftFlag = false;
            }
        }

        private void UpDateFormGALDEVEL(int cmd, object info, object data, object data1)
        {
            // Command 0 sends data1 bytes of the array, with info passed on as the second
            // argument.
            if (cmd == 0)
                UsbHidPort.Send("LCD", (int)info, (byte[])data, (int)data1);
            else if (cmd == 255)
                this.Close();
            else if (cmd >= 241 && cmd <= 243)
                this.MoveForm(cmd, this.PageMouse(this.formGALDEVEL, (MouseEventArgs)data));
        }

        private void UpDateFormKVMALED6(int cmd, object info, object data, object form)
        {
            // Command 16 sends the whole array given in info.
            if (cmd == 16)
                UsbHidPort.Send("LED", 0, (byte[])info, ((byte[])info).Length);
            else if (cmd == 255)
                this.Close();
            else if (cmd >= 241 && cmd <= 243)
                this.MoveForm(cmd, this.PageMouse(this.formKVMALED6, (MouseEventArgs)data));
        }

        private MouseEventArgs PageMouse(Form page, MouseEventArgs e)
        {
            // This adds the page's offset so MoveForm sees window coordinates. With the page at
            // (180,0), a page point (20,30) becomes (200,30).
            return new MouseEventArgs(e.Button, e.Clicks, e.X + page.Left, e.Y + page.Top, e.Delta);
        }
    }
}
