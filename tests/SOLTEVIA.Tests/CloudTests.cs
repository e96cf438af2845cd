/*
 * End-to-end tests of the cloud theme tab (ucThemeWeb1) and cloud mask tab (ucThemeMask1) on
 * FormGALDEVEL, run against a local FTP server seeded from stubs/ftp. They check that wrong
 * credentials or a stopped server leave the lists empty, and that category buttons filter the
 * list. They also check that picking a GIF downloads and plays it, and that thumbnails are fetched
 * again only after the server's update1 marker becomes update2.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SOLTEVIA.DCUserControl;
using SOLTEVIA.GALDEVEL;
using Xunit;

namespace SOLTEVIA.Tests
{
    public class CloudTests
    {
        [Fact]
        public void CloudThemesListByCategoryAndAPickDownloadsAndPlaysItsGif()
        {
            // The server lives only inside this block, and Dispose stops it at the end.
            using (Ftp ftp = new Ftp())
            {
                Ui.Run(() =>
                {
                    Form1 form1 = Ui.Start();
                    FormGALDEVEL page = form1.formGALDEVEL;
                    UCThemeWeb web = Ui.Get<UCThemeWeb>(page, "ucThemeWeb1");
                    // The app's .config gets the password swapped for "wrong" just for the first
                    // load, then is restored. The first list must stay empty, and later loads use
                    // valid credentials.
                    string config = typeof(Form1).Assembly.Location + ".config";
                    string settings = File.ReadAllText(config);
                    File.WriteAllText(config, settings.Replace("FTP_PASSWORD_PLACEHOLDER", "wrong"));
                    Ui.Click(Ui.Get<Button>(page, "buttonYDZT"));
                    File.WriteAllText(config, settings);
                    Assert.Empty(web.panelList.Controls);
                    // A file added straight into the server folder must not appear among the five
                    // entries (213).
                    File.WriteAllText(Path.Combine(ftp.Root, "soltevia/320240/3c.png"), "3c");
                    Ui.Click(web.buttonType[0]);
                    Assert.Equal(5, web.panelList.Controls.Count);
                    Assert.DoesNotContain(web.panelList.Controls.Cast<Control>(), button => button.Text == "3c");
                    // This write time is the baseline used later to tell whether the thumbnail was
                    // downloaded again.
                    string thumbnail = Path.Combine(Ui.Data, "USBLCD/Web/320240/1a.png");
                    DateTime fetched = File.GetLastWriteTimeUtc(thumbnail);
                    Ui.Click(web.buttonType[6]);
                    Assert.Equal("6y", web.panelList.Controls[0].Text);
                    Ui.Click(web.buttonType[1]);
                    Assert.Single(web.panelList.Controls);
                    // Category 1 holds one entry. Picking it must save 0.gif locally, split it
                    // into 3 frames and switch the page into GIF mode.
                    Ui.Click(web.panelList.Controls[0]);
                    Assert.True(File.Exists(Path.Combine(Ui.Data, "USBLCD/Web/320240/0.gif")));
                    ArrayList frames = Ui.Get<ArrayList>(page, "imageArray");
                    Assert.Equal(3, frames.Count);
                    Assert.True(Ui.Get<bool>(page, "isGifMode"));
                    page.MyTimer_Event();
                    Assert.Contains(PreviewTests.Preview(page).bitmapBGK, frames.ToArray());
                    // With 2b.gif gone from the server, picking it must leave the earlier 0.gif
                    // and its 3 frames in place.
                    File.Delete(Path.Combine(ftp.Root, "soltevia/320240/2b.gif"));
                    Ui.Click(web.buttonType[2]);
                    Ui.Click(web.panelList.Controls[0]);
                    Assert.True(File.Exists(Path.Combine(Ui.Data, "USBLCD/Web/320240/0.gif")));
                    Assert.Equal(3, frames.Count);

                    // Waits just over a second so that any rewrite of the thumbnail would carry a
                    // different timestamp.
                    System.Threading.Thread.Sleep(1100);
                    Ui.Click(web.buttonType[0]);
                    Assert.Equal(fetched, File.GetLastWriteTimeUtc(thumbnail));
                    // Renaming update1 to update2 must make the next load fetch thumbnails again
                    // and store a local file named 2.
                    File.Move(Path.Combine(ftp.Root, "soltevia/320240/update1"), Path.Combine(ftp.Root, "soltevia/320240/update2"));
                    Ui.Click(web.buttonType[0]);
                    Assert.NotEqual(fetched, File.GetLastWriteTimeUtc(thumbnail));
                    Assert.True(File.Exists(Path.Combine(Ui.Data, "USBLCD/Web/320240/2")));
                    form1.Close();
                });
            }
        }

        [Fact]
        public void TheRound480ScreenListsItsOwnMasksAndAPickIsCentred()
        {
            using (Ftp ftp = new Ftp())
            {
                Ui.Run(() =>
                {
                    // y1.png is put in the mb480y folder, yet the list must show only y2.
                    File.WriteAllText(Path.Combine(ftp.Root, "soltevia/mb480y/y1.png"), "y1");
                    Form1 form1 = Ui.Start(fbl: 72, pm: 3);
                    FormGALDEVEL page = form1.formGALDEVEL;
                    UCThemeMask mask = Ui.Get<UCThemeMask>(page, "ucThemeMask1");
                    Ui.Click(Ui.Get<Button>(page, "buttonYDMB"));
                    Assert.Equal("y2", mask.panelList.Controls.Cast<Control>().Single().Text);
                    Ui.Click(mask.panelList.Controls[0]);
                    UCScreenImage preview = PreviewTests.Preview(page);
                    Assert.Equal(new Size(480, 480), preview.bitmapMB.Size);
                    // The 480×480 mask must sit at (240, 240), half of each side.
                    Assert.Equal(new Point(240, 240), new Point(preview.XvalMB, preview.YvalMB));
                    // GifDirectory uses backslashes; they are turned into '/' before checking that
                    // 01.png was written.
                    Assert.True(File.Exists(Ui.Get<string>(page, "GifDirectory").Replace('\\', '/') + "/01.png"));
                    form1.Close();
                });
            }
        }

        /// <summary>
        /// No Ftp is created here, so nothing listens on port 2121 and both tabs must stay empty.
        /// </summary>
        [Fact]
        public void WithTheServerStoppedBothTabsStayEmpty()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                FormGALDEVEL page = form1.formGALDEVEL;
                Ui.Click(Ui.Get<Button>(page, "buttonYDZT"));
                Assert.Empty(Ui.Get<UCThemeWeb>(page, "ucThemeWeb1").panelList.Controls);
                Ui.Click(Ui.Get<Button>(page, "buttonYDMB"));
                Assert.Empty(Ui.Get<UCThemeMask>(page, "ucThemeMask1").panelList.Controls);
                form1.Close();
            });
        }
    }
}
