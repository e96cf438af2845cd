/*
 * Drives each panel of the theme settings and checks what reaches the screen preview and the files
 * a theme saves. Page readies the LCD page by calling its private ThemeLocal and opening the
 * settings with buttonZTSZ, and Setting returns the panel holder. File, font and colour dialogs
 * are answered from a timer armed by Ui.AnswerFile or Ui.AnswerOK just before the click that opens
 * them, and Png writes the pictures those dialogs pick. Most checks read private fields of the
 * page or the preview by name.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SOLTEVIA.DCUserControl;
using SOLTEVIA.GALDEVEL;
using Xunit;

namespace SOLTEVIA.Tests
{
    public class ThemeSettingTests
    {
        private static FormGALDEVEL Page(Form1 form1)
        {
            FormGALDEVEL page = form1.formGALDEVEL;
            // ThemeLocal is reached by name through reflection, so a rename or a change to its
            // parameters breaks every test in this class.
            Ui.Call(page, "ThemeLocal", 16, 0, null, null);
            // buttonZTSZ opens the settings panels the tests then use.
            Ui.Click(Ui.Get<Button>(page, "buttonZTSZ"));
            return page;
        }

        private static UCThemeSetting Setting(FormGALDEVEL page)
        {
            return Ui.Get<UCThemeSetting>(page, "ucThemeSetting1");
        }

        private static string Png(int width, int height, Color left, Color right)
        {
            // The name depends only on the size, so two pictures of the same size overwrite one
            // temp file.
            string path = Path.Combine(Path.GetTempPath(), "soltevia-" + width + "x" + height + ".png");
            using (Bitmap bitmap = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The left half is width / 2 wide and the right takes the rest, so an odd width
                // works: 5 gives 2 and 3 columns.
                g.FillRectangle(new SolidBrush(left), 0, 0, width / 2, height);
                g.FillRectangle(new SolidBrush(right), width / 2, 0, width - width / 2, height);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public void BackgroundPanelSwitchesThePictureCropsAPictureAndOpensCloudThemes()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = Page(form1);
                UCBeiJingXianShi panel = Setting(page).ucBeiJingXianShi1;
                UCScreenImage preview = PreviewTests.Preview(page);
                CheckBox onOff = Ui.Get<CheckBox>(panel, "switchOnOff");
                // The first click turns the background off: the next tick clears the preview's
                // bitmap and the switch loses its orange colour.
                Ui.Click(onOff);
                page.MyTimer_Event();
                Assert.Null(preview.bitmapBGK);
                Assert.NotEqual(Color.Orange, onOff.BackColor);
                Ui.Click(onOff);
                page.MyTimer_Event();
                Assert.Equal(Color.Orange, onOff.BackColor);
                // Turning it back on makes the preview hold the page's own imagePicture bitmap,
                // the same instance.
                Assert.Same(Ui.Get<Bitmap>(page, "imagePicture"), preview.bitmapBGK);

                UCImageCut cut = Ui.Get<UCImageCut>(page, "ucImageCut1");
                string picture = Png(640, 480, Color.Red, Color.Blue);
                // The answer is armed before the click because the file dialog is modal and blocks
                // this thread until the timer answers it.
                Ui.AnswerFile(picture);
                Ui.Click(panel.buttonPicture);
                Assert.True(cut.Visible);
                // While the cutter is shown the preview's parent is hidden.
                Assert.False(preview.Parent.Visible);
                Ui.Click(cut.buttonCancel);
                Assert.False(cut.Visible);
                // The picture is only red and blue, and the pixel checked is neither, so Cancel
                // kept the picture away from the preview.
                Assert.Equal(Color.FromArgb(32, 42, 64), preview.bitmapBGK.GetPixel(10, 10));

                Ui.AnswerFile(picture);
                Ui.Click(panel.buttonPicture);
                Ui.Click(cut.buttonOK);
                Assert.True(preview.Parent.Visible);
                // GifDirectory is stored with backslashes, so they are replaced before opening;
                // 00.png is where the cut background is saved.
                using (Bitmap saved = new Bitmap(Ui.Get<string>(page, "GifDirectory").Replace('\\', '/') + "/00.png"))
                {
                    // A 640x480 picture confirmed without changes is saved at the preview's
                    // 320x240 with its halves intact: x 10 is red and x 310 blue, both at
                    // mid-height 120.
                    Assert.Equal(new Size(320, 240), saved.Size);
                    Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(10, 120).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), saved.GetPixel(310, 120).ToArgb());
                }
                Assert.Equal(Color.Red.ToArgb(), preview.bitmapBGK.GetPixel(10, 120).ToArgb());

                UCComboBoxA box = Ui.Get<UCComboBoxA>(page, "ucComboBoxA1");
                Ui.Mouse(box, "Click", 10, 10);
                // Picking the third entry of ucComboBoxA1 (y 53 in 24-pixel rows) changes the cut,
                // so a 480x640 picture is saved as 240x320.
                Ui.Mouse(box, "Click", 10, 24 * 2 + 5);
                Ui.AnswerFile(Png(480, 640, Color.Red, Color.Blue));
                Ui.Click(panel.buttonPicture);
                Ui.Click(cut.buttonOK);
                using (Bitmap saved = new Bitmap(Ui.Get<string>(page, "GifDirectory").Replace('\\', '/') + "/00.png"))
                {
                    Assert.Equal(new Size(240, 320), saved.Size);
                    // Red on the left and blue on the right still hold after the change: x 10 and
                    // x 230 at mid-height 160.
                    Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(10, 160).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), saved.GetPixel(230, 160).ToArgb());
                }

                // buttonWeb opens the cloud theme view ucThemeWeb1.
                Ui.Click(panel.buttonWeb);
                Assert.True(Ui.Get<UCThemeWeb>(page, "ucThemeWeb1").Visible);
                form1.Close();
            });
        }

        [Fact]
        public void ProjectionPanelCapturesTheRectangleAndItsFrameFollows()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = Page(form1);
                UCTouPingXianShi panel = Setting(page).ucTouPingXianShi1;
                UCScreenImage preview = PreviewTests.Preview(page);
                // Turning the projection panel on sets myUIMode to 2 and sets myTpxs.
                Ui.Click(Ui.Get<CheckBox>(panel, "switchOnOff"));
                Assert.Equal(2, Ui.Get<int>(page, "myUIMode"));
                Assert.True(Ui.Get<bool>(page, "myTpxs"));
                panel.textBoxX.Text = "10";
                // Text that does not parse as a number is ignored, so JpX keeps the 10 set one
                // line earlier.
                panel.textBoxX.Text = "1x";
                Assert.Equal(10, Ui.Get<int>(page, "JpX"));
                panel.textBoxY.Text = "20";
                panel.textBoxW.Text = "100";
                panel.textBoxH.Text = "80";
                // The capture is checked only after three timer ticks; by then the preview bitmap
                // has the rectangle's 100x80 size.
                for (int i = 0; i < 3; i++)
                    page.MyTimer_Event();
                Assert.Equal(new Size(100, 80), preview.bitmapBGK.Size);

                // formJP frames the captured rectangle and stays hidden until buttonXSBK is
                // clicked.
                FormScreenshot frame = page.formJP;
                Assert.False(frame.Visible);
                Ui.Click(panel.buttonXSBK);
                Assert.True(frame.Visible);
                // The frame opens on the rectangle typed in: X 10, Y 20, W 100, H 80.
                Assert.Equal(new Rectangle(10, 20, 100, 80), frame.Bounds);
                // Dragging the frame writes its new Left back into textBoxX and JpX, so the
                // capture follows the frame.
                Ui.Mouse(frame, "Down", 5, 5);
                Ui.Mouse(frame, "Move", 25, 35);
                Ui.Mouse(frame, "Up", 25, 35);
                Assert.Equal(frame.Left.ToString(), panel.textBoxX.Text);
                Assert.Equal(frame.Left, Ui.Get<int>(page, "JpX"));
                // labelClose hides the frame but leaves buttonXSBK checked and myYcbk set.
                Ui.Click(frame.labelClose);
                Assert.False(frame.Visible);
                Assert.True(panel.buttonXSBK.Checked);
                Assert.True(Ui.Get<bool>(page, "myYcbk"));
                form1.Close();
            });
        }

        [Fact]
        public void CustomTextPanelSetsTheTextItsFontAndColour()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = Page(form1);
                UCDingYiWenBen panel = Setting(page).ucDingYiWenBen1;
                UCScreenImage preview = PreviewTests.Preview(page);
                // The switch click turns custom text off, so drawSelf is false, yet typed text
                // still reaches selfText.
                Ui.Click(Ui.Get<CheckBox>(panel, "switchOnOff"));
                Assert.False(Ui.Get<bool>(preview, "drawSelf"));
                panel.textBox.Text = "你好";
                Assert.Equal("你好", Ui.Get<string>(preview, "selfText"));
                // The font dialog is confirmed unchanged; the preview then uses the page's myFont0
                // instance and the panel label shows its name.
                Ui.AnswerOK();
                Ui.Click(panel.buttonFont);
                Assert.Equal(preview.fontName.Name, panel.labelFont.Text);
                Assert.Same(Ui.Get<Font>(page, "myFont0"), preview.fontName);
                Ui.AnswerOK();
                // Confirming the colour dialog unchanged gives black, which reaches both the
                // preview brush and the label.
                Ui.Click(panel.buttonColor);
                Assert.Equal(Color.Black.ToArgb(), preview.fontNameBrush.Color.ToArgb());
                Assert.Equal(Color.Black.ToArgb(), panel.labelColor.BackColor.ToArgb());
                form1.Close();
            });
        }

        [Fact]
        public void SensorItemsPanelShowsRotatesTimesAndColoursTheItems()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = Page(form1);
                UCXiTongXinXi panel = Setting(page).ucXiTongXinXi1;
                UCScreenImage preview = PreviewTests.Preview(page);
                // drawText holds seven flags, and index 0 is false in every check below; the array
                // is read once and the same instance is checked after each click, so the preview
                // updates it in place.
                bool[] drawn = Ui.Get<bool[]>(preview, "drawText");
                Assert.Equal(new bool[] { false, true, false, false, false, false, false }, drawn);
                // buttonGuDing sets myTextMode to 0 and draws items 1 to 6.
                Ui.Click(panel.buttonGuDing);
                Assert.Equal(0, Ui.Get<int>(page, "myTextMode"));
                Assert.Equal(new bool[] { false, true, true, true, true, true, true }, drawn);
                Ui.Click(panel.buttonShow[2]);
                // buttonShow[2] hides item 2 alone.
                Assert.False(drawn[2]);
                Ui.Click(Ui.Get<CheckBox>(panel, "switchOnOff"));
                // With the panel switched off every flag is false.
                Assert.Equal(new bool[7], drawn);
                Ui.Click(Ui.Get<CheckBox>(panel, "switchOnOff"));
                // After switching back on, buttonLunBo draws only item 1.
                Ui.Click(panel.buttonLunBo);
                Assert.Equal(new bool[] { false, true, false, false, false, false, false }, drawn);
                panel.textBoxTimer.Text = "5";
                // "5s" does not parse, so myLunboTimer keeps 5.
                panel.textBoxTimer.Text = "5s";
                Assert.Equal(5, Ui.Get<int>(page, "myLunboTimer"));
                // buttonM[3] makes item 3 the myTextIndex, so the colour chosen below lands on
                // item 3.
                Ui.Click(panel.buttonM[3]);
                Assert.Equal(3, Ui.Get<int>(page, "myTextIndex"));
                Ui.Click(panel.buttonGuDing);
                Ui.AnswerOK();
                Ui.Click(panel.buttonNColor);
                // The colour goes to myColor30 and brush 3 only; brush 1 keeps its own colour.
                Assert.Equal(Color.Black.ToArgb(), Ui.Get<Color>(page, "myColor30").ToArgb());
                Assert.Equal(Color.Black.ToArgb(), panel.labelNColor.BackColor.ToArgb());
                Assert.Equal(Color.Black.ToArgb(), preview.fontNumberBrush3.Color.ToArgb());
                Assert.NotEqual(Color.Black.ToArgb(), preview.fontNumberBrush1.Color.ToArgb());
                form1.Close();
            });
        }

        [Fact]
        public void TimePanelSwitchesAndFormatsDateTimeAndWeekday()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = Page(form1);
                UCShiJianXianShi panel = Setting(page).ucShiJianXianShi1;
                UCScreenImage preview = PreviewTests.Preview(page);
                // The first click turns the time display off, clearing drawRq, drawSj and drawXq
                // together; the second click sets all three again.
                Ui.Click(Ui.Get<CheckBox>(panel, "switchOnOff"));
                Assert.False(Ui.Get<bool>(preview, "drawRq") || Ui.Get<bool>(preview, "drawSj") || Ui.Get<bool>(preview, "drawXq"));
                Ui.Click(Ui.Get<CheckBox>(panel, "switchOnOff"));
                Assert.True(Ui.Get<bool>(preview, "drawRq") && Ui.Get<bool>(preview, "drawSj") && Ui.Get<bool>(preview, "drawXq"));
                // buttonXQ clears drawXq alone.
                Ui.Click(panel.buttonXQ);
                Assert.False(Ui.Get<bool>(preview, "drawXq"));
                // The chosen mode button turns orange and the others lose it, as mode 1 shows.
                Ui.Click(panel.buttonNYRMode[3]);
                Assert.Equal(Color.Orange, panel.buttonNYRMode[3].BackColor);
                Assert.NotEqual(Color.Orange, panel.buttonNYRMode[1].BackColor);
                Ui.Click(panel.buttonXSMode[2]);
                // The same refresh as in SensorTests; with buttonNYRMode[3] and buttonXSMode[2]
                // chosen, valNYR and valSFM take the MM/dd and HH:mm formats.
                Ui.Set(page, "InfoCount", 63);
                page.MyTimer_Event();
                Assert.Equal(DateTime.Now.ToString("MM/dd"), preview.valNYR);
                Assert.Equal(DateTime.Now.ToString("HH:mm"), preview.valSFM);
                Ui.AnswerOK();
                Ui.Click(panel.buttonXQColor);
                Assert.Equal(Color.Black.ToArgb(), preview.fontNumberBrushXQ.Color.ToArgb());
                Assert.Equal(Color.Black.ToArgb(), panel.labelXQColor.BackColor.ToArgb());
                form1.Close();
            });
        }

        [Fact]
        public void MaskPanelRefusesAPictureLargerThanThePreviewAndTakesASmallerOne()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = Page(form1);
                UCMengBanXianShi panel = Setting(page).ucMengBanXianShi1;
                UCScreenImage preview = PreviewTests.Preview(page);
                // The switch click turns the mask on, and the page's myMbxs follows the preview's
                // drawMB.
                Ui.Click(Ui.Get<CheckBox>(panel, "switchOnOff"));
                Assert.Equal(!Ui.Get<bool>(page, "myMbxs"), !Ui.Get<bool>(preview, "drawMB"));
                Assert.True(Ui.Get<bool>(preview, "drawMB"));
                // A 400x300 picture is larger than the 320x240 preview, so it is refused with the
                // message and bitmapMB stays null.
                Ui.AnswerFile(Png(400, 300, Color.Red, Color.Red));
                // AnswerMessage is armed before the click, and its result is read after, once the
                // message box has been answered.
                Func<string> message = Ui.AnswerMessage();
                Ui.Click(panel.buttonPNG);
                Assert.Equal("分辨率过大", message());
                Assert.Null(preview.bitmapMB);
                Ui.AnswerFile(Png(100, 80, Color.Red, Color.Green));
                Ui.Click(panel.buttonPNG);
                // 100x80 fits and is taken at its own size, placed at (50, 40), half its width and
                // height, and saved as 01.png.
                Assert.Equal(new Size(100, 80), preview.bitmapMB.Size);
                Assert.Equal(new Point(50, 40), new Point(preview.XvalMB, preview.YvalMB));
                Assert.True(File.Exists(Ui.Get<string>(page, "GifDirectory").Replace('\\', '/') + "/01.png"));
                // buttonWeb on this panel opens ucThemeMask1.
                Ui.Click(panel.buttonWeb);
                Assert.True(Ui.Get<UCThemeMask>(page, "ucThemeMask1").Visible);
                form1.Close();
            });
        }
    }
}
