/*
 * Converts GIF animations into numbered frame packets for the device, imports a cropped still
 * image or a GIF as the screen background, and polls six sensor rows for the screen preview.
 * buttonFXTB_Click picks a bundled GIF by screen size and direction, then hands it to GifTo565 or
 * GifToJPG according to myDeviceMode. Each converter sends a four-byte start packet, then one
 * packet per frame, then a 150 KB settings packet through delegateForm. GifSelect_Open_Generate
 * drives My_Gif_Generate_Event, which letterboxes every frame into imageArray and writes them to
 * Theme.zt. GetSystemInfo runs GetSystemInfoVal and then SetScreenImageVal on every 64th call and
 * pushes the text into ucScreenImage1. The methods share directionB, isToTimer, imageArray,
 * imagePicture, ImageCount and gifCount, and isToTimer is cleared while long work runs.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.IO.Compression;
using SOLTEVIA.Properties;

namespace SOLTEVIA.GALDEVEL
{
    public partial class FormGALDEVEL : Form
    {
        #region
        //==========================功能函数================================

        private void buttonYDZT_Click(object sender, EventArgs e)
        {
            //移动主题
            myModeUC = 2;
            // These three handlers differ only in the value (2, 3 or 4) stored in myModeUC before
            // ButtonNewMode is called with it.
            ButtonNewMode(myModeUC);
        }

        private void buttonZTSZ_Click(object sender, EventArgs e)
        {
            //主题设置
            myModeUC = 3;
            ButtonNewMode(myModeUC);
        }

        private void buttonYDMB_Click(object sender, EventArgs e)
        {
            //移动模板
            myModeUC = 4;
            ButtonNewMode(myModeUC);
        }

        /// <summary>
        /// 切换到移动主题窗口
        /// </summary>
        /// <param name="mode"></param>
        private void UpDateUCComboBox1(int mode)
        {
            // The previous direction is kept so a change can be detected after the update. mode 1
            // to 4 maps to 0, 90, 180 and 270 degrees through (mode - 1) * 90; for example, mode 3
            // gives 180.
            int newBVal = directionB;
            directionB = (mode - 1) * 90;
            // isToTimer stays false while the background is reloaded and the layout may change,
            // and it is set back to true only after both steps.
            isToTimer = false;
            //更新背景图片
            buttonSelectBackgroundImage();

            // The square sizes never call SetMyBuJu. For the other sizes, (newBVal + 360 -
            // directionB) % 180 is non-zero only for a quarter turn: 0 to 90 gives 270 % 180 = 90,
            // so the layout is redone, while 0 to 180 gives 180 % 180 = 0 and it is not. The +360
            // keeps the left side non-negative, so 270 to 0 gives 630 % 180 = 90.
            if (is320x320 || is240x240 || is480x480)
            {
            }
            else
            {
                //如果方向有变化
                if ((newBVal + 360 - directionB) % 180 != 0)
                    //设置设备的屏显方向
                    ucScreenImageBK1.ucScreenImage1.SetMyBuJu(directionB);
            }

            isToTimer = true;
        }


        /// <summary>
        /// Encodes each GIF frame as a JPEG at quality myDeviceJpgYSL after rotating it for
        /// directionB. The frames go out as packets 1..frameCount, framed by the same start and
        /// settings packets that GifTo565 uses.
        /// </summary>
        private void GifToJPG(Image gif)
        {
            Bitmap bitmap = (Bitmap)gif;
            // The delay property holds one four-byte integer per frame. It is read once here, and
            // the loop below falls back to a per-frame read only where this array is too short.
            byte[] bytes = bitmap.GetPropertyItem(GIF_DELAYS_ARRAY_VAL).Value;
            FrameDimension objDimension = new FrameDimension(bitmap.FrameDimensionsList[0]);
            int frameCount = bitmap.GetFrameCount(FrameDimension.Time);
            int[] frameDelays = new int[frameCount];
            for (int a = 0; a < frameCount; a++)
            {
                // For example, a 3-frame GIF whose array has only 4 bytes reads frame 0 from the
                // array, then selects frames 1 and 2 and reads the first integer of each frame's
                // own property.
                if (bytes.Length < (a + 1) * 4)
                {
                    bitmap.SelectActiveFrame(objDimension, a);
                    frameDelays[a] = BitConverter.ToInt32(bitmap.GetPropertyItem(GIF_DELAYS_ARRAY_VAL).Value, 0);
                }
                else
                    frameDelays[a] = BitConverter.ToInt32(bytes, a * 4);
                // A zero delay becomes 10, so every frame keeps a non-zero duration in the
                // settings packet.
                if (frameDelays[a] == 0)
                    frameDelays[a] = 10;
            }
            //一次发送的数据
            byte[] startBuff = new byte[] { 0, 1, 0, 30 };
            // The fixed four-byte packet goes out with index 0 before any frame data.
            this.delegateForm?.Invoke(0, 0, startBuff, 4);
            // Direction to angle: 90 gives 0, 180 gives 270, 270 gives 180, and any other value,
            // including 0, gives 90. These are the same angles as the branches in GifTo565.
            float angle = directionB == 90 ? 0.00000f : directionB == 180 ? 270.00000f : directionB == 270 ? 180.00002f : 90.00002f;
            // Array.Find returns the first encoder whose FormatID is the JPEG format GUID, or null
            // if none is installed.
            ImageCodecInfo jpgCodec = Array.Find(ImageCodecInfo.GetImageEncoders(), codec => codec.FormatID == ImageFormat.Jpeg.Guid);
            EncoderParameters jpgParameters = new EncoderParameters(1);
            // Encoder.Quality takes a long value, hence the cast of myDeviceJpgYSL.
            jpgParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)myDeviceJpgYSL);
            for (int frame = 0; frame < frameCount; frame++)
            {
                // Frames are selected in order on the same bitmap. Each rotated copy is encoded
                // and then disposed, and the source bitmap is kept until all frames are done.
                bitmap.SelectActiveFrame(objDimension, frame);
                Image b = ucScreenImageBK1.ucScreenImage1.RotateImg(bitmap, angle);
                MemoryStream jpgStream = new MemoryStream();
                b.Save(jpgStream, jpgCodec, jpgParameters);
                b.Dispose();
                byte[] bytesJpg = jpgStream.ToArray();
                // Frame n goes out with index n + 1, so frame packets use 1..frameCount and index
                // 0 is left to the two control packets.
                this.delegateForm?.Invoke(0, frame + 1, bytesJpg, bytesJpg.Length);
            }
            bitmap.Dispose();
            // The settings packet is always 150 KB, whatever the frame count. Byte 0 is 1, byte 1
            // is the frame count truncated to a byte, bytes 2 and 3 are 1, and per-frame delays
            // start at byte 4.
            startBuff = new byte[1024 * 150];//设置本地视频播放数据全局参数
            startBuff[0] = 1;
            startBuff[1] = (byte)frameCount;
            // The chained assignment sets byte 3 to 1 and then copies that value into byte 2.
            startBuff[2] = (byte)(startBuff[3] = 1);
            for (int a = 0; a < frameDelays.Length; a++)
            {
                // Each delay is multiplied by 10 and stored in one byte. A delay of 8 becomes 80.
                // The cast keeps only the low 8 bits, so 26 would become 260 and wrap to 4; that
                // is why any delay above 25 is forced to 250.
                startBuff[4 + a] = (byte)(frameDelays[a] * 10);
                if (frameDelays[a] > 25)
                    startBuff[4 + a] = 250;
            }
            // The whole buffer is sent, including the unused zero bytes after the last delay.
            this.delegateForm?.Invoke(0, 0, startBuff, startBuff.Length);
        }

        /// <summary>
        /// GIF格式转换为565
        /// </summary>
        /// <param name="gif"></param>
        private void GifTo565(Image gif)
        {
            // Converts each rotated frame to two-byte RGB565 pixels instead of JPEG. Otherwise the
            // packet order is the same as in GifToJPG: a start packet, then frames, then the
            // settings packet.
            Bitmap bitmap = (Bitmap)gif;
            PropertyItem propItem = bitmap.GetPropertyItem(GIF_DELAYS_ARRAY_VAL);
            byte[] bytes = propItem.Value;
            FrameDimension objDimension = new FrameDimension(bitmap.FrameDimensionsList[0]);
            int frameCount = bitmap.GetFrameCount(FrameDimension.Time);
            int[] frameDelays = new int[frameCount];
            // A GIF with 250 or more frames is rejected before anything is sent. Because of this
            // check, the frame count later stored in one byte, and the delay bytes at offsets
            // 4..252, stay in range.
            if (frameCount >= 250)
            {
                System.Threading.Thread.Sleep(100);

                MessageBox.Show("图像格式有误，请重新选择!");
                bitmap.Dispose();
            }
            else
            {
                for (int a = 0; a < frameCount; a++)
                {
                    if (bytes.Length < (a + 1) * 4)
                    {
                        bitmap.SelectActiveFrame(objDimension, a);
                        frameDelays[a] = BitConverter.ToInt32(bitmap.GetPropertyItem(GIF_DELAYS_ARRAY_VAL).Value, 0);
                    }
                    else
                        frameDelays[a] = BitConverter.ToInt32(bytes, a * 4);
                    if (frameDelays[a] == 0)
                        frameDelays[a] = 10;
                }
                //一次发送的数据
                byte[] startBuff = new byte[4];
                // These are the same four start bytes that GifToJPG sends, with index 0.
                startBuff[0] = 0;
                startBuff[1] = 1;
                startBuff[2] = 0;
                startBuff[3] = 30;
                this.delegateForm?.Invoke(0, 0, startBuff, 4);
                for (int frame = 0; frame < frameCount; frame++)
                {
                    bitmap.SelectActiveFrame(objDimension, frame);

                    Image b = null;
                    // directionB selects the rotation angle; the final else also gives 90 for any
                    // value outside the four listed.
                    if (directionB == 0)
                    {
                        b = ucScreenImageBK1.ucScreenImage1.RotateImg(bitmap, 90.00002f);
                    }
                    else if (directionB == 90)
                    {
                        b = ucScreenImageBK1.ucScreenImage1.RotateImg(bitmap, 0.00000f);
                    }
                    else if (directionB == 180)
                    {
                        b = ucScreenImageBK1.ucScreenImage1.RotateImg(bitmap, 270.00000f);
                    }
                    else if (directionB == 270)
                    {
                        b = ucScreenImageBK1.ucScreenImage1.RotateImg(bitmap, 180.00002f);
                    }
                    else
                    {
                        b = ucScreenImageBK1.ucScreenImage1.RotateImg(bitmap, 90);
                    }
                    // The cast expects RotateImg to return a Bitmap.
                    Bitmap bitmap2 = (Bitmap)b;

                    Rectangle rect = new Rectangle(0, 0, bitmap2.Width, bitmap2.Height);
                    // The copy below takes Width * Height * 4 bytes from Scan0, so it relies on a
                    // 32-bit pixel format with rows packed without padding. For example, 320x240
                    // copies 307200 bytes and produces 153600 bytes of 565 data.
                    System.Drawing.Imaging.BitmapData bmpData = bitmap2.LockBits(rect, ImageLockMode.ReadWrite, bitmap2.PixelFormat);
                    IntPtr ptr = bmpData.Scan0;
                    int byteSize565 = bitmap2.Width * bitmap2.Height * 2;
                    int byteSizeARGB = bitmap2.Width * bitmap2.Height * 4;
                    byte[] byteArgb = new byte[byteSizeARGB];
                    Marshal.Copy(ptr, byteArgb, 0, byteSizeARGB);
                    // The raw pixels are copied out before unlocking, so the rotated bitmap can be
                    // disposed before the packing loop starts.
                    bitmap2.UnlockBits(bmpData);
                    bitmap2.Dispose();
                    byte[] bytes565 = new byte[byteSize565];
                    int newPos = 0;
                    int oldPos = 0;
                    while (newPos < byteSize565)
                    {
                        // In a 32-bit GDI+ bitmap each pixel is stored in memory as B, G, R, A, so
                        // red is at offset 2 and alpha is ignored.
                        byte colorR = byteArgb[oldPos + 2];
                        byte colorG = byteArgb[oldPos + 1];
                        byte colorB = byteArgb[oldPos + 0];

                        if (is320x320)
                        {
                            // Packing: the high byte is the top 5 bits of R plus the top 3 bits of
                            // G, and the low byte is the next 3 bits of G in bits 5 to 7 plus the
                            // top 5 bits of B. For pure red (255, 0, 0) the high byte is 0xF8 and
                            // the low byte is 0x00. For G = 0xFC, (0xFC << 3) & 0xE0 = 0xE0 and
                            // 0xFC >> 5 = 7.
                            bytes565[newPos + 1] = (byte)((colorG << 3) & 0xe0);
                            bytes565[newPos + 1] += (byte)(colorB >> 3);
                            bytes565[newPos + 0] = (byte)(colorR & 0xf8);
                            bytes565[newPos + 0] += (byte)(colorG >> 5);
                        }
                        else if (myDeviceSPIMode == 2)
                        {
                            bytes565[newPos + 1] = (byte)((colorG << 3) & 0xe0);
                            bytes565[newPos + 1] += (byte)(colorB >> 3);
                            bytes565[newPos + 0] = (byte)(colorR & 0xf8);
                            bytes565[newPos + 0] += (byte)(colorG >> 5);
                        }
                        else
                        {
                            bytes565[newPos + 0] = (byte)((colorG << 3) & 0xe0);
                            bytes565[newPos + 0] += (byte)(colorB >> 3);
                            bytes565[newPos + 1] = (byte)(colorR & 0xf8);
                            bytes565[newPos + 1] += (byte)(colorG >> 5);
                        }
                        // Output advances 2 bytes and input advances 4 bytes per pixel, so the
                        // loop ends after exactly Width * Height pixels.
                        newPos += 2;
                        oldPos += 4;
                    }
                    // On the 320x320 screen frames take odd indices 1, 3, 5 (frame 2 gives 5). On
                    // other screens they are consecutive (frame 2 gives 3).
                    this.delegateForm?.Invoke(0, (is320x320 ? 2 * frame : frame) + 1, bytes565, byteSize565);
                }
                bitmap.Dispose();
                // The settings packet is built exactly as in GifToJPG: 150 KB, count in byte 1,
                // delays times 10 capped at 250 from byte 4.
                startBuff = new byte[1024 * 150];//设置本地视频播放数据全局参数
                startBuff[0] = 1;
                startBuff[1] = (byte)frameCount;
                startBuff[2] = (byte)(startBuff[3] = 1);
                for (int a = 0; a < frameDelays.Length; a++)
                {
                    startBuff[4 + a] = (byte)(frameDelays[a] * 10);
                    if (frameDelays[a] > 25)
                        startBuff[4 + a] = 250;
                }
                this.delegateForm?.Invoke(0, 0, startBuff, startBuff.Length);
            }
        }

        /// <summary>
        /// 选择开机动画
        /// </summary>
        private void buttonFXTB_Click()
        {
            // The bundled animation is chosen by screen size. For the non-square screens it is
            // chosen by direction: 0 or 180 uses _320240, and 90 or 270 uses _240320.
            Image gif;
            if (is320x320)
            {
                gif = Resources._320320;
            }
            else if (is240x240)
            {
                gif = Resources._240240;
            }
            else if (is480x480)
            {
                // The 480x480 screen returns here, before the label is shown and before isToTimer
                // or the media counters are touched.
                return;
            }
            else
            {
                if (directionB == 0 || directionB == 180)
                {
                    gif = Resources._320240;
                }
                else
                {
                    gif = Resources._240320;
                }
            }

            //等待
            labelZXCG.Text = "正在调整开机动画方向";
            labelZXCG.Show();
            // DoEvents lets the label paint before the UI thread blocks in the sleep and the
            // conversion.
            Application.DoEvents();

            isToTimer = false;
            System.Threading.Thread.Sleep(100);

            // myDeviceMode 1 sends RGB565 frames and 2 sends JPEG frames. Any other value sends
            // nothing, but the wait below still runs.
            if (myDeviceMode == 1)
            {
                GifTo565(gif);
            }
            else if (myDeviceMode == 2)
            {
                GifToJPG(gif);
            }
            // 120 steps of 250 ms hold the UI for about 30 seconds. The label is hidden on even
            // steps and shown on odd ones, and DoEvents keeps the form repainting meanwhile.
            for (int i = 0; i < 120; i++)
            {
                System.Threading.Thread.Sleep(250);
                if (i % 2 == 1)
                    labelZXCG.Show();
                else
                    labelZXCG.Hide();
                Application.DoEvents();
            }


            //清空媒体文件
            ImageCount = 0;
            // Both media counters are reset to 0 before isToTimer is set back to true.
            gifCount = 0;
            isToTimer = true;

            labelZXCG.Hide();
            // The label text is restored to its default after the temporary message.
            labelZXCG.Text = "执行中";
        }

        /// <summary>
        /// 切换开机动画
        /// </summary>
        /// <param name="mode"></param>
        private void UpDateUCComboBox2(int mode)
        {
            // directionB is switched to the direction picked here only while the animation is
            // sent, then restored. As a result, the startup animation's direction does not change
            // the theme direction kept in directionB.
            int newBVal = directionB;
            directionB = (mode - 1) * 90;
            isToTimer = false;
            // buttonFXTB_Click sets isToTimer to true itself when it finishes, which happens
            // before directionB is restored on the next line.
            buttonFXTB_Click();
            directionB = newBVal;
            isToTimer = true;
        }

        private void UpDateUCComboBox3(int mode)
        {
            // The value is written as a marker byte 0xdc followed by mode as a four-byte
            // little-endian integer. OpenOrCreate does not truncate, so only the first five bytes
            // of an existing file are overwritten.
            Form1.formSystemInfo.ucSystemInfo1.myWendu = mode;
            FileStream fso = new FileStream(Application.StartupPath + "\\Data\\Setting", FileMode.OpenOrCreate);
            BinaryWriter wfso = new BinaryWriter(fso);
            wfso.Write((byte)0xdc);
            wfso.Write(mode);
            wfso.Flush();
            wfso.Close();
            wfso.Dispose();
            fso.Close();
            fso.Dispose();
        }

        private void ImageCut_Open()
        {
            // Only JPG, JPEG, BMP and PNG files are offered for the still-image background.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Image(*.JPG;*.JPEG;*.BMP;*.PNG)|*.JPG;*.JPEG;*.BMP;*.PNG";
            fileDialog.Title = "Open";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo file = new FileInfo(fileDialog.FileName);
                if (file.Exists)
                {
                    // Selecting a still image turns off GIF mode and switches the sub-mode to 1
                    // before the cropper gets the picture.
                    myUISubMode = 1;
                    isGifMode = false;

                    // bitmapBGK is cleared before imagePicture is disposed, because
                    // UpDateUCImageCut stores the same bitmap in both fields.
                    ucScreenImageBK1.ucScreenImage1.bitmapBGK = null;
                    if (imagePicture != null)
                        imagePicture.Dispose();
                    imagePicture = null;
                    for (int i = 0; i < imageArray.Count; i++)
                    {
                        // Every stored frame is disposed before the list is cleared, so no GIF
                        // frame bitmaps are left behind when a still image replaces them.
                        Bitmap bitmap = (Bitmap)imageArray[i];
                        bitmap.Dispose();
                    }
                    imageArray.Clear();
                    //设置背景图片
                    ucImageCut1.SetImage(new Bitmap(fileDialog.FileName));
                    // The bitmap loaded from the file is handed to ucImageCut1 and is not disposed
                    // in this method.
                    buttonMS_Mode();
                }
            }
            fileDialog.Dispose();
        }

        /// <summary>
        /// 截取图片
        /// </summary>
        /// <param name="image"></param>
        private void UpDateUCImageCut(Image image)
        {
            // The sub-mode returns to 0 first, whether the crop was confirmed or cancelled.
            myUISubMode = 0;
            buttonMS_Mode();

            // A null image means no crop result. In that case, if GifDirectory exists,
            // button_Click and button_Click_Event are called with false, and the stored frames are
            // left untouched.
            if (image == null)
            {
                if (Directory.Exists(GifDirectory))
                {
                    button_Click(false);
                    button_Click_Event(false);
                }
            }
            else
            {
                for (int i = 0; i < imageArray.Count; i++)
                {
                    Bitmap bitmap = (Bitmap)imageArray[i];
                    bitmap.Dispose();
                }
                imageArray.Clear();
                // The cropped picture is written as 00.png and Theme.zt is deleted, so this pair
                // of files now holds only the still image. Delete errors are ignored.
                image.Save(GifDirectory + "\\00.png", ImageFormat.Png);
                try
                {
                    File.Delete(GifDirectory + "\\Theme.zt");
                }
                catch
                {
                }
                // The bitmap kept from here on is the one rebuilt by ByteToBitmap. The object
                // passed in is disposed right after conversion.
                byte[] bytes = BitmapToByte((Bitmap)image);
                image.Dispose();
                image = ByteToBitmap(bytes);

                // The same bitmap is stored as both the background and imagePicture; the other
                // loaders clear bitmapBGK before disposing imagePicture.
                ucScreenImageBK1.ucScreenImage1.bitmapBGK = (Bitmap)image;
                imagePicture = (Bitmap)image;
                // ImageCount is 100 after a still image, whereas GIF loading and the startup
                // animation reset it to 0.
                ImageCount = 100;
            }
        }

        /// <summary>
        /// Select a GIF
        /// </summary>
        private void GifSelect_Open_Generate()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "GIF(*.GIF)|*.GIF";
            fileDialog.Title = "Open";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo file = new FileInfo(fileDialog.FileName);
                if (file.Exists)
                {
                    // The timer flag is cleared and the thread sleeps briefly before the current
                    // background is dropped.
                    isToTimer = false;
                    isGifMode = false;
                    System.Threading.Thread.Sleep(100);
                    // Clearing bitmapBGK first means the screen control no longer holds the bitmap
                    // that is disposed next.
                    ucScreenImageBK1.ucScreenImage1.bitmapBGK = null;
                    if (imagePicture != null)
                        imagePicture.Dispose();
                    imagePicture = null;
                    myUISubMode = 0;
                    buttonMS_Mode();
                    // Any exception from the generator, including a file that cannot load or a GIF
                    // without a delay property, ends in the same message box.
                    try
                    {
                        My_Gif_Generate_Event(fileDialog.FileName);
                    }
                    catch
                    {
                        MessageBox.Show("图像格式有误，请重新选择!");
                    }
                    // These resets run whether or not generation succeeded, and they turn GIF mode
                    // and the timer back on.
                    ImageCount = 0;
                    gifCount = 0;
                    isGifMode = true;
                    isToTimer = true;
                }
            }
            fileDialog.Dispose();
        }

        /// <summary>
        ///GIF动态生成
        /// </summary>
        /// <param name="gifAddr"></param>
        private void My_Gif_Generate_Event(String gifAddr)
        {
            // Old frames are disposed before the list is cleared, because every entry is a Bitmap
            // owned by this list.
            for (int i = 0; i < imageArray.Count; i++)
            {
                Bitmap bitmap = (Bitmap)imageArray[i];
                bitmap.Dispose();
            }
            imageArray.Clear();
            try
            {
                // The still image and the old theme file are both removed. Errors from either
                // delete are ignored, and the later write opens Theme.zt with OpenOrCreate.
                File.Delete(GifDirectory + "\\00.png");
            }
            catch
            {
            }
            try
            {
                File.Delete(GifDirectory + "\\Theme.zt");
            }
            catch
            {
            }

            // The direction is read once, so every frame of this GIF uses the same canvas shape
            // even if directionB changes during the loop.
            int directionMode = directionB;

            Bitmap gif = new Bitmap(gifAddr);
            PropertyItem propItem;
            // Without a delay property the GIF is disposed and the exception is rethrown to
            // GifSelect_Open_Generate, which shows the error message.
            try
            {
                propItem = gif.GetPropertyItem(GIF_DELAYS_ARRAY_VAL);
            }
            catch
            {
                gif.Dispose();
                throw;
            }
            byte[] bytes = propItem.Value;
            FrameDimension objDimension = new FrameDimension(gif.FrameDimensionsList[0]);
            int frameCount = gif.GetFrameCount(FrameDimension.Time);
            // At most 20000 frames are kept; later frames are neither read nor written.
            if (frameCount >= 20000)
                frameCount = 20000;
            gifDelays = new int[frameCount];
            for (int a = 0; a < frameCount; a++)
            {
                if (bytes.Length < (a + 1) * 4)
                {
                    gif.SelectActiveFrame(objDimension, a);
                    // Delays are stored times 10. A value of 5 becomes 50, and 0 becomes 100 just
                    // below.
                    gifDelays[a] = BitConverter.ToInt32(gif.GetPropertyItem(GIF_DELAYS_ARRAY_VAL).Value, 0) * 10;
                }
                else
                    gifDelays[a] = BitConverter.ToInt32(bytes, a * 4) * 10;
                if (gifDelays[a] == 0)
                    gifDelays[a] = 100;
            }
            // Each frame is drawn onto a fresh canvas filled with black. It is scaled to fit with
            // its aspect ratio kept and centred, and integer division truncates the size and
            // offset.
            for (int frame = 0; frame < frameCount; frame++)
            {
                gif.SelectActiveFrame(objDimension, frame);

                if (is320x320)
                {
                    Bitmap image = new Bitmap(320, 320);
                    Graphics graphics = Graphics.FromImage(image);
                    graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    SolidBrush objSolidBrush = new SolidBrush(Color.Black);
                    graphics.FillRectangle(objSolidBrush, 0, 0, image.Width, image.Height);
                    int imageX = 0;
                    int imageY = 0;
                    int imageWidth;
                    int imageHeight;
                    // On the square screens the longer side fills the canvas. For example, a
                    // 400x200 GIF on 320x320 becomes 320 wide, 200 * 320 / 400 = 160 high, and
                    // sits at y = (320 - 160) / 2 = 80. A square GIF takes the else branch and
                    // fills the canvas.
                    if (gif.Width > gif.Height)
                    {
                        imageWidth = 320;
                        imageHeight = gif.Height * 320 / gif.Width;
                        imageY = imageY + (320 - imageHeight) / 2;
                    }
                    else
                    {
                        imageHeight = 320;
                        imageWidth = gif.Width * 320 / gif.Height;
                        imageX = imageX + (320 - imageWidth) / 2;
                    }
                    graphics.DrawImage(gif, imageX, imageY, imageWidth, imageHeight);
                    graphics.Dispose();
                    objSolidBrush.Dispose();
                    imageArray.Add(image);
                }
                else if (is240x240)
                {
                    Bitmap image = new Bitmap(240, 240);
                    Graphics graphics = Graphics.FromImage(image);
                    graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    SolidBrush objSolidBrush = new SolidBrush(Color.Black);
                    graphics.FillRectangle(objSolidBrush, 0, 0, image.Width, image.Height);
                    int imageX = 0;
                    int imageY = 0;
                    int imageWidth;
                    int imageHeight;
                    if (gif.Width > gif.Height)
                    {
                        imageWidth = 240;
                        imageHeight = gif.Height * 240 / gif.Width;
                        imageY = imageY + (240 - imageHeight) / 2;
                    }
                    else
                    {
                        imageHeight = 240;
                        imageWidth = gif.Width * 240 / gif.Height;
                        imageX = imageX + (240 - imageWidth) / 2;
                    }
                    graphics.DrawImage(gif, imageX, imageY, imageWidth, imageHeight);
                    graphics.Dispose();
                    objSolidBrush.Dispose();
                    imageArray.Add(image);
                }
                else if (is480x480)
                {
                    Bitmap image = new Bitmap(480, 480);
                    Graphics graphics = Graphics.FromImage(image);
                    graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    SolidBrush objSolidBrush = new SolidBrush(Color.Black);
                    graphics.FillRectangle(objSolidBrush, 0, 0, image.Width, image.Height);
                    int imageX = 0;
                    int imageY = 0;
                    int imageWidth;
                    int imageHeight;
                    if (gif.Width > gif.Height)
                    {
                        imageWidth = 480;
                        imageHeight = gif.Height * 480 / gif.Width;
                        imageY = imageY + (480 - imageHeight) / 2;
                    }
                    else
                    {
                        imageHeight = 480;
                        imageWidth = gif.Width * 480 / gif.Height;
                        imageX = imageX + (480 - imageWidth) / 2;
                    }
                    graphics.DrawImage(gif, imageX, imageY, imageWidth, imageHeight);
                    graphics.Dispose();
                    objSolidBrush.Dispose();
                    imageArray.Add(image);
                }
                else if (directionMode == 0 || directionMode == 180)
                {
                    Bitmap image = new Bitmap(320, 240);
                    Graphics graphics = Graphics.FromImage(image);
                    graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    SolidBrush objSolidBrush = new SolidBrush(Color.Black);
                    graphics.FillRectangle(objSolidBrush, 0, 0, image.Width, image.Height);
                    int imageX = 0;
                    int imageY = 0;
                    int imageWidth;
                    int imageHeight;
                    if (gif.Width * 0.75 > gif.Height)
                    {
                        imageWidth = 320;
                        imageHeight = gif.Height * 320 / gif.Width;
                        imageY = imageY + (240 - imageHeight) / 2;
                    }
                    else
                    {
                        imageHeight = 240;
                        imageWidth = gif.Width * 240 / gif.Height;
                        imageX = imageX + (320 - imageWidth) / 2;
                    }
                    graphics.DrawImage(gif, imageX, imageY, imageWidth, imageHeight);
                    graphics.Dispose();
                    objSolidBrush.Dispose();
                    imageArray.Add(image);
                }
                else
                {
                    Bitmap image = new Bitmap(240, 320);
                    Graphics graphics = Graphics.FromImage(image);
                    graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    SolidBrush objSolidBrush = new SolidBrush(Color.Black);
                    graphics.FillRectangle(objSolidBrush, 0, 0, image.Width, image.Height);
                    int imageX = 0;
                    int imageY = 0;
                    int imageWidth;
                    int imageHeight;
                    if (gif.Height * 0.75 > gif.Width)
                    {
                        imageHeight = 320;
                        imageWidth = gif.Width * 320 / gif.Height;
                        imageX = imageX + (240 - imageWidth) / 2;
                    }
                    else
                    {
                        imageWidth = 240;
                        imageHeight = gif.Height * 240 / gif.Width;
                        imageY = imageY + (320 - imageHeight) / 2;
                    }
                    graphics.DrawImage(gif, imageX, imageY, imageWidth, imageHeight);
                    graphics.Dispose();
                    objSolidBrush.Dispose();
                    imageArray.Add(image);
                }
            }
            // The decoded frames stay in imageArray after the source GIF is disposed.
            gif.Dispose();
            //循环延时
            for (int a = 1; a < gifDelays.Length; a++)
            {
                // Each delay becomes the running total up to and including its frame. For example,
                // [100, 50, 200] becomes [100, 150, 350]. The loop starts at 1, so the first entry
                // keeps its own value.
                gifDelays[a] += gifDelays[a - 1];
            }

            // Layout of Theme.zt: marker byte 0xdc, the frame count as an int, one cumulative
            // delay int per frame, then for each frame the int length and the bytes from
            // BitmapToByte. BinaryWriter writes the ints little-endian.
            FileStream fso = new FileStream(GifDirectory + "\\Theme.zt", FileMode.OpenOrCreate);
            BinaryWriter wfso = new BinaryWriter(fso);
            wfso.Write((byte)0xdc);
            wfso.Write(gifDelays.Length);
            for (int a = 0; a < gifDelays.Length; a++)
            {
                wfso.Write(gifDelays[a]);
            }
            // Frame records follow imageArray order, which matches the delay order because both
            // are filled by the same frame index.
            for (int i = 0; i < imageArray.Count; i++)
            {
                Bitmap theBmp = (Bitmap)imageArray[i];
                byte[] getBmp = BitmapToByte(theBmp);
                wfso.Write(getBmp.Length);
                wfso.Write(getBmp);
            }
            wfso.Flush();
            wfso.Close();
            wfso.Dispose();
            fso.Close();
            fso.Dispose();
        }

        private void GetSystemInfoVal()
        {
            // mVal is passed by ref to all six reads in turn.
            String mVal = "";
            try
            {
                // 处理第一个芯片的数据--行
                Form1.formSystemInfo.GetSystemInfoVal(ucInfoImage1.myName, ucInfoImage1.myLine, ref mVal);
                // The unit tests run in a fixed order: ℃, RPM, ℉, MHz, %. For example, "45℃" gives
                // ChuLiVal "45", text mode 1 and mVal "45°C". "1200RPM" gives 1200 and text mode
                // 2, and mVal keeps the RPM suffix.
                if (mVal.Length > 0)
                {
                    string ChuLiVal = "";
                    if (mVal.Contains("℃"))
                    {
                        ChuLiVal = mVal.Replace("℃", "");
                        ucInfoImage1.SetTextMode(1);
                        mVal = ChuLiVal + "°C";
                    }
                    else if (mVal.Contains("RPM"))
                    {
                        ChuLiVal = mVal.Replace("RPM", "");
                        ucInfoImage1.SetTextMode(2);
                    }
                    else if (mVal.Contains("℉"))
                    {
                        ChuLiVal = mVal.Replace("℉", "");
                        ucInfoImage1.SetTextMode(17);
                    }
                    else if (mVal.Contains("MHz"))
                    {
                        ChuLiVal = mVal.Replace("MHz", "");
                        ucInfoImage1.SetTextMode(2);
                    }
                    else if (mVal.Contains("%"))
                    {
                        ChuLiVal = mVal.Replace("%", "");
                        ucInfoImage1.SetTextMode(1);
                    }

                                        // If no unit matched, ChuLiVal is still "" and
                                        // Convert.ToInt32 throws. A decimal such as "45.5" throws
                                        // as well. The catch below swallows the exception, so this
                                        // row keeps its previous state.
                                        ucInfoImage1.SetUCState(Convert.ToInt32(ChuLiVal), ChuLiVal, ucInfoImage1.Mval, mVal);
                }
            }
            catch
            {
            }

            // Each row has its own try block, so a read or parse failure in one row does not stop
            // the rows after it.
            try
            {
                // 处理第二个芯片的数据--行
                Form1.formSystemInfo.GetSystemInfoVal(ucInfoImage2.myName, ucInfoImage2.myLine, ref mVal);
                if (mVal.Length > 0)
                {
                    string ChuLiVal = "";
                    if (mVal.Contains("℃"))
                    {
                        ChuLiVal = mVal.Replace("℃", "");
                        ucInfoImage2.SetTextMode(1);
                        // Only the Celsius case rewrites the displayed string, here to "°C". The
                        // other units keep the text as read.
                        mVal = ChuLiVal + "°C";
                    }
                    else if (mVal.Contains("RPM"))
                    {
                        ChuLiVal = mVal.Replace("RPM", "");
                        ucInfoImage2.SetTextMode(2);
                    }
                    else if (mVal.Contains("℉"))
                    {
                        ChuLiVal = mVal.Replace("℉", "");
                        ucInfoImage2.SetTextMode(17);
                    }
                    else if (mVal.Contains("MHz"))
                    {
                        ChuLiVal = mVal.Replace("MHz", "");
                        ucInfoImage2.SetTextMode(2);
                    }
                    else if (mVal.Contains("%"))
                    {
                        ChuLiVal = mVal.Replace("%", "");
                        ucInfoImage2.SetTextMode(1);
                    }
                                        // The numeric part goes to SetUCState as both an int and a
                                        // string, together with the row's Mval and the displayed
                                        // text.
                                        ucInfoImage2.SetUCState(Convert.ToInt32(ChuLiVal), ChuLiVal, ucInfoImage2.Mval, mVal);
                }
            }
            catch
            {
            }

            // Rows three to six repeat the same unit mapping for their own ucInfoImage control and
            // its myName/myLine.
            try
            {
                // 处理第三个芯片的数据--行
                Form1.formSystemInfo.GetSystemInfoVal(ucInfoImage3.myName, ucInfoImage3.myLine, ref mVal);
                if (mVal.Length > 0)
                {
                    string ChuLiVal = "";
                    if (mVal.Contains("℃"))
                    {
                        ChuLiVal = mVal.Replace("℃", "");
                        ucInfoImage3.SetTextMode(1);
                        mVal = ChuLiVal + "°C";
                    }
                    else if (mVal.Contains("RPM"))
                    {
                        ChuLiVal = mVal.Replace("RPM", "");
                        ucInfoImage3.SetTextMode(2);
                    }
                    else if (mVal.Contains("℉"))
                    {
                        ChuLiVal = mVal.Replace("℉", "");
                        ucInfoImage3.SetTextMode(17);
                    }
                    else if (mVal.Contains("MHz"))
                    {
                        ChuLiVal = mVal.Replace("MHz", "");
                        ucInfoImage3.SetTextMode(2);
                    }
                    else if (mVal.Contains("%"))
                    {
                        ChuLiVal = mVal.Replace("%", "");
                        ucInfoImage3.SetTextMode(1);
                    }
                                        ucInfoImage3.SetUCState(Convert.ToInt32(ChuLiVal), ChuLiVal, ucInfoImage3.Mval, mVal);
                }
            }
            catch
            {
            }

            try
            {
                // 处理第四个芯片的数据--行
                Form1.formSystemInfo.GetSystemInfoVal(ucInfoImage4.myName, ucInfoImage4.myLine, ref mVal);
                if (mVal.Length > 0)
                {
                    string ChuLiVal = "";
                    if (mVal.Contains("℃"))
                    {
                        ChuLiVal = mVal.Replace("℃", "");
                        ucInfoImage4.SetTextMode(1);
                        mVal = ChuLiVal + "°C";
                    }
                    else if (mVal.Contains("RPM"))
                    {
                        ChuLiVal = mVal.Replace("RPM", "");
                        ucInfoImage4.SetTextMode(2);
                    }
                    else if (mVal.Contains("℉"))
                    {
                        ChuLiVal = mVal.Replace("℉", "");
                        ucInfoImage4.SetTextMode(17);
                    }
                    else if (mVal.Contains("MHz"))
                    {
                        ChuLiVal = mVal.Replace("MHz", "");
                        ucInfoImage4.SetTextMode(2);
                    }
                    else if (mVal.Contains("%"))
                    {
                        ChuLiVal = mVal.Replace("%", "");
                        ucInfoImage4.SetTextMode(1);
                    }
                                        ucInfoImage4.SetUCState(Convert.ToInt32(ChuLiVal), ChuLiVal, ucInfoImage4.Mval, mVal);
                }
            }
            catch
            {
            }

            try
            {
                // 处理第五个芯片的数据--行
                Form1.formSystemInfo.GetSystemInfoVal(ucInfoImage5.myName, ucInfoImage5.myLine, ref mVal);
                if (mVal.Length > 0)
                {
                    string ChuLiVal = "";
                    if (mVal.Contains("℃"))
                    {
                        ChuLiVal = mVal.Replace("℃", "");
                        ucInfoImage5.SetTextMode(1);
                        mVal = ChuLiVal + "°C";
                    }
                    else if (mVal.Contains("RPM"))
                    {
                        ChuLiVal = mVal.Replace("RPM", "");
                        ucInfoImage5.SetTextMode(2);
                    }
                    else if (mVal.Contains("℉"))
                    {
                        ChuLiVal = mVal.Replace("℉", "");
                        ucInfoImage5.SetTextMode(17);
                    }
                    else if (mVal.Contains("MHz"))
                    {
                        ChuLiVal = mVal.Replace("MHz", "");
                        ucInfoImage5.SetTextMode(2);
                    }
                    else if (mVal.Contains("%"))
                    {
                        ChuLiVal = mVal.Replace("%", "");
                        ucInfoImage5.SetTextMode(1);
                    }
                                        ucInfoImage5.SetUCState(Convert.ToInt32(ChuLiVal), ChuLiVal, ucInfoImage5.Mval, mVal);
                }
            }
            catch
            {
            }

            try
            {
                // 处理第六个芯片的数据--行
                Form1.formSystemInfo.GetSystemInfoVal(ucInfoImage6.myName, ucInfoImage6.myLine, ref mVal);
                if (mVal.Length > 0)
                {
                    string ChuLiVal = "";
                    if (mVal.Contains("℃"))
                    {
                        ChuLiVal = mVal.Replace("℃", "");
                        ucInfoImage6.SetTextMode(1);
                        mVal = ChuLiVal + "°C";
                    }
                    else if (mVal.Contains("RPM"))
                    {
                        ChuLiVal = mVal.Replace("RPM", "");
                        ucInfoImage6.SetTextMode(2);
                    }
                    else if (mVal.Contains("℉"))
                    {
                        ChuLiVal = mVal.Replace("℉", "");
                        ucInfoImage6.SetTextMode(17);
                    }
                    else if (mVal.Contains("MHz"))
                    {
                        ChuLiVal = mVal.Replace("MHz", "");
                        ucInfoImage6.SetTextMode(2);
                    }
                    else if (mVal.Contains("%"))
                    {
                        ChuLiVal = mVal.Replace("%", "");
                        ucInfoImage6.SetTextMode(1);
                    }
                                        ucInfoImage6.SetUCState(Convert.ToInt32(ChuLiVal), ChuLiVal, ucInfoImage6.Mval, mVal);
                }
            }
            catch
            {
            }
        }

        private void SetScreenImageVal()
        {
            // myTextMode -1 shows one row at a time in slot 1; any other mode fills all six slots.
            // lunboCount counts calls, and after myLunboTimer calls lunboNow moves to the next
            // row, wrapping from 7 back to 1.
            if (myTextMode == -1)
            {
                lunboCount++;
                if (lunboCount >= myLunboTimer)
                {
                    lunboCount = 0;
                    lunboNow++;
                    if (lunboNow >= 7)
                    {
                        lunboNow = 1;
                    }
                }

                // The chain skips disabled rows in ascending order within one call. For example,
                // if lunboNow is 2, rows 2 and 3 are off and row 4 is on, it ends at 4 on this
                // call.
                if (lunboNow == 1)
                {
                    if (!myText1)
                        lunboNow++;
                }
                if (lunboNow == 2)
                {
                    if (!myText2)
                        lunboNow++;
                }
                if (lunboNow == 3)
                {
                    if (!myText3)
                        lunboNow++;
                }
                if (lunboNow == 4)
                {
                    if (!myText4)
                        lunboNow++;
                }
                if (lunboNow == 5)
                {
                    if (!myText5)
                        lunboNow++;
                }
                // When row 6 is off, the cycle restarts at the lowest enabled row among 1 to 5. If
                // none is enabled, lunboNow stays 7 and the default case blanks the slot.
                if (lunboNow == 6)
                {
                    if (!myText6)
                    {
                        lunboNow++;

                        //循环选择第一行
                        if (myText1)
                        {
                            lunboNow = 1;
                        }
                        else if (myText2)
                        {
                            lunboNow = 2;
                        }
                        else if (myText3)
                        {
                            lunboNow = 3;
                        }
                        else if (myText4)
                        {
                            lunboNow = 4;
                        }
                        else if (myText5)
                        {
                            lunboNow = 5;
                        }

                    }
                }

                // Only myVal1 and myName1 change here; slots 2 to 6 keep earlier values. myDanWei
                // picks val3 over val1.
                switch (lunboNow)
                {
                    case 1:
                        if (myDanWei)
                            myVal1 = ucInfoImage1.val3;
                        else
                            myVal1 = ucInfoImage1.val1;
                        myName1 = ucInfoImage1.Mval;
                        break;
                    case 2:
                        if (myDanWei)
                            myVal1 = ucInfoImage2.val3;
                        else
                            myVal1 = ucInfoImage2.val1;
                        myName1 = ucInfoImage2.Mval;
                        break;
                    case 3:
                        if (myDanWei)
                            myVal1 = ucInfoImage3.val3;
                        else
                            myVal1 = ucInfoImage3.val1;
                        myName1 = ucInfoImage3.Mval;
                        break;
                    case 4:
                        if (myDanWei)
                            myVal1 = ucInfoImage4.val3;
                        else
                            myVal1 = ucInfoImage4.val1;
                        myName1 = ucInfoImage4.Mval;
                        break;
                    case 5:
                        if (myDanWei)
                            myVal1 = ucInfoImage5.val3;
                        else
                            myVal1 = ucInfoImage5.val1;
                        myName1 = ucInfoImage5.Mval;
                        break;
                    case 6:
                        if (myDanWei)
                            myVal1 = ucInfoImage6.val3;
                        else
                            myVal1 = ucInfoImage6.val1;
                        myName1 = ucInfoImage6.Mval;
                        break;
                    default:
                        myVal1 = "";
                        myName1 = "";
                        break;
                }
            }
            else
            {
                // Every row is copied into its own slot, and myDanWei chooses between val3 and
                // val1 for each.
                if (myDanWei)
                    myVal1 = ucInfoImage1.val3;
                else
                    myVal1 = ucInfoImage1.val1;
                myName1 = ucInfoImage1.Mval;

                if (myDanWei)
                    myVal2 = ucInfoImage2.val3;
                else
                    myVal2 = ucInfoImage2.val1;
                myName2 = ucInfoImage2.Mval;

                if (myDanWei)
                    myVal3 = ucInfoImage3.val3;
                else
                    myVal3 = ucInfoImage3.val1;
                myName3 = ucInfoImage3.Mval;

                if (myDanWei)
                    myVal4 = ucInfoImage4.val3;
                else
                    myVal4 = ucInfoImage4.val1;
                myName4 = ucInfoImage4.Mval;

                if (myDanWei)
                    myVal5 = ucInfoImage5.val3;
                else
                    myVal5 = ucInfoImage5.val1;
                myName5 = ucInfoImage5.Mval;

                if (myDanWei)
                    myVal6 = ucInfoImage6.val3;
                else
                    myVal6 = ucInfoImage6.val1;
                myName6 = ucInfoImage6.Mval;
            }
        }
        //==========================功能函数================================
        #endregion

        private void GetSystemInfo()
        {
            // The body runs each time the counter reaches 64 and then resets it, so once reset the
            // sensors refresh on every 64th call.
            InfoCount++;
            if (InfoCount >= 64)
            {
                InfoCount = 0;
                //读取数据
                GetSystemInfoVal();
                // SetScreenImageVal reads the rows that GetSystemInfoVal has just updated, so the
                // order of these two calls matters.
                SetScreenImageVal();
                // The array alternates value and name for rows 1 to 6: index 0 is row 1's value,
                // index 1 is row 1's name, and so on up to index 11.
                ucScreenImageBK1.ucScreenImage1.valM1M6 = new string[] { myVal1, myName1, myVal2, myName2, myVal3, myName3, myVal4, myName4, myVal5, myName5, myVal6, myName6 };

                // Row 1's myVal goes to Form1.CPUTemp and row 3's goes to Form1.CPUUsage.
                Form1.CPUTemp = ucInfoImage1.myVal;
                Form1.CPUUsage = ucInfoImage3.myVal;
                

                //设置背景图片年月日
                if (myNYRMode == 1)
                {
                    // myNYRMode 1 to 4 choose yyyy/MM/dd, dd/MM/yyyy, MM/dd or dd/MM, and any
                    // other value leaves valNYR as it was. In .NET custom formats "/" is replaced
                    // by the current culture's date separator.
                    ucScreenImageBK1.ucScreenImage1.valNYR = DateTime.Now.ToString("yyyy/MM/dd");
                }
                else if (myNYRMode == 2)
                {
                    ucScreenImageBK1.ucScreenImage1.valNYR = DateTime.Now.ToString("dd/MM/yyyy");
                }
                else if (myNYRMode == 3)
                {
                    ucScreenImageBK1.ucScreenImage1.valNYR = DateTime.Now.ToString("MM/dd");
                }
                else if (myNYRMode == 4)
                {
                    ucScreenImageBK1.ucScreenImage1.valNYR = DateTime.Now.ToString("dd/MM");
                }

                if (mySFMMode == 1)
                {
                    // Mode 1 gives 12-hour time with an AM/PM designator from the invariant
                    // culture, so 14:05 shows as "02:05 PM". Other modes give 24-hour "14:05".
                    ucScreenImageBK1.ucScreenImage1.valSFM = DateTime.Now.ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    ucScreenImageBK1.ucScreenImage1.valSFM = DateTime.Now.ToString("HH:mm");
                }
                String[] weekdays = new String[] { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
                // DayOfWeek counts Sunday as 0, which matches the first entry of the array.
                ucScreenImageBK1.ucScreenImage1.valXQ = weekdays[(int)DateTime.Now.DayOfWeek];
                // The drawing call runs only after the date, time and weekday strings have all
                // been set.
                ucScreenImageBK1.ucScreenImage1.SetDrawTextNYRSFM();
            }
        }
    }
}
