/*
 * Drives the KVMALED6 LED page and the boot-animation combo box of FormGALDEVEL, then checks the
 * packets written to UsbDevice.log. Each log line holds the device name, index, length and the hex
 * of at most the first 16 bytes. The tests also check that LED colour and mode survive building a
 * new Form1. Saving a slot by right-pressing depends on how many timer ticks the button is held.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SOLTEVIA.DCUserControl;
using SOLTEVIA.KVMALED6;
using Xunit;

namespace SOLTEVIA.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// A missing log means nothing has been sent yet, so it yields an empty array instead of
        /// throwing.
        /// </summary>
        private static string[] Log()
        {
            string log = Path.Combine(Ui.Data, "UsbDevice.log");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        /// <summary>
        /// Returns "" on an empty log, so the Equal and StartsWith checks fail as assertions rather
        /// than with an index error.
        /// </summary>
        private static string LastPacket()
        {
            string[] log = Log();
            return log.Length == 0 ? "" : log[log.Length - 1];
        }

        [Fact]
        public void EachLedActionSendsItsPacketAndTheSettingsOutliveARestart()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormKVMALED6 led = form1.formKVMALED6;
                Ui.Click(form1.buttonLED);
                // buttonTK1 must send nothing.
                Ui.Click(Ui.Get<Button>(led, "buttonTK1"));
                Assert.Empty(Log());
                Ui.Click(Ui.Get<Button>(led, "buttonC4"));
                // The whole packet is compared: device LED, index 0, length 21 and its first 16
                // bytes in hex.
                Assert.Equal("LED 0 21 100002640100ff000000000100010101", LastPacket());
                Assert.Equal("255", led.labelG.Text);

                UCColorA wheel = Ui.Get<UCColorA>(led, "ucColorA1");
                // Pressing the wheel at (206, 108) must give red 255 and blue 0, and send the
                // matching packet.
                Ui.Mouse(wheel, "Down", 206, 108);
                Assert.Equal("LED 0 21 1000026401ff00000000000100010101", LastPacket());
                Assert.Equal("255", led.labelR.Text);
                Assert.Equal("0", led.labelB.Text);
                Ui.Mouse(Ui.Get<UCScrollA>(led, "ucScrollAB"), "Down", 189, 10);
                Assert.Equal("LED 0 21 1000026401ff00ff0000000100010101", LastPacket());
                Ui.Mouse(Ui.Get<UCScrollA>(led, "ucScrollA"), "Down", 0, 10);
                Assert.StartsWith("LED 0 21 10000200", LastPacket());

                Ui.Click(Ui.Get<Button>(led, "button5"));
                Assert.StartsWith("LED 0 21 100007", LastPacket());
                // After one buttonWBSR click, buttonDGX1 sends nothing; the log length is
                // unchanged. After a second buttonWBSR click and buttonDGJH, buttonDGX1 sends a
                // packet.
                Ui.Click(Ui.Get<Button>(led, "buttonWBSR"));
                int sent = Log().Length;
                Ui.Click(Ui.Get<Button>(led, "buttonDGX1"));
                Assert.Equal(sent, Log().Length);
                Ui.Click(Ui.Get<Button>(led, "buttonWBSR"));
                Ui.Click(Ui.Get<Button>(led, "buttonDGJH"));
                Ui.Click(Ui.Get<Button>(led, "buttonDGX1"));
                Assert.StartsWith("LED 0 21 1000c9", LastPacket());

                // Two presses at the same wheel point send different 13-byte packets, so the
                // second result depends on state left by the first.
                Ui.Mouse(wheel, "Down", 108, 108);
                Assert.Equal("LED 0 13 0000c900000000000000000100", LastPacket());
                Ui.Mouse(wheel, "Down", 108, 108);
                Assert.Equal("LED 0 13 0000c901010101010101010101", LastPacket());
                Ui.Click(Ui.Get<Button>(led, "buttonMS1"));
                Assert.StartsWith("LED 0 63 6801", LastPacket());
                // Only the first RGB row is kept. It is compared after a plain new Form1, which
                // must reload it from disk.
                byte[] rgb = new byte[] { led.myRGB[0, 0], led.myRGB[0, 1], led.myRGB[0, 2] };
                form1.Close();

                form1 = new Form1();
                Assert.Equal(rgb, new byte[] { form1.formKVMALED6.myRGB[0, 0], form1.formKVMALED6.myRGB[0, 1], form1.formKVMALED6.myRGB[0, 2] });
                // 201 is 0xc9, the same byte seen in the buttonDGX1 packet.
                Assert.Equal(201, form1.formKVMALED6.myModeS[0]);
                form1.Close();
            });
        }

        [Fact]
        public void ALongRightPressSavesTheSlotAndAShortOneSavesNothing()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormKVMALED6 led = form1.formKVMALED6;
                Ui.Click(form1.buttonLED);
                Label saved = Ui.Get<Label>(led, "label1");
                string slot3 = Path.Combine(Ui.Data, "KVMALED6/3proMode.dc");
                // A right press held for 5 ticks and then released must save nothing, show no
                // label and send nothing, even after 10 more ticks.
                Ui.Mouse(Ui.Get<Button>(led, "buttonMS3"), "Down", 5, 5, MouseButtons.Right);
                for (int i = 0; i < 5; i++)
                    led.MyTimer_Event();
                Ui.Mouse(Ui.Get<Button>(led, "buttonMS3"), "Up", 5, 5, MouseButtons.Right);
                for (int i = 0; i < 10; i++)
                    led.MyTimer_Event();
                Assert.False(File.Exists(slot3));
                Assert.False(saved.Visible);
                Assert.Empty(Log());

                // Held for 8 ticks without release, the press saves slot 2, shows label1 and sends
                // one 4-byte packet.
                Ui.Mouse(Ui.Get<Button>(led, "buttonMS2"), "Down", 5, 5, MouseButtons.Right);
                for (int i = 0; i < 8; i++)
                    led.MyTimer_Event();
                Assert.True(File.Exists(Path.Combine(Ui.Data, "KVMALED6/2proMode.dc")));
                Assert.True(saved.Visible);
                Assert.Equal("LED 0 4 dcd6d8dc", LastPacket());
                // After 16 more ticks the label hides again, and the log still holds exactly that
                // one packet.
                for (int i = 0; i < 16; i++)
                    led.MyTimer_Event();
                Assert.False(saved.Visible);
                Assert.Single(Log());
                form1.Close();
            });
        }

        [Theory]
        [InlineData(1, 153600, "LCD 1 153600 ")]
        [InlineData(2, 0, "LCD 1 ")]
        public void TheBootAnimationDirectionSendsStartFramesAndClosingPacket(int mode, int frameLength, string frameStart)
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start(m: mode);
                UCComboBoxA box = Ui.Get<UCComboBoxA>(form1.formGALDEVEL, "ucComboBoxA2");
                // Opens the combo box, then clicks at y = 53, inside the third 24-pixel band of
                // the opened list.
                Ui.Mouse(box, "Click", 10, 10);
                Ui.Mouse(box, "Click", 10, 24 * 2 + 5);
                string[] log = Log();
                // Exactly five packets are expected, in order: a 4-byte packet on index 0, the
                // frame on index 1, packets on indexes 2 and 3, and a closing packet on index 0.
                Assert.Equal(5, log.Length);
                Assert.Equal("LCD 0 4 0001001e", log[0]);
                Assert.StartsWith(frameStart, log[1]);
                Assert.StartsWith("LCD 2 ", log[2]);
                Assert.StartsWith("LCD 3 ", log[3]);
                // Mode 1 must send 153600 bytes as the frame. Mode 2 must send data starting with
                // ffd8, the JPEG start marker.
                if (mode == 1)
                    Assert.Equal(frameLength + "", log[1].Split(' ')[2]);
                else
                    Assert.StartsWith("ffd8", log[1].Split(' ')[3]);
                Assert.Equal("LCD 0 153600 01030101c8c8c8000000000000000000", log[4]);
                // directionB must be back at 0 after the boot animation was sent.
                Assert.Equal(0, Ui.Get<int>(form1.formGALDEVEL, "directionB"));
                form1.Close();
            });
        }
    }
}
