/*
 * Saves the theme being edited in this form to its own folder and exports it as one binary theme
 * file, and handles the unit-display toggle and six info-image slots. buttonBCZT_Click checks the
 * name against themeArray, releases loaded bitmaps, rebuilds the theme folder from GifDirectory
 * and writes the settings to config1.dc. buttonDaoChu_Click writes the same field sequence to a
 * file the user picks, with a different header, filler bytes and embedded images after it. Because
 * BinaryWriter writes no field names or tags, any reader of either file has to take the fields in
 * exactly the order and types written here. The double-click handlers record which slot is being
 * edited and open Form1.formSystemInfo, and Set_M1_M6 accepts one result per double-click and
 * stores it through SaveFileM1_M6.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SOLTEVIA.GALDEVEL
{
    /// <summary>
    /// 主窗口.
    /// </summary>
    public partial class FormGALDEVEL : Form
    {
        /// <summary>
        /// Saves the current settings as a user theme. An empty name is rejected, and so is a name
        /// equal to one of the first ten entries of themeArray. A name that matches a later entry
        /// overwrites that theme, and any other name is appended as a new entry. The theme folder
        /// is then rebuilt from GifDirectory and config1.dc is written field by field.
        /// </summary>
        private void buttonBCZT_Click(object sender, EventArgs e)
        {
            // Only an empty name is rejected here; a name made only of spaces passes this check.
            if (textBoxCMM.Text.Length == 0)
            {
                MessageBox.Show("主题名称不能为空！");
                return;
            }

            // myThemeT stays 0 after the loop only when no entry matched, because a match at index
            // 0 to 9 returns early. Example: with ten default names at 0 to 9 and a user theme "A"
            // at 10, saving "A" gives 10 and reuses that entry, while saving "B" appends it at
            // index 11.
            myThemeT = 0;
            for (int i = 0; i < themeArray.Count; i++)
            {
                // string.Equals is an ordinal, case-sensitive comparison, so "a" and "A" count as
                // different theme names.
                if (textBoxCMM.Text.Equals((string)themeArray[i]))
                {
                    // Indices below 10 are treated as fixed themes that a user save may not
                    // replace.
                    if (i < 10)
                    {
                        MessageBox.Show("用户主题名称不能与默认主题重复！");
                        return;
                    }
                    myThemeT = i;
                    break;
                }
            }
            if (myThemeT == 0)
            {
                // The new name is appended, so its index is the last one. It is added before any
                // file work, so it stays in themeArray even if a later write throws.
                themeArray.Add(textBoxCMM.Text);
                myThemeT = themeArray.Count - 1;
            }
            // isToTimer is cleared before the save starts, and nothing in this method sets it
            // back.
            isToTimer = false;
            labelZXCG.Show();
            // DoEvents lets the label paint before the blocking file work that follows runs on the
            // UI thread.
            Application.DoEvents();
            // myTheme becomes the saved theme's index, and every path below is built from
            // themeArray[myTheme].
            myTheme = myThemeT;

            #region 字体数值window.UI
            {
                // button_Click runs with true before anything is released or written, so whatever
                // state it sets is in place when the fields below are read.
                button_Click(true);
            }
            #endregion
            #region 去掉加载的图片
            // Loaded bitmaps are dropped and disposed before the theme folder is deleted. GDI+
            // keeps a file locked while a Bitmap created from it is alive, so releasing them first
            // lets the recursive delete succeed if they were loaded from that folder.
            ucScreenImageBK1.ucScreenImage1.bitmapBGK = null;
            if (imagePicture != null)
                imagePicture.Dispose();
            imagePicture = null;
            if (ucScreenImageBK1.ucScreenImage1.bitmapMB != null)
                ucScreenImageBK1.ucScreenImage1.bitmapMB.Dispose();
            ucScreenImageBK1.ucScreenImage1.bitmapMB = null;
            // Every entry of imageArray is cast to Bitmap and disposed, and then the list is
            // emptied, so later code has to reload images before it uses them.
            for (int i = 0; i < imageArray.Count; i++)
            {
                Bitmap bimp = (Bitmap)imageArray[i];
                bimp.Dispose();
            }
            imageArray.Clear();
            #endregion
            // The path is plain string concatenation of GifDirectory, ThemeML and the theme name,
            // with no separator added between them.
            if (Directory.Exists(GifDirectory + ThemeML + (string)themeArray[myTheme]))
            {
                Directory.Delete(GifDirectory + ThemeML + (string)themeArray[myTheme], true);  //删除文件夹及文件夹下面所有的子文件夹和文件
            }
            // The folder is recreated empty and filled with a copy of GifDirectory's contents, so
            // the saved theme is a snapshot of the working files at this moment and keeps no files
            // from an earlier save.
            Directory.CreateDirectory(GifDirectory + ThemeML + (string)themeArray[myTheme]);
            CopyDireToDire(GifDirectory, GifDirectory + ThemeML + (string)themeArray[myTheme]);
            string str = GifDirectory + ThemeML + (string)themeArray[myTheme] + "\\Theme.png";
            // Theme.png, copied in from the working folder, is removed from the saved theme. A
            // failed delete is swallowed and the save continues.
            if (File.Exists(str))
            {
                try
                {
                    File.Delete(str);
                }
                catch
                {
                }
            }

            // OpenOrCreate writes from the start of the file. The stream begins with a single byte
            // 220, and the settings follow in a fixed order.
            FileStream fs = new FileStream(GifDirectory + ThemeML + (string)themeArray[myTheme] + "\\config1.dc", FileMode.OpenOrCreate);
            BinaryWriter bw = new BinaryWriter(fs);
            bw.Write((byte)220);
            bw.Write(myTextMode);//文本模式
            bw.Write(myTextIndex);
            bw.Write(myText);
            bw.Write(myWzxs);
            bw.Write(myText1);
            bw.Write(myText2);
            bw.Write(myText3);
            bw.Write(myText4);
            bw.Write(myText5);
            bw.Write(myText6);
            bw.Write(myLunboTimer);
            //自定义文本
            bw.Write(ucThemeSetting1.ucDingYiWenBen1.textBox.Text);
            //文本12
            bw.Write(myFont0.Name);
            // Each font takes five fields: the name as a length-prefixed string, Size as a 4-byte
            // float, Style and Unit each narrowed to one byte (FontStyle flags combine to at most
            // 15 and GraphicsUnit values stay below 7), and GdiCharSet as one byte. Each color
            // follows as four bytes A, R, G, B. The same nine-field pattern repeats for every font
            // below.
            bw.Write(myFont0.Size);
            bw.Write((byte)myFont0.Style);
            bw.Write((byte)myFont0.Unit);
            bw.Write(myFont0.GdiCharSet);
            bw.Write(myColor0.A);
            bw.Write(myColor0.R);
            bw.Write(myColor0.G);
            bw.Write(myColor0.B);
            //文本32
            bw.Write(myFont10.Name);
            bw.Write(myFont10.Size);
            bw.Write((byte)myFont10.Style);
            bw.Write((byte)myFont10.Unit);
            bw.Write(myFont10.GdiCharSet);
            bw.Write(myColor10.A);
            bw.Write(myColor10.R);
            bw.Write(myColor10.G);
            bw.Write(myColor10.B);
            //文本36
            bw.Write(myFont11.Name);
            bw.Write(myFont11.Size);
            bw.Write((byte)myFont11.Style);
            bw.Write((byte)myFont11.Unit);
            bw.Write(myFont11.GdiCharSet);
            bw.Write(myColor11.A);
            bw.Write(myColor11.R);
            bw.Write(myColor11.G);
            bw.Write(myColor11.B);
            //文本22
            bw.Write(myFont20.Name);
            bw.Write(myFont20.Size);
            bw.Write((byte)myFont20.Style);
            bw.Write((byte)myFont20.Unit);
            bw.Write(myFont20.GdiCharSet);
            bw.Write(myColor20.A);
            bw.Write(myColor20.R);
            bw.Write(myColor20.G);
            bw.Write(myColor20.B);
            //文本24
            bw.Write(myFont21.Name);
            bw.Write(myFont21.Size);
            bw.Write((byte)myFont21.Style);
            bw.Write((byte)myFont21.Unit);
            bw.Write(myFont21.GdiCharSet);
            bw.Write(myColor21.A);
            bw.Write(myColor21.R);
            bw.Write(myColor21.G);
            bw.Write(myColor21.B);
            //文本31
            bw.Write(myFont30.Name);
            bw.Write(myFont30.Size);
            bw.Write((byte)myFont30.Style);
            bw.Write((byte)myFont30.Unit);
            bw.Write(myFont30.GdiCharSet);
            bw.Write(myColor30.A);
            bw.Write(myColor30.R);
            bw.Write(myColor30.G);
            bw.Write(myColor30.B);
            //文本32
            bw.Write(myFont31.Name);
            bw.Write(myFont31.Size);
            bw.Write((byte)myFont31.Style);
            bw.Write((byte)myFont31.Unit);
            bw.Write(myFont31.GdiCharSet);
            bw.Write(myColor31.A);
            bw.Write(myColor31.R);
            bw.Write(myColor31.G);
            bw.Write(myColor31.B);
            //文本22
            bw.Write(myFont40.Name);
            bw.Write(myFont40.Size);
            bw.Write((byte)myFont40.Style);
            bw.Write((byte)myFont40.Unit);
            bw.Write(myFont40.GdiCharSet);
            bw.Write(myColor40.A);
            bw.Write(myColor40.R);
            bw.Write(myColor40.G);
            bw.Write(myColor40.B);
            //文本24
            bw.Write(myFont41.Name);
            bw.Write(myFont41.Size);
            bw.Write((byte)myFont41.Style);
            bw.Write((byte)myFont41.Unit);
            bw.Write(myFont41.GdiCharSet);
            bw.Write(myColor41.A);
            bw.Write(myColor41.R);
            bw.Write(myColor41.G);
            bw.Write(myColor41.B);
            //文本52
            bw.Write(myFont50.Name);
            bw.Write(myFont50.Size);
            bw.Write((byte)myFont50.Style);
            bw.Write((byte)myFont50.Unit);
            bw.Write(myFont50.GdiCharSet);
            bw.Write(myColor50.A);
            bw.Write(myColor50.R);
            bw.Write(myColor50.G);
            bw.Write(myColor50.B);
            //文本54
            bw.Write(myFont51.Name);
            bw.Write(myFont51.Size);
            bw.Write((byte)myFont51.Style);
            bw.Write((byte)myFont51.Unit);
            bw.Write(myFont51.GdiCharSet);
            bw.Write(myColor51.A);
            bw.Write(myColor51.R);
            bw.Write(myColor51.G);
            bw.Write(myColor51.B);
            //文本62
            bw.Write(myFont60.Name);
            bw.Write(myFont60.Size);
            bw.Write((byte)myFont60.Style);
            bw.Write((byte)myFont60.Unit);
            bw.Write(myFont60.GdiCharSet);
            bw.Write(myColor60.A);
            bw.Write(myColor60.R);
            bw.Write(myColor60.G);
            bw.Write(myColor60.B);
            //文本64
            bw.Write(myFont61.Name);
            bw.Write(myFont61.Size);
            bw.Write((byte)myFont61.Style);
            bw.Write((byte)myFont61.Unit);
            bw.Write(myFont61.GdiCharSet);
            bw.Write(myColor61.A);
            bw.Write(myColor61.R);
            bw.Write(myColor61.G);
            bw.Write(myColor61.B);
            // After the thirteen font and color blocks come display flags and mode values, then
            // thirteen X/Y position pairs read from ucScreenImage1.
            bw.Write(myBjxs);
            bw.Write(myTpxs);
            bw.Write(directionB);
            bw.Write(myUIMode);
            // Positions are written as Xval/Yval pairs: the unnumbered pair first, then pairs 1 to
            // 12 in order.
            bw.Write(ucScreenImageBK1.ucScreenImage1.Xval);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Yval);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Xval1);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Yval1);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Xval2);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Yval2);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Xval3);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Yval3);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Xval4);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Yval4);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Xval5);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Yval5);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Xval6);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Yval6);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Xval7);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Yval7);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Xval8);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Yval8);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Xval9);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Yval9);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Xval10);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Yval10);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Xval11);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Yval11);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Xval12);
            bw.Write(ucScreenImageBK1.ucScreenImage1.Yval12);
            //自定义文本
            bw.Write(ucThemeSetting1.ucDingYiWenBen1.textBox.Text);
            //单位显示
            bw.Write(myDanWei);
            //页面模式
            bw.Write(myMode);
            //右侧滚边开关
            bw.Write(myYcbk);
            // JpX, JpY, JpW and JpH follow as four consecutive fields, then the myMbxs flag and
            // the MB position pair.
            bw.Write(JpX);
            bw.Write(JpY);
            bw.Write(JpW);
            bw.Write(JpH);
            bw.Write(myMbxs);
            bw.Write(ucScreenImageBK1.ucScreenImage1.XvalMB);
            bw.Write(ucScreenImageBK1.ucScreenImage1.YvalMB);
            bw.Write(mySjxs);
            // The date and time section follows in this order: the NYR and SFM texts, their two
            // modes, their two position pairs, and then a font and color block for each. The XQ
            // text, its position and its font block close the record.
            bw.Write(myTextNYR);
            bw.Write(myTextSFM);
            bw.Write(myNYRMode);
            bw.Write(mySFMMode);
            bw.Write(ucScreenImageBK1.ucScreenImage1.XvalNYR);
            bw.Write(ucScreenImageBK1.ucScreenImage1.YvalNYR);
            bw.Write(ucScreenImageBK1.ucScreenImage1.XvalSFM);
            bw.Write(ucScreenImageBK1.ucScreenImage1.YvalSFM);
            bw.Write(myFontNyr.Name);
            bw.Write(myFontNyr.Size);
            bw.Write((byte)myFontNyr.Style);
            bw.Write((byte)myFontNyr.Unit);
            bw.Write(myFontNyr.GdiCharSet);
            bw.Write(myColorNyr.A);
            bw.Write(myColorNyr.R);
            bw.Write(myColorNyr.G);
            bw.Write(myColorNyr.B);
            bw.Write(myFontSfm.Name);
            bw.Write(myFontSfm.Size);
            bw.Write((byte)myFontSfm.Style);
            bw.Write((byte)myFontSfm.Unit);
            bw.Write(myFontSfm.GdiCharSet);
            bw.Write(myColorSfm.A);
            bw.Write(myColorSfm.R);
            bw.Write(myColorSfm.G);
            bw.Write(myColorSfm.B);
            bw.Write(myTextXQ);
            bw.Write(ucScreenImageBK1.ucScreenImage1.XvalXQ);
            bw.Write(ucScreenImageBK1.ucScreenImage1.YvalXQ);
            bw.Write(myFontXq.Name);
            bw.Write(myFontXq.Size);
            bw.Write((byte)myFontXq.Style);
            bw.Write((byte)myFontXq.Unit);
            bw.Write(myFontXq.GdiCharSet);
            bw.Write(myColorXq.A);
            bw.Write(myColorXq.R);
            bw.Write(myColorXq.G);
            bw.Write(myColorXq.B);

            // The writer is flushed so all buffered fields reach the file, and it is closed before
            // the stream.
            bw.Flush();
            bw.Close();
            bw.Dispose();
            fs.Close();
            fs.Dispose();



            // The UI thread pauses for 100 ms after the file is closed, and then
            // button_Click_Event is called with false.
            System.Threading.Thread.Sleep(100);
            button_Click_Event(false);

            // Hides the progress label and resets ucThemeLocal1's buttons. The registered
            // delegateForm callback, if there is one, is then invoked with code 128 and this form.
            labelZXCG.Hide();
            ucThemeLocal1.Reset_Button();
            if (delegateForm != null)
                delegateForm(128, this, null, null);
        }

        /// <summary>
        /// Stores the unit-display flag and shows the matching checkbox image. myDanWei is the
        /// value that both save and export write in the unit-display position.
        /// </summary>
        private void buttonDWXS_Set(bool bl)
        {
            myDanWei = bl;
            if (bl)
            {
                buttonDWXS.BackgroundImage = SOLTEVIA.Properties.Resources.P点选框A;
            }
            else
            {
                buttonDWXS.BackgroundImage = SOLTEVIA.Properties.Resources.P点选框;
            }
        }

        /// <summary>
        /// Flips myDanWei and routes the new value through buttonDWXS_Set, so the field and the
        /// button image stay in step.
        /// </summary>
        private void buttonDWXS_Click(object sender, EventArgs e)
        {

            if (myDanWei == true)
            {
                myDanWei = false;
            }
            else
            {
                myDanWei = true;
            }
            buttonDWXS_Set(myDanWei);
        }

        /// <summary>
        /// Applies a line count and a name to the info image chosen by myM1M6, then persists all
        /// slots with SaveFileM1_M6. It does nothing unless a double-click has armed isMyM1M6, and
        /// it disarms the flag at once, so one double-click accepts at most one result. A myM1M6
        /// outside 1 to 6 changes no image but still saves.
        /// </summary>
        public void Set_M1_M6(int count, string name)
        {
            if (isMyM1M6 == false)
                return;
            isMyM1M6 = false;
            switch (myM1M6)
            {
                case 1:
                    ucInfoImage1.myLine = count;
                    ucInfoImage1.myName = name;
                    break;

                case 2:
                    ucInfoImage2.myLine = count;
                    ucInfoImage2.myName = name;
                    break;

                case 3:
                    ucInfoImage3.myLine = count;
                    ucInfoImage3.myName = name;
                    break;

                case 4:
                    ucInfoImage4.myLine = count;
                    ucInfoImage4.myName = name;
                    break;

                case 5:
                    ucInfoImage5.myLine = count;
                    ucInfoImage5.myName = name;
                    break;

                case 6:
                    ucInfoImage6.myLine = count;
                    ucInfoImage6.myName = name;
                    break;
            }
            SaveFileM1_M6();
        }

        /// <summary>
        /// Arms Set_M1_M6 for slot 1, then shows the shared info form and passes it this image's
        /// current line count and name. The five handlers below do the same for slots 2 to 6.
        /// </summary>
        private void ucInfoImage1_DoubleClick(object sender, EventArgs e)
        {
            isMyM1M6 = true;
            myM1M6 = 1;
            Form1.formSystemInfo.Show();
            Form1.formSystemInfo.ButtonClick(ucInfoImage1.myLine, ucInfoImage1.myName);
        }

        private void ucInfoImage2_DoubleClick(object sender, EventArgs e)
        {
            isMyM1M6 = true;
            myM1M6 = 2;
            Form1.formSystemInfo.Show();
            Form1.formSystemInfo.ButtonClick(ucInfoImage2.myLine, ucInfoImage2.myName);
        }

        private void ucInfoImage3_DoubleClick(object sender, EventArgs e)
        {
            isMyM1M6 = true;
            myM1M6 = 3;
            Form1.formSystemInfo.Show();
            Form1.formSystemInfo.ButtonClick(ucInfoImage3.myLine, ucInfoImage3.myName);
        }

        private void ucInfoImage4_DoubleClick(object sender, EventArgs e)
        {
            isMyM1M6 = true;
            myM1M6 = 4;
            Form1.formSystemInfo.Show();
            Form1.formSystemInfo.ButtonClick(ucInfoImage4.myLine, ucInfoImage4.myName);
        }

        private void ucInfoImage5_DoubleClick(object sender, EventArgs e)
        {
            isMyM1M6 = true;
            myM1M6 = 5;
            Form1.formSystemInfo.Show();
            Form1.formSystemInfo.ButtonClick(ucInfoImage5.myLine, ucInfoImage5.myName);
        }

        private void ucInfoImage6_DoubleClick(object sender, EventArgs e)
        {
            isMyM1M6 = true;
            myM1M6 = 6;
            Form1.formSystemInfo.Show();
            Form1.formSystemInfo.ButtonClick(ucInfoImage6.myLine, ucInfoImage6.myName);
        }

        /// <summary>
        /// Exports the current settings to a .lzt file chosen by the user, with the theme name as
        /// the default file name. The file holds a four-byte header, the same field sequence as
        /// config1.dc, 10240 filler bytes and then image data. A cancelled dialog writes nothing.
        /// </summary>
        private void buttonDaoChu_Click(object sender, EventArgs e)
        {
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Filter = "Theme files (*.lzt)|*.lzt";
            savefile.FilterIndex = 1;
            savefile.RestoreDirectory = true;
            savefile.FileName = textBoxCMM.Text;
            if (savefile.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create truncates an existing file, so an export replaces the target
                // completely.
                FileStream fs = new FileStream(savefile.FileName, FileMode.Create);
                BinaryWriter bw = new BinaryWriter(fs);
                // The header is four bytes of 220, unlike the single byte at the start of
                // config1.dc. The fields after it follow that file's order exactly, including the
                // second copy of the custom text.
                bw.Write((byte)220);
                bw.Write((byte)220);
                bw.Write((byte)220);
                bw.Write((byte)220);
                bw.Write(myTextMode);//文本模式
                bw.Write(myTextIndex);
                bw.Write(myText);
                bw.Write(myWzxs);
                bw.Write(myText1);
                bw.Write(myText2);
                bw.Write(myText3);
                bw.Write(myText4);
                bw.Write(myText5);
                bw.Write(myText6);
                bw.Write(myLunboTimer);
                //自定义文本
                bw.Write(ucThemeSetting1.ucDingYiWenBen1.textBox.Text);
                //文本12
                bw.Write(myFont0.Name);
                bw.Write(myFont0.Size);
                bw.Write((byte)myFont0.Style);
                bw.Write((byte)myFont0.Unit);
                bw.Write(myFont0.GdiCharSet);
                bw.Write(myColor0.A);
                bw.Write(myColor0.R);
                bw.Write(myColor0.G);
                bw.Write(myColor0.B);
                //文本32
                bw.Write(myFont10.Name);
                bw.Write(myFont10.Size);
                bw.Write((byte)myFont10.Style);
                bw.Write((byte)myFont10.Unit);
                bw.Write(myFont10.GdiCharSet);
                bw.Write(myColor10.A);
                bw.Write(myColor10.R);
                bw.Write(myColor10.G);
                bw.Write(myColor10.B);
                //文本36
                bw.Write(myFont11.Name);
                bw.Write(myFont11.Size);
                bw.Write((byte)myFont11.Style);
                bw.Write((byte)myFont11.Unit);
                bw.Write(myFont11.GdiCharSet);
                bw.Write(myColor11.A);
                bw.Write(myColor11.R);
                bw.Write(myColor11.G);
                bw.Write(myColor11.B);
                //文本22
                bw.Write(myFont20.Name);
                bw.Write(myFont20.Size);
                bw.Write((byte)myFont20.Style);
                bw.Write((byte)myFont20.Unit);
                bw.Write(myFont20.GdiCharSet);
                bw.Write(myColor20.A);
                bw.Write(myColor20.R);
                bw.Write(myColor20.G);
                bw.Write(myColor20.B);
                //文本24
                bw.Write(myFont21.Name);
                bw.Write(myFont21.Size);
                bw.Write((byte)myFont21.Style);
                bw.Write((byte)myFont21.Unit);
                bw.Write(myFont21.GdiCharSet);
                bw.Write(myColor21.A);
                bw.Write(myColor21.R);
                bw.Write(myColor21.G);
                bw.Write(myColor21.B);
                //文本31
                bw.Write(myFont30.Name);
                bw.Write(myFont30.Size);
                bw.Write((byte)myFont30.Style);
                bw.Write((byte)myFont30.Unit);
                bw.Write(myFont30.GdiCharSet);
                bw.Write(myColor30.A);
                bw.Write(myColor30.R);
                bw.Write(myColor30.G);
                bw.Write(myColor30.B);
                //文本32
                bw.Write(myFont31.Name);
                bw.Write(myFont31.Size);
                bw.Write((byte)myFont31.Style);
                bw.Write((byte)myFont31.Unit);
                bw.Write(myFont31.GdiCharSet);
                bw.Write(myColor31.A);
                bw.Write(myColor31.R);
                bw.Write(myColor31.G);
                bw.Write(myColor31.B);
                //文本22
                bw.Write(myFont40.Name);
                bw.Write(myFont40.Size);
                bw.Write((byte)myFont40.Style);
                bw.Write((byte)myFont40.Unit);
                bw.Write(myFont40.GdiCharSet);
                bw.Write(myColor40.A);
                bw.Write(myColor40.R);
                bw.Write(myColor40.G);
                bw.Write(myColor40.B);
                //文本24
                bw.Write(myFont41.Name);
                bw.Write(myFont41.Size);
                bw.Write((byte)myFont41.Style);
                bw.Write((byte)myFont41.Unit);
                bw.Write(myFont41.GdiCharSet);
                bw.Write(myColor41.A);
                bw.Write(myColor41.R);
                bw.Write(myColor41.G);
                bw.Write(myColor41.B);
                //文本52
                bw.Write(myFont50.Name);
                bw.Write(myFont50.Size);
                bw.Write((byte)myFont50.Style);
                bw.Write((byte)myFont50.Unit);
                bw.Write(myFont50.GdiCharSet);
                bw.Write(myColor50.A);
                bw.Write(myColor50.R);
                bw.Write(myColor50.G);
                bw.Write(myColor50.B);
                //文本54
                bw.Write(myFont51.Name);
                bw.Write(myFont51.Size);
                bw.Write((byte)myFont51.Style);
                bw.Write((byte)myFont51.Unit);
                bw.Write(myFont51.GdiCharSet);
                bw.Write(myColor51.A);
                bw.Write(myColor51.R);
                bw.Write(myColor51.G);
                bw.Write(myColor51.B);
                //文本62
                bw.Write(myFont60.Name);
                bw.Write(myFont60.Size);
                bw.Write((byte)myFont60.Style);
                bw.Write((byte)myFont60.Unit);
                bw.Write(myFont60.GdiCharSet);
                bw.Write(myColor60.A);
                bw.Write(myColor60.R);
                bw.Write(myColor60.G);
                bw.Write(myColor60.B);
                //文本64
                bw.Write(myFont61.Name);
                bw.Write(myFont61.Size);
                bw.Write((byte)myFont61.Style);
                bw.Write((byte)myFont61.Unit);
                bw.Write(myFont61.GdiCharSet);
                bw.Write(myColor61.A);
                bw.Write(myColor61.R);
                bw.Write(myColor61.G);
                bw.Write(myColor61.B);
                bw.Write(myBjxs);
                bw.Write(myTpxs);
                bw.Write(directionB);
                bw.Write(myUIMode);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Xval);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Yval);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Xval1);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Yval1);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Xval2);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Yval2);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Xval3);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Yval3);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Xval4);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Yval4);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Xval5);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Yval5);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Xval6);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Yval6);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Xval7);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Yval7);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Xval8);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Yval8);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Xval9);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Yval9);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Xval10);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Yval10);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Xval11);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Yval11);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Xval12);
                bw.Write(ucScreenImageBK1.ucScreenImage1.Yval12);
                //自定义文本
                bw.Write(ucThemeSetting1.ucDingYiWenBen1.textBox.Text);
                //单位显示
                bw.Write(myDanWei);
                //页面模式
                bw.Write(myMode);
                //右侧滚边开关
                bw.Write(myYcbk);
                bw.Write(JpX);
                bw.Write(JpY);
                bw.Write(JpW);
                bw.Write(JpH);
                bw.Write(myMbxs);
                bw.Write(ucScreenImageBK1.ucScreenImage1.XvalMB);
                bw.Write(ucScreenImageBK1.ucScreenImage1.YvalMB);
                bw.Write(mySjxs);
                bw.Write(myTextNYR);
                bw.Write(myTextSFM);
                bw.Write(myNYRMode);
                bw.Write(mySFMMode);
                bw.Write(ucScreenImageBK1.ucScreenImage1.XvalNYR);
                bw.Write(ucScreenImageBK1.ucScreenImage1.YvalNYR);
                bw.Write(ucScreenImageBK1.ucScreenImage1.XvalSFM);
                bw.Write(ucScreenImageBK1.ucScreenImage1.YvalSFM);
                bw.Write(myFontNyr.Name);
                bw.Write(myFontNyr.Size);
                bw.Write((byte)myFontNyr.Style);
                bw.Write((byte)myFontNyr.Unit);
                bw.Write(myFontNyr.GdiCharSet);
                bw.Write(myColorNyr.A);
                bw.Write(myColorNyr.R);
                bw.Write(myColorNyr.G);
                bw.Write(myColorNyr.B);
                bw.Write(myFontSfm.Name);
                bw.Write(myFontSfm.Size);
                bw.Write((byte)myFontSfm.Style);
                bw.Write((byte)myFontSfm.Unit);
                bw.Write(myFontSfm.GdiCharSet);
                bw.Write(myColorSfm.A);
                bw.Write(myColorSfm.R);
                bw.Write(myColorSfm.G);
                bw.Write(myColorSfm.B);

                bw.Write(myTextXQ);
                bw.Write(ucScreenImageBK1.ucScreenImage1.XvalXQ);
                bw.Write(ucScreenImageBK1.ucScreenImage1.YvalXQ);
                bw.Write(myFontXq.Name);
                bw.Write(myFontXq.Size);
                bw.Write((byte)myFontXq.Style);
                bw.Write((byte)myFontXq.Unit);
                bw.Write(myFontXq.GdiCharSet);
                bw.Write(myColorXq.A);
                bw.Write(myColorXq.R);
                bw.Write(myColorXq.G);
                bw.Write(myColorXq.B);
                // A fixed block of 10240 bytes, each 220, separates the settings from the image
                // data, so the image section always begins 10240 bytes after the last settings
                // field.
                for (int i = 0; i < 10240; i++)
                {
                    bw.Write((byte)220);
                }
                // 01.png is embedded as an Int32 length followed by the bytes from BitmapToByte.
                // When the file is absent, only a length of 0 is written.
                if (File.Exists(GifDirectory + @"\01.png"))
                {
                    // The Bitmap is disposed right after conversion, so the source file is not
                    // held open.
                    Bitmap bimp = new Bitmap(GifDirectory + @"\01.png");
                    Byte[] btbimp = BitmapToByte(bimp);
                    bw.Write(btbimp.Length);
                    bw.Write(btbimp);
                    bimp.Dispose();
                }
                else
                {
                    bw.Write(0);
                }
                // When 00.png exists, this section is an Int32 0, then the image's length and its
                // bytes.
                if (File.Exists(GifDirectory + @"\00.png"))
                {
                    Bitmap bimp = new Bitmap(GifDirectory + @"\00.png");
                    Byte[] btbimp = BitmapToByte(bimp);
                    bw.Write(0);
                    bw.Write(btbimp.Length);
                    bw.Write(btbimp);
                    bimp.Dispose();
                }
                else
                {
                    // Otherwise the section is copied from Theme.zt in the working folder. After a
                    // 220 marker byte it holds a count N, then N Int32 values, then N
                    // length-prefixed byte blocks, all copied through unchanged. Example: N = 2
                    // copies two ints, then two blocks, each preceded by its length. When no
                    // Theme.zt exists, OpenOrCreate makes an empty one, ReadByte reaches end of
                    // stream, the exception is swallowed and nothing is written for this section.
                    FileStream fs2 = new FileStream(GifDirectory + "\\Theme.zt", FileMode.OpenOrCreate);
                    BinaryReader br = new BinaryReader(fs2);
                    try
                    {
                        byte b = br.ReadByte();
                        // A first byte other than 220 writes nothing here. A read failure partway
                        // through leaves whatever was already copied in the export.
                        if (b == 220)
                        {
                            int mysum = br.ReadInt32();
                            bw.Write(mysum);
                            for (int j = 0; j < mysum; j++)
                            {
                                bw.Write(br.ReadInt32());
                            }
                            for (int j = 0; j < mysum; j++)
                            {
                                // Each block is read by its own length and written back with the
                                // same length prefix, so block sizes are kept exactly.
                                int length2 = br.ReadInt32();
                                bw.Write(length2);
                                bw.Write(br.ReadBytes(length2));
                            }
                        }
                    }
                    catch
                    {
                    }
                    br.Close();
                    br.Dispose();
                    fs2.Close();
                    fs2.Dispose();
                }
                // The export writer is flushed and closed before its stream. savefile is disposed
                // whether or not the user confirmed.
                bw.Flush();
                bw.Close();
                bw.Dispose();
                fs.Close();
                fs.Dispose();
            }
            savefile.Dispose();
        }
    }
}
