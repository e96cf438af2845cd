/*
 * Theme side of FormGALDEVEL. ThemeLocal answers the local theme list's commands, building missing
 * thumbnails with SaveThemeImage and applying a chosen theme. buttonMS_Mode and
 * buttonSelectBackgroundImage switch between the crop and preview views and sync the settings
 * switches and the mirroring frame with the current flags. MyTimer_Event runs once per tick and
 * picks the background bitmap: a screen capture, a GIF frame chosen by elapsed time, the still
 * picture, or none.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace SOLTEVIA.GALDEVEL
{
    public partial class FormGALDEVEL : Form
    {
        /// <summary>
        /// Tick count of the previous timer pass; the difference to the current count drives GIF
        /// playback.
        /// </summary>
        private int gifTick = Environment.TickCount;

        /// <summary>
        /// 本地主题：0 列表和缩略图，16 选择主题
        /// </summary>
        private void ThemeLocal(int cmd, object info, object data, object data1)
        {
            switch (cmd)
            {
                case 0:
                    ArrayList images = new ArrayList();
                    for (int i = 0; i < themeArray.Count; i++)
                    {
                        // One thumbnail is made for each entry of themeArray, so images keeps the
                        // same order and count as the names.
                        string themeDir = GifDirectory + ThemeML + (string)themeArray[i];
                        if (!File.Exists(themeDir + "\\" + fileName2))
                        {
                            // Any error while making the thumbnail is ignored; the File.Exists
                            // check below then falls back to a blank image.
                            try
                            {
                                SaveThemeImage(themeDir);
                            }
                            catch
                            {
                            }
                        }
                        // A blank 160×120 bitmap takes the place of a missing thumbnail so images
                        // stays aligned with themeArray.
                        images.Add(File.Exists(themeDir + "\\" + fileName2) ? ByteToBitmap(File.ReadAllBytes(themeDir + "\\" + fileName2)) : new Bitmap(160, 120));
                    }
                    ucThemeLocal1.SetThemeLocal(images, themeArray, myTheme);
                    break;
                case 16:
                    // info is the list index sent by UCThemeLocal's button callback.
                    myTheme = (int)info;
                    button_Click(true);
                    button_Click_Event(true);
                    // Redraws the list so it reflects the new myTheme.
                    ucThemeLocal1.Reset_Button();
                    break;
            }
        }

        /// <summary>
        /// 主题缩略图：由 00.png 或 Theme.zt 的第一帧生成 Theme.png
        /// </summary>
        private void SaveThemeImage(string themeDir)
        {
            Bitmap image = null;
            // 00.png takes priority; the packed file is only read when it is absent.
            if (File.Exists(themeDir + "\\00.png"))
                image = ByteToBitmap(File.ReadAllBytes(themeDir + "\\00.png"));
            else if (File.Exists(themeDir + "\\" + fileName))
            {
                using (BinaryReader binaryReader = new BinaryReader(new FileStream(themeDir + "\\" + fileName, FileMode.Open)))
                {
                    // The packed file starts with one byte and an int32 count of 4-byte entries,
                    // both skipped; then comes an int32 length and that many bytes, read as the
                    // first image.
                    binaryReader.ReadByte();
                    binaryReader.ReadBytes(binaryReader.ReadInt32() * 4);
                    image = ByteToBitmap(binaryReader.ReadBytes(binaryReader.ReadInt32()));
                }
            }
            if (image != null)
            {
                // Width is fixed at 160 and height keeps the aspect ratio with integer division:
                // 480×320 gives 160×106.
                Bitmap thumbnail = new Bitmap(image, 160, 160 * image.Height / image.Width);
                thumbnail.Save(themeDir + "\\" + fileName2, ImageFormat.Png);
                thumbnail.Dispose();
                image.Dispose();
            }
        }

        /// <summary>
        /// 裁剪图片时显示裁剪框，否则显示预览
        /// </summary>
        private void buttonMS_Mode()
        {
            // Sub-mode 1 shows the crop control with directionB; any other value shows the
            // preview.
            if (myUISubMode == 1)
            {
                ucScreenImageBK1.Hide();
                ucImageCut1.direction = directionB;
                ucImageCut1.Show();
            }
            else
            {
                ucImageCut1.Hide();
                ucScreenImageBK1.Show();
            }
            // Setting Checked from code sends no commands, so this only shows the flags in the
            // settings switches.
            ucThemeSetting1.ucBeiJingXianShi1.buttonOnOff_Set(myBjxs);
            ucThemeSetting1.ucTouPingXianShi1.buttonOnOff_Set(myTpxs);
            buttonSelectBackgroundImage();
        }

        /// <summary>
        /// 投屏且不隐藏边框时显示投屏区域框
        /// </summary>
        private void buttonSelectBackgroundImage()
        {
            // The mirroring frame is shown only in mirroring mode with mirroring on and the border
            // not hidden, sized and placed from JpX, JpY, JpW and JpH.
            if (myUIMode == MyUIMode_TouPing && myTpxs && !myYcbk)
            {
                formJP.Size = new Size(JpW, JpH);
                formJP.Location = new Point(JpX, JpY);
                formJP.Show();
            }
            else
            {
                formJP.Hide();
            }
        }

        /// <summary>
        /// 定时器：系统信息、GIF 背景播放、投屏
        /// </summary>
        public void MyTimer_Event()
        {
            // Nothing runs while isToTimer is false, not even the system-information update.
            if (!isToTimer)
                return;
            GetSystemInfo();
            // gifTick moves to the current tick count; with the default unchecked arithmetic the
            // difference stays correct when TickCount wraps.
            int elapsed = Environment.TickCount - gifTick;
            gifTick += elapsed;
            Bitmap bitmap;
            if (myUIMode == MyUIMode_TouPing && myTpxs)
            {
                // A capture is taken only every ImageVal-th tick; the ticks before it return early
                // and keep the current bitmap.
                if (++TPXSCount < ImageVal)
                    return;
                TPXSCount = 0;
                // Screen coordinates and size are scaled by sfblJP: with 1.5 a 200×100 area at
                // (40, 20) is copied as 300×150 from (60, 30).
                bitmap = new Bitmap((int)(JpW * sfblJP), (int)(JpH * sfblJP));
                Graphics graphics = Graphics.FromImage(bitmap);
                graphics.CopyFromScreen((int)(JpX * sfblJP), (int)(JpY * sfblJP), 0, 0, bitmap.Size);
                graphics.Dispose();
            }
            else if (!myBjxs)
            {
                // With the background off, null clears the shown bitmap.
                bitmap = null;
            }
            else if (isGifMode && imageArray.Count > 0 && gifDelays != null && gifDelays.Length > 0)
            {
                // The code treats gifDelays as ascending frame end times with the last as the loop
                // length; the time wraps within it, and Math.Max avoids taking the remainder by 0.
                gifCount = (gifCount + elapsed) % Math.Max(1, gifDelays[gifDelays.Length - 1]);
                ImageCount = 0;
                // Finds the first frame whose end time is still ahead: with ends {100, 250, 400}
                // and time 300 it stops at frame 2, never going past the last frame of either
                // array.
                while (ImageCount < imageArray.Count - 1 && ImageCount < gifDelays.Length - 1 && gifCount >= gifDelays[ImageCount])
                    ImageCount++;
                bitmap = (Bitmap)imageArray[ImageCount];
            }
            else
            {
                bitmap = imagePicture;
            }
            Bitmap oldBitmap = ucScreenImageBK1.ucScreenImage1.bitmapBGK;
            ucScreenImageBK1.ucScreenImage1.bitmapBGK = bitmap;
            // Only bitmaps owned by nobody else are disposed, in practice screen captures; the
            // still picture, GIF frames and a bitmap that is shown again are kept.
            if (oldBitmap != null && oldBitmap != bitmap && oldBitmap != imagePicture && !imageArray.Contains(oldBitmap))
                oldBitmap.Dispose();
        }
    }
}
