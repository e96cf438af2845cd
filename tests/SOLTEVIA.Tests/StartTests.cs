/*
 * Covers startup and the main window frame: the LCD page's first theme and preview size, switching
 * between the LCD and LED pages, the power buttons, dragging the window and the help file. The
 * screen the page sets up for depends on the fbl value Ui.FreshData writes into UsbLcd.txt before
 * Form1 is built: 50 gives a 320x240 preview, 72 the 480x480 path.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SOLTEVIA.DCUserControl;
using Xunit;

namespace SOLTEVIA.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartInitialisesTheLcdPageForTheStandInScreenAndTheStripSwitchesPages()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                // With the default fbl of 50 the page loads ten themes and selects 默认主题1 by name.
                Assert.Equal(10, Ui.Get<ArrayList>(form1.formGALDEVEL, "themeArray").Count);
                Assert.Equal("默认主题1", Ui.Get<TextBox>(form1.formGALDEVEL, "textBoxCMM").Text);
                Assert.Equal(new Size(320, 240), Ui.Get<UCScreenImageBK>(form1.formGALDEVEL, "ucScreenImageBK1").ucScreenImage1.Size);
                Assert.True(form1.formGALDEVEL.Visible);
                // buttonLED and buttonLCD swap which page is visible, one at a time.
                Ui.Click(form1.buttonLED);
                Assert.True(form1.formKVMALED6.Visible);
                Assert.False(form1.formGALDEVEL.Visible);
                Ui.Click(form1.buttonLCD);
                Assert.True(form1.formGALDEVEL.Visible);
                form1.Close();
            });
        }

        [Fact]
        public void A480ScreenReadsItsOwnThemesAndDrawsThePreviewAtTwoThirds()
        {
            Ui.Run(() =>
            {
                // fbl 72 makes the page take the 480x480 path and read themes from the 480480
                // folder.
                Form1 form1 = Ui.Start(fbl: 72);
                Assert.True(form1.formGALDEVEL.is480x480);
                Assert.Equal("480480\\", Ui.Get<string>(form1.formGALDEVEL, "ThemeML"));
                UCScreenImage preview = Ui.Get<UCScreenImageBK>(form1.formGALDEVEL, "ucScreenImageBK1").ucScreenImage1;
                // The preview control is 320x320 while its background bitmap stays 480 wide, so it
                // is drawn at 320 / 480, two thirds.
                Assert.Equal(new Size(320, 320), preview.Size);
                Assert.Equal(480, preview.bitmapBGK.Width);
                form1.Close();
            });
        }

        [Fact]
        public void PowerButtonOfEitherPageClosesTheProgram()
        {
            Ui.Run(() =>
            {
                // One pass per page; each pass starts a fresh Form1 because the previous one is
                // disposed.
                foreach (bool lcd in new bool[] { true, false })
                {
                    Form1 form1 = Ui.Start();
                    Form page = lcd ? (Form)form1.formGALDEVEL : form1.formKVMALED6;
                    Ui.Click(Ui.Get<Button>(page, "buttonPower"));
                    // Closing goes through the message loop, so pumping 50 ms lets it finish
                    // before IsDisposed is read.
                    Ui.Pump(50);
                    Assert.True(form1.IsDisposed);
                }
            });
        }

        [Fact]
        public void PressAndDragOnAPageMovesTheWindow()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                Point start = form1.Location;
                // Press at (600, 40) and move to (630, 60): the window moves by the difference, 30
                // right and 20 down.
                Ui.Mouse(form1.formGALDEVEL, "Down", 600, 40);
                Ui.Mouse(form1.formGALDEVEL, "Move", 630, 60);
                Ui.Mouse(form1.formGALDEVEL, "Up", 630, 60);
                Assert.Equal(new Point(start.X + 30, start.Y + 20), form1.Location);
                // A move on the LED page with no press before it must leave the window where it
                // is.
                Ui.Mouse(form1.formKVMALED6, "Move", 700, 90);
                Assert.Equal(new Point(start.X + 30, start.Y + 20), form1.Location);
                form1.Close();
            });
        }

        [Fact]
        public void HelpShipsBesideTheExeAsAPdf()
        {
            string pdf = Path.Combine(Ui.Bin, "LCDHelp.pdf");
            // A PDF file begins with %PDF, so this proves the shipped help file is a PDF and not
            // some other file.
            Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                // The help file is placed beside Application.StartupPath before the click; the
                // test only requires that the click raises no exception, which Ui.Run would
                // rethrow.
                File.Copy(pdf, Path.Combine(Application.StartupPath, "LCDHelp.pdf"), true);
                Ui.Click(Ui.Get<Button>(form1.formGALDEVEL, "buttonHelp"));
                form1.Close();
            });
        }
    }
}
