/*
 * Tests of UCScreenImage, the preview inside ucScreenImageBK1: what it paints, dragging a text,
 * rotation, and GIF backgrounds. Draw renders the control off-screen by calling its protected
 * OnPaint, and Lit counts pixels that differ from a background colour. Together they let an
 * assertion check whether anything was painted in a region.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SOLTEVIA.DCUserControl;
using SOLTEVIA.GALDEVEL;
using Xunit;

namespace SOLTEVIA.Tests
{
    public class PreviewTests
    {
        public static UCScreenImage Preview(FormGALDEVEL page)
        {
            return Ui.Get<UCScreenImageBK>(page, "ucScreenImageBK1").ucScreenImage1;
        }

        public static Bitmap Draw(UCScreenImage preview)
        {
            // The bitmap is sized like the control. OnPaint is looked up on Control, but invoking
            // a virtual method through reflection still runs the control's override.
            Bitmap bitmap = new Bitmap(preview.Width, preview.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
                typeof(Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(preview, new object[] { new PaintEventArgs(g, new Rectangle(Point.Empty, preview.Size)) });
            return bitmap;
        }

        /// <summary>
        /// Compares by ToArgb, so a pixel counts as lit only if its numeric colour differs.
        /// Example: a 60×14 area holds 840 pixels, and the first test needs more than 20 lit.
        /// </summary>
        private static int Lit(Bitmap bitmap, Rectangle area, Color background)
        {
            int count = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() != background.ToArgb())
                        count++;
            return count;
        }

        [Fact]
        public void ALoadedThemeDrawsItsBackgroundMaskAndOnlyTheTextsThatAreOn()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                UCScreenImage preview = Preview(form1.formGALDEVEL);
                Color background = Color.FromArgb(32, 42, 64);
                Rectangle selfText = new Rectangle(preview.Xval, preview.Yval, 60, 14);
                Rectangle date = new Rectangle(preview.XvalNYR, preview.YvalNYR, 60, 12);
                Bitmap drawn = Draw(preview);
                // The default theme's background is 32, 42, 64. Pixel (300, 120) is expected to be
                // plain background.
                Assert.Equal(background, drawn.GetPixel(300, 120));
                Assert.True(Lit(drawn, selfText, background) > 20);
                Assert.True(Lit(drawn, date, background) > 20);
                // With both texts switched off, their areas must contain no lit pixel at all.
                preview.SetDrawTextSelf(false);
                preview.SetDrawTextRq(isDraw: false);
                drawn = Draw(preview);
                Assert.Equal(0, Lit(drawn, selfText, background));
                Assert.Equal(0, Lit(drawn, date, background));
                // A red 100×100 mask at (50, 50) must leave pixel (20, 80) as background until
                // SetDrawMengBan(true). That pixel lies inside a 100×100 square centred on (50,
                // 50).
                preview.bitmapMB = new Bitmap(100, 100);
                using (Graphics g = Graphics.FromImage(preview.bitmapMB))
                    g.Clear(Color.Red);
                preview.WvalMB = preview.HvalMB = 100;
                preview.XvalMB = preview.YvalMB = 50;
                Assert.Equal(background, Draw(preview).GetPixel(20, 80));
                preview.SetDrawMengBan(true);
                Assert.Equal(Color.Red.ToArgb(), Draw(preview).GetPixel(20, 80).ToArgb());
                form1.Close();
                // Closing the form must also leave the preview's timer disabled.
                Assert.False(Ui.Get<Timer>(preview, "timer").Enabled);
            });
        }

        [Fact]
        public void DraggingATextMovesItAndASavedThemeKeepsThePlace()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                UCScreenImage preview = Preview(page);
                Ui.Call(page, "ThemeLocal", 16, 2, null, null);
                int x = preview.XvalSFM, y = preview.YvalSFM;
                // The press is 4 pixels inside the text and the cursor moves by (+30, −20). The
                // text moves by the same amount: x + 34 − 4 = x + 30 and y − 16 − 4 = y − 20.
                Ui.Mouse(preview, "Down", x + 4, y + 4);
                Ui.Mouse(preview, "Move", x + 34, y - 16);
                Ui.Mouse(preview, "Up", x + 34, y - 16);
                Assert.Equal(new Point(x + 30, y - 20), new Point(preview.XvalSFM, preview.YvalSFM));
                // A drag that starts on empty background must not move the text.
                Ui.Mouse(preview, "Down", 300, 120);
                Ui.Mouse(preview, "Move", 250, 100);
                Assert.Equal(new Point(x + 30, y - 20), new Point(preview.XvalSFM, preview.YvalSFM));
                Ui.Mouse(preview, "Up", 250, 100);

                Ui.Get<TextBox>(page, "textBoxCMM").Text = "拖动";
                Ui.Click(Ui.Get<Button>(page, "buttonBCZT"));
                int saved = Ui.Get<ArrayList>(page, "themeArray").IndexOf("拖动");
                // Switching to theme 0 resets the position to y. Reloading the saved theme must
                // bring back the dragged place.
                Ui.Call(page, "ThemeLocal", 16, 0, null, null);
                Assert.Equal(y, preview.YvalSFM);
                Ui.Call(page, "ThemeLocal", 16, saved, null, null);
                Assert.Equal(new Point(x + 30, y - 20), new Point(preview.XvalSFM, preview.YvalSFM));
                form1.Close();
            });
        }

        [Fact]
        public void RotationTurnsThePreviewKeepsElementsInsideAndIsSavedWithTheTheme()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                UCScreenImage preview = Preview(page);
                UCComboBoxA box = Ui.Get<UCComboBoxA>(page, "ucComboBoxA1");
                Ui.Call(page, "ThemeLocal", 16, 2, null, null);
                // XvalXQ is pushed to 300, outside the 240-pixel width it will have after
                // rotation.
                preview.XvalXQ = 300;
                // The opened box is 5 rows of 24 pixels (120). Clicking the third band closes it
                // to 24, sets directionB to 90 and swaps the preview to 240×320.
                Ui.Mouse(box, "Click", 10, 10);
                Assert.Equal(24 * 5, box.Height);
                Ui.Mouse(box, "Click", 10, 24 * 2 + 5);
                Assert.Equal(24, box.Height);
                Assert.Equal(90, Ui.Get<int>(page, "directionB"));
                Assert.Equal(new Size(240, 320), preview.Size);
                Ui.Pump(300);
                // Both locations keep the preview centred on (186, 186): 66 + 120 = 186 and 26 +
                // 160 = 186.
                Assert.Equal(new Point(66, 26), preview.Location);
                // After rotation XvalXQ must have been pulled back inside the 240-pixel width.
                Assert.True(preview.XvalXQ < 240 && preview.XvalXQ > 150);

                Ui.Get<TextBox>(page, "textBoxCMM").Text = "竖屏";
                Ui.Click(Ui.Get<Button>(page, "buttonBCZT"));
                Ui.Call(page, "ThemeLocal", 16, 0, null, null);
                Assert.Equal(new Size(320, 240), preview.Size);
                Ui.Pump(300);
                Assert.Equal(new Point(26, 66), preview.Location);
                Ui.Call(page, "ThemeLocal", 16, 10, null, null);
                Assert.Equal(90, Ui.Get<int>(page, "directionB"));
                Assert.Equal(new Size(240, 320), preview.Size);

                // A tiny excess over 90 degrees must not add a pixel, and the result is 32-bit
                // ARGB even from a 24-bit source.
                Image turned = preview.RotateImg(new Bitmap(320, 240, PixelFormat.Format24bppRgb), 90.00002f);
                Assert.Equal(new Size(240, 320), turned.Size);
                Assert.Equal(PixelFormat.Format32bppArgb, turned.PixelFormat);
                // At 45 degrees each side is (320 + 240) × cos 45° ≈ 395.98, which becomes 396.
                Assert.Equal(new Size(396, 396), preview.RotateImg(new Bitmap(320, 240), 45).Size);
                form1.Close();
            });
        }

        [Fact]
        public void AGifBackgroundPlaysAtItsFrameDelaysAndStopsForAPicture()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                UCScreenImage preview = Preview(page);
                // Loading 1a.gif must give 3 frames with delays of 100, 200 and 300 ms, and write
                // Theme.zt.
                Ui.AnswerFile(Ui.Repo + "/stubs/ftp/soltevia/320240/1a.gif");
                Ui.Call(page, "ThemeSetting", 50, null, null, null);
                ArrayList frames = Ui.Get<ArrayList>(page, "imageArray");
                Assert.Equal(3, frames.Count);
                Assert.Equal(new int[] { 100, 200, 300 }, Ui.Get<int[]>(page, "gifDelays"));
                Assert.True(System.IO.File.Exists(Ui.Get<string>(page, "GifDirectory") + "\\Theme.zt".Replace('\\', '/')));
                using (System.IO.BinaryReader zt = new System.IO.BinaryReader(System.IO.File.OpenRead(Ui.Get<string>(page, "GifDirectory") + "/Theme.zt")))
                {
                    // Skips 17 header bytes that are not checked, then reads an Int32 length and
                    // that many bytes. The last four must be the CRC that ends every PNG, so the
                    // length spans the whole image.
                    zt.ReadBytes(1 + 4 + 3 * 4);
                    byte[] png = zt.ReadBytes(zt.ReadInt32());
                    Assert.Equal(new byte[] { 0xAE, 0x42, 0x60, 0x82 }, png.Skip(png.Length - 4));
                }
                // Each step sets gifTick that many ms in the past, runs one timer tick and names
                // the frame expected. 50 ms keeps frame 0, then three 100 ms steps show frames 1
                // and 2 and wrap to 0.
                int[] expected = new int[] { 0, 1, 2, 0 };
                int[] elapsed = new int[] { 50, 100, 100, 100 };
                Ui.Set(page, "gifCount", 0);
                for (int i = 0; i < expected.Length; i++)
                {
                    Ui.Set(page, "gifTick", Environment.TickCount - elapsed[i]);
                    form1.formGALDEVEL.MyTimer_Event();
                    Assert.Same(frames[expected[i]], preview.bitmapBGK);
                }
                // Loading a still theme and ticking once must empty the frame list and show
                // imagePicture.
                Ui.Call(page, "ThemeLocal", 16, 1, null, null);
                form1.formGALDEVEL.MyTimer_Event();
                Assert.Empty(frames);
                Assert.Same(Ui.Get<Bitmap>(page, "imagePicture"), preview.bitmapBGK);

                string still = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "soltevia-still.gif");
                System.IO.File.WriteAllBytes(still, Convert.FromBase64String("R0lGODlhFAAUAPAAAP8AAAAAACwAAAAAFAAUAAACEYSPqcvtD6OctNqLs968+68VADs="));
                Ui.AnswerFile(still);
                Func<string> message = Ui.AnswerMessage();
                // The GIF written from the Base64 literal must be refused with a format message,
                // and isToTimer must stay true.
                Ui.Call(page, "ThemeSetting", 50, null, null, null);
                Assert.Equal("图像格式有误，请重新选择!", message());
                Assert.True(Ui.Get<bool>(page, "isToTimer"));
                form1.Close();
            });
        }
    }
}
