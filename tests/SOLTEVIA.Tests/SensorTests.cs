/*
 * Checks how sensor readings travel from the Data folder's Sensors.txt into the six info tiles,
 * the screen preview and the saved settings. Each test starts the program on a fresh copy of Data
 * through Ui.Start, forces one refresh with Refresh, and reads private fields by name. Tests that
 * check persistence close the first Form1 and build a new one without Ui.Start, so the Data folder
 * the first run wrote is kept and read back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SOLTEVIA.DCUserControl;
using SOLTEVIA.GALDEVEL;
using Xunit;

namespace SOLTEVIA.Tests
{
    public class SensorTests
    {
        /// <summary>
        /// The tiles are private fields named ucInfoImage1 to ucInfoImage6, so n must be 1 to 6 or
        /// Ui.Get throws MissingFieldException.
        /// </summary>
        private static UCInfoImage Tile(FormGALDEVEL page, int n)
        {
            return Ui.Get<UCInfoImage>(page, "ucInfoImage" + n);
        }

        /// <summary>The refresh that the timer makes about once a second.</summary>
        private static void Refresh(FormGALDEVEL page)
        {
            // Every test refreshes through this helper, so one call yields fresh readings without
            // waiting on the real timer.
            Ui.Set(page, "InfoCount", 63);
            page.MyTimer_Event();
        }

        private static void Fixed(FormGALDEVEL page)
        {
            // The click on buttonGuDing sets item slots 1 to 6 to be drawn, as ThemeSettingTests
            // checks, so preview values beyond the first item are filled.
            Ui.Click(Ui.Get<UCThemeSetting>(page, "ucThemeSetting1").ucXiTongXinXi1.buttonGuDing);
        }

        [Fact]
        public void AFirstStartBindsTheSixTilesAndWritesModeFile()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                // The arrays pair up by index: tile n is bound to expected[n-1] and shows
                // shown[n-1], the value and unit joined, for example 45 and °C giving "45°C".
                string[] expected = new string[] { "CPU Package", "CPU Core #1", "CPU Total", "GPU Core", "GPU Core Clock", "GPU Core Load" };
                string[] shown = new string[] { "45°C", "3600MHz", "12%", "52°C", "1500MHz", "30%" };
                Refresh(page);
                for (int n = 1; n <= 6; n++)
                {
                    Assert.Equal(expected[n - 1], Tile(page, n).myName);
                    Assert.Equal(shown[n - 1], Tile(page, n).val3);
                }
                // Mval holds the display name and myVal the bare number, 45 for "45°C".
                Assert.Equal("CPU温度", Tile(page, 1).Mval);
                Assert.Equal(45, Tile(page, 1).myVal);
                // FileInfo.Length throws if the mode file was never written, so this proves the
                // first start wrote it with more than a trivial amount.
                Assert.True(new FileInfo(Path.Combine(Ui.Data, "USBLCD/ModeFile.dc")).Length > 20);
                form1.Close();
            });
        }

        [Fact]
        public void AChangedReadingReachesTheTileAndThePreview()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                Fixed(page);
                string sensors = Path.Combine(Ui.Data, "Sensors.txt");
                // The CPU Package line in the fresh Sensors.txt copy changes from 45 to 61 and
                // nothing else changes, so every 61 asserted below must come from this file
                // through one refresh.
                File.WriteAllText(sensors, File.ReadAllText(sensors).Replace("CPU Package|45", "CPU Package|61"));
                Refresh(page);
                Assert.Equal("61°C", Tile(page, 1).val3);
                // The same reading also lands in the static Form1.CPUTemp.
                Assert.Equal(61, Form1.CPUTemp);
                // As the asserts in this file show, valM1M6 holds value and name in turn: [0] and
                // [1] are item 1's value and name, [2] and [4] the values of items 2 and 3.
                Assert.Equal(new string[] { "61°C", "CPU温度" }, new string[] { PreviewTests.Preview(page).valM1M6[0], PreviewTests.Preview(page).valM1M6[1] });
                // Item 3 is CPU Total, which the edit did not touch, so it keeps 12%.
                Assert.Equal("12%", PreviewTests.Preview(page).valM1M6[4]);
                form1.Close();
            });
        }

        [Fact]
        public void ThePickerRebindsATileAndTheBindingOutlivesARestart()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                // OnDoubleClick is protected, so reflection raises the double-click a user would
                // make on tile 2.
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Tile(page, 2), new object[] { EventArgs.Empty });
                FormSystemInfo picker = Form1.formSystemInfo;
                Assert.True(picker.Visible);
                // The picker opens with index 2 already selected when tile 2 opened it.
                Assert.Equal(2, picker.ucSystemInfo1.listBox.SelectedIndex);
                picker.ucSystemInfo1.listBox.SelectedIndex = 3;
                // Setting SelectedIndex alone does not rebind; the click on the list commits the
                // choice and hides the picker.
                Ui.Click(picker.ucSystemInfo1.listBox);
                Assert.False(picker.Visible);
                Assert.Equal("CPU Fan", Tile(page, 2).myName);
                // Tile 1 keeping CPU Package shows the rebinding touched only the tile that opened
                // the picker.
                Assert.Equal("CPU Package", Tile(page, 1).myName);
                form1.Close();

                // A new Form1 built without Ui.Start reuses the Data folder the first run wrote,
                // which is what makes this a restart.
                form1 = new Form1();
                Refresh(form1.formGALDEVEL);
                Assert.Equal("CPU Fan", Tile(form1.formGALDEVEL, 2).myName);
                Assert.Equal("1200RPM", Tile(form1.formGALDEVEL, 2).val3);
                form1.Close();
            });
        }

        [Fact]
        public void FahrenheitTurnsTemperaturesAndIsRemembered()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                Fixed(page);
                UCComboBoxA box = Ui.Get<UCComboBoxA>(page, "ucComboBoxA3");
                // The first click opens ucComboBoxA3; the second, at y 53 (24 * 2 + 5), falls in
                // the third 24-pixel row, index 2, the value myWendu holds after the restart.
                Ui.Mouse(box, "Click", 10, 10);
                Ui.Mouse(box, "Click", 10, 24 * 2 + 5);
                Refresh(page);
                // 45°C becomes 45 * 9 / 5 + 32 = 113℉, while tile 3's percentage is left as it
                // was.
                Assert.Equal("113℉", Tile(page, 1).val3);
                Assert.Equal("12%", Tile(page, 3).val3);
                Assert.Equal("113℉", PreviewTests.Preview(page).valM1M6[0]);
                form1.Close();

                form1 = new Form1();
                Assert.Equal(2, Form1.formSystemInfo.ucSystemInfo1.myWendu);
                Refresh(form1.formGALDEVEL);
                // Tile 4 is GPU Core at 52°C: 52 * 9 / 5 + 32 = 125.6, shown rounded as 126℉,
                // proving the unit choice was reloaded.
                Assert.Equal("126℉", Tile(form1.formGALDEVEL, 4).val3);
                form1.Close();
            });
        }

        [Fact]
        public void TheUnitButtonShowsPreviewValuesWithOrWithoutUnit()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                Fixed(page);
                Refresh(page);
                Assert.Equal("3600MHz", PreviewTests.Preview(page).valM1M6[2]);
                // buttonDWXS takes the unit off preview values; a further refresh is needed before
                // the preview text changes.
                Ui.Click(Ui.Get<Button>(page, "buttonDWXS"));
                Refresh(page);
                Assert.Equal("3600", PreviewTests.Preview(page).valM1M6[2]);
                Assert.Equal("45", PreviewTests.Preview(page).valM1M6[0]);
                form1.Close();
            });
        }

        [Fact]
        public void RotateModeShowsOneShownItemAtATimeAtTheInterval()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                UCXiTongXinXi panel = Ui.Get<UCThemeSetting>(page, "ucThemeSetting1").ucXiTongXinXi1;
                // buttonLunBo switches to rotation and buttonShow[2] hides item 2, so the rotation
                // must skip it.
                Ui.Click(panel.buttonLunBo);
                Ui.Click(panel.buttonShow[2]);
                panel.textBoxTimer.Text = "2";
                // Pinning lunboCount and lunboNow makes the sequence below independent of whatever
                // earlier timer ticks did.
                Ui.Set(page, "lunboCount", 0);
                Ui.Set(page, "lunboNow", 1);
                string[] names = new string[4];
                for (int i = 0; i < 4; i++)
                {
                    Refresh(page);
                    names[i] = PreviewTests.Preview(page).valM1M6[1];
                }
                // Item 2 was hidden and never appears; the third item holds for two refreshes,
                // matching the interval of 2.
                Assert.Equal(new string[] { "CPU温度", "CPU占用", "CPU占用", "GPU温度" }, names);
                // The slot for item 2's name stays empty while rotating.
                Assert.Equal("", PreviewTests.Preview(page).valM1M6[3]);
                form1.Close();
            });
        }
    }
}
