/*
 * Tests of the local theme list on FormGALDEVEL: listing and picking the ten bundled themes,
 * saving user themes under name rules, and exporting a theme to an .lzt file and importing it on a
 * fresh start. Several steps close Form1 and build a new one, to check that choices are kept on
 * disk. As these tests use it, calling ThemeLocal with 16 and an index loads the theme at that
 * index of themeArray.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SOLTEVIA.DCUserControl;
using SOLTEVIA.GALDEVEL;
using Xunit;

namespace SOLTEVIA.Tests
{
    public class LocalThemeTests
    {
        [Fact]
        public void TheListShowsEveryThemeAndAPickLoadsItAndIsRememberedAtTheNextStart()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                UCThemeLocal local = Ui.Get<UCThemeLocal>(page, "ucThemeLocal1");
                // Ten bundled themes are expected. The fourth is 默认主题4 and has a thumbnail image.
                Assert.Equal(10, local.panelList.Controls.Count);
                Assert.Equal("默认主题4", local.panelList.Controls[3].Text);
                Assert.NotNull(((Button)local.panelList.Controls[3]).Image);
                Button picked = (Button)local.panelList.Controls[3];
                // Picking a theme rebuilds the list, so the clicked button ends up disposed. Later
                // checks read fresh buttons from panelList.
                Ui.Click(picked);
                Assert.True(picked.IsDisposed);
                Assert.Equal("默认主题4", Ui.Get<TextBox>(page, "textBoxCMM").Text);
                // The loaded background pixel at (5, 5) must be 48, 32, 64.
                Assert.Equal(Color.FromArgb(48, 32, 64), PreviewTests.Preview(page).bitmapBGK.GetPixel(5, 5));
                // In the rebuilt list the picked entry is bordered orange and the others gray.
                Assert.Equal(Color.Orange, ((Button)local.panelList.Controls[3]).FlatAppearance.BorderColor);
                Assert.Equal(Color.Gray, ((Button)local.panelList.Controls[0]).FlatAppearance.BorderColor);
                form1.Close();

                // A plain new Form1 must come back with the last picked theme's name.
                Form1 again = new Form1();
                Assert.Equal("默认主题4", Ui.Get<TextBox>(again.formGALDEVEL, "textBoxCMM").Text);
                again.Close();
            });
        }

        [Fact]
        public void SaveRefusesAnEmptyOrDefaultNameAddsANewThemeAndOverwritesAUserTheme()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                ArrayList themes = Ui.Get<ArrayList>(page, "themeArray");
                TextBox name = Ui.Get<TextBox>(page, "textBoxCMM");
                Button save = Ui.Get<Button>(page, "buttonBCZT");
                Ui.Call(page, "ThemeLocal", 16, 1, null, null);
                // Saving with an empty name, or with a bundled theme's name, must show the shown
                // message and leave the count at 10.
                name.Text = "";
                Func<string> message = Ui.AnswerMessage();
                Ui.Click(save);
                Assert.Equal("主题名称不能为空！", message());
                name.Text = "默认主题3";
                message = Ui.AnswerMessage();
                Ui.Click(save);
                Assert.Equal("用户主题名称不能与默认主题重复！", message());
                Assert.Equal(10, themes.Count);

                // A new name adds an eleventh theme, with config1.dc and Theme.png in a folder of
                // that name under USBLCD/Theme240320.
                name.Text = "我的主题";
                Ui.Click(save);
                Assert.Equal(11, themes.Count);
                string folder = Path.Combine(Ui.Data, "USBLCD/Theme240320/我的主题");
                Assert.True(File.Exists(Path.Combine(folder, "config1.dc")));
                Assert.True(File.Exists(Path.Combine(folder, "Theme.png")));
                UCThemeLocal local = Ui.Get<UCThemeLocal>(page, "ucThemeLocal1");
                Assert.Equal(11, local.panelList.Controls.Count);

                // Saving again under the same name keeps the count at 11. Reloading it (after
                // switching to theme 0 so the value has to come from disk) must show Xval 77, so
                // the save overwrote the theme.
                PreviewTests.Preview(page).Xval = 77;
                Ui.Click(save);
                Assert.Equal(11, themes.Count);
                Ui.Call(page, "ThemeLocal", 16, 0, null, null);
                Ui.Call(page, "ThemeLocal", 16, 10, null, null);
                Assert.Equal(77, PreviewTests.Preview(page).Xval);
                Assert.Equal("我的主题", name.Text);
                form1.Close();
            });
        }

        [Fact]
        public void ExportThenImportOnAFreshStartBringsBackSettingsBackgroundAndMask()
        {
            // The target is filled with 1 << 20 = 1,048,576 zero bytes first. After the export it
            // must be smaller (586), so the export replaced the old contents instead of writing
            // over their start.
            string file = Path.Combine(Path.GetTempPath(), "导出主题.lzt");
            File.WriteAllBytes(file, new byte[1 << 20]);
            // Captured by both lambdas, so the first run can hand the expected colour to the
            // second.
            Color background = Color.Empty;
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                UCThemeSetting setting = Ui.Get<UCThemeSetting>(page, "ucThemeSetting1");
                Ui.Call(page, "ThemeLocal", 16, 5, null, null);
                background = PreviewTests.Preview(page).bitmapBGK.GetPixel(5, 5);
                // Sets custom text, fixed system info, date mode 2, a 60×40 lime PNG mask and
                // Xval1 = 33, so each can be checked after import.
                setting.ucDingYiWenBen1.textBox.Text = "导出";
                Ui.Click(setting.ucXiTongXinXi1.buttonGuDing);
                Ui.Click(setting.ucShiJianXianShi1.buttonNYRMode[2]);
                Ui.AnswerFile(Path.Combine(Path.GetTempPath(), "soltevia-mask.png"));
                using (Bitmap mask = new Bitmap(60, 40))
                {
                    using (Graphics g = Graphics.FromImage(mask))
                        g.Clear(Color.Lime);
                    mask.Save(Path.Combine(Path.GetTempPath(), "soltevia-mask.png"));
                }
                Ui.Click(setting.ucMengBanXianShi1.buttonPNG);
                PreviewTests.Preview(page).Xval1 = 33;
                Ui.AnswerFile(file);
                // The message shown after export is dismissed without being checked.
                Ui.AnswerMessage();
                Ui.Click(Ui.Get<Button>(page, "buttonDaoChu"));
                form1.Close();
            });
            Assert.True(new FileInfo(file).Length < 1 << 20);
            // broken holds only the first 200 bytes of the exported file.
            string broken = Path.Combine(Path.GetTempPath(), "残缺主题.lzt");
            byte[] head = new byte[200];
            Array.Copy(File.ReadAllBytes(file), head, head.Length);
            File.WriteAllBytes(broken, head);
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                UCThemeSetting setting = Ui.Get<UCThemeSetting>(page, "ucThemeSetting1");
                UCScreenImage preview = PreviewTests.Preview(page);
                // Importing the cut-down file must show an error, keep isToTimer true and keep a
                // background, leaving the page usable.
                Ui.AnswerFile(broken);
                Func<string> message = Ui.AnswerMessage();
                Ui.Click(Ui.Get<Button>(page, "buttonDaoRu"));
                Assert.Equal("主题文件有误，请重新选择!", message());
                Assert.True(Ui.Get<bool>(page, "isToTimer"));
                Assert.NotNull(preview.bitmapBGK);
                Ui.AnswerFile(file);
                Ui.Click(Ui.Get<Button>(page, "buttonDaoRu"));
                // The imported theme takes its name from the file name without extension, 导出主题.
                Assert.Equal("导出主题", Ui.Get<TextBox>(page, "textBoxCMM").Text);
                Assert.Equal("导出", setting.ucDingYiWenBen1.textBox.Text);
                Assert.Equal(0, Ui.Get<int>(page, "myTextMode"));
                Assert.True(setting.ucXiTongXinXi1.buttonGuDing.Checked);
                Assert.Equal(2, Ui.Get<int>(page, "myNYRMode"));
                Assert.True(setting.ucShiJianXianShi1.buttonNYRMode[2].Checked);
                Assert.Equal(33, preview.Xval1);
                Assert.Equal(background, preview.bitmapBGK.GetPixel(5, 5));
                Assert.Equal(new Size(60, 40), preview.bitmapMB.Size);
                // Colours are compared as ARGB numbers, since a Color from GetPixel never equals a
                // named colour such as Color.Lime.
                Assert.Equal(Color.Lime.ToArgb(), preview.bitmapMB.GetPixel(5, 5).ToArgb());
                form1.Close();
            });
        }
    }
}
