/*
 * Handles the theme-page commands of the main form: loading mask images for the current screen
 * shape, applying a chosen mask to the preview, and passing setting changes from the theme
 * controls into form state and the preview control. CheakMaskFile and ThemeMask choose one local
 * mask folder from the same chain of flags (is320x320, is240x240, is480x480 with myDevicePingMu,
 * then directionB), so both must stay in step when a shape is added. ThemeSetting dispatches on a
 * numeric command code. Most codes store the value, update labels in ucThemeSetting1 and push the
 * value to ucScreenImageBK1.ucScreenImage1. The remaining helpers copy folder trees, rewrite the
 * theme files behind a leading marker byte, and map a (set, slot) pair to one of twelve font or
 * color fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SOLTEVIA.GALDEVEL
{
    public partial class FormGALDEVEL : Form
    {
        /// <summary>
        /// Fills nameArray and imageArray with the mask PNGs of the folder that matches the current
        /// screen shape, then returns true. It returns false with nameArray emptied when
        /// GetFileListMB gives null or no entry containing "update". On true the two lists stay
        /// aligned: entry i of nameArray is the file name, without extension, of image i.
        /// </summary>
        private bool CheakMaskFile(int mode, ArrayList imageArray, ArrayList nameArray)
        {
            bool result = false;
            // A null list ends the call before either array is touched.
            string[] fileListMB = GetFileListMB();
            if (fileListMB == null)
            {
                return false;
            }
            // Each listed name is sorted. A name containing "update" sets banbenhao to that name
            // with every "update" removed, so "updateA" gives "A"; with several such names the
            // last one wins. Other names containing ".png" are added with every ".png" removed, so
            // "star.png" becomes "star". A name containing both strings goes to the first branch.
            for (int i = 0; i < fileListMB.Length; i++)
            {
                if (fileListMB[i].Contains("update"))
                {
                    banbenhao = fileListMB[i].Replace("update", "");
                    result = true;
                }
                else if (fileListMB[i].Contains(".png"))
                {
                    nameArray.Add(fileListMB[i].Replace(".png", ""));
                }
            }
            // Without an "update" entry there is no marker name, so any names gathered so far are
            // thrown away.
            if (!result)
            {
                nameArray.Clear();
                return false;
            }
            // The flags are tested in this order and the first true one picks the folder.
            // ThemeMask case 16 repeats the same chain, so the two must agree.
            if (is320x320)
            {
                // The file named banbenhao inside the folder is a marker. If it is absent, the
                // folder is treated as out of date, wiped and refilled. The marker is created only
                // after all downloads, so a refill that is interrupted is redone on the next call.
                if (!File.Exists(Application.StartupPath + GifDirectoryWebMB320320 + banbenhao))
                {
                    try
                    {
                        // Deletion errors are swallowed, for example when the folder does not
                        // exist yet on first run; CreateDirectory below makes sure the folder
                        // exists either way.
                        Directory.Delete(Application.StartupPath + GifDirectoryWebMB320320, recursive: true);
                    }
                    catch
                    {
                    }
                    Directory.CreateDirectory(Application.StartupPath + GifDirectoryWebMB320320);
                    for (int j = 0; j < nameArray.Count; j++)
                    {
                        // DownLoadFile receives the remote folder field, the local folder and the
                        // file name, once for every listed name.
                        DownLoadFile(GifFtpMBDir320320, Application.StartupPath + GifDirectoryWebMB320320, (string)nameArray[j] + ".png");
                    }
                    // An empty file is enough for the marker; the stream is closed at once so the
                    // file is not held open.
                    FileStream fileStream = File.Create(Application.StartupPath + GifDirectoryWebMB320320 + banbenhao);
                    fileStream.Close();
                    fileStream.Dispose();
                }
                else
                {
                    // With the marker present, only names whose PNG is not already on disk are
                    // fetched, so existing local files are not refreshed.
                    for (int k = 0; k < nameArray.Count; k++)
                    {
                        if (!File.Exists(Application.StartupPath + GifDirectoryWebMB320320 + (string)nameArray[k] + ".png"))
                        {
                            DownLoadFile(GifFtpMBDir320320, Application.StartupPath + GifDirectoryWebMB320320, (string)nameArray[k] + ".png");
                        }
                    }
                }
                // The names are rebuilt from the PNGs actually in the folder. A listed name whose
                // file did not arrive drops out, and a PNG present locally but no longer listed is
                // still included.
                nameArray.Clear();
                string[] files = Directory.GetFiles(Application.StartupPath + GifDirectoryWebMB320320, "*.png", SearchOption.TopDirectoryOnly);
                // Path.GetFileNameWithoutExtension turns each full path into the bare name, the
                // same form later used to rebuild the path.
                nameArray.AddRange(Array.ConvertAll(files, Path.GetFileNameWithoutExtension));
                for (int l = 0; l < nameArray.Count; l++)
                {
                    try
                    {
                        // GDI+ keeps a file opened by new Bitmap(path) locked until that bitmap is
                        // disposed. The bytes are therefore taken and the file-backed bitmap
                        // disposed, and the list receives the image rebuilt by ByteToBitmap.
                        Bitmap bitmap = new Bitmap(Application.StartupPath + GifDirectoryWebMB320320 + (string)nameArray[l] + ".png");
                        byte[] data = BitmapToByte(bitmap);
                        bitmap.Dispose();
                        imageArray.Add(ByteToBitmap(data));
                    }
                    catch
                    {
                        // A file that fails to load is removed from nameArray, and the index steps
                        // back so the next name, now shifted into this slot, is not skipped. With
                        // [a, b, c] and b failing at index 1, the list becomes [a, c] and the loop
                        // tries c at index 1. No image is added for the failed name, which keeps
                        // both lists aligned.
                        nameArray.RemoveAt(l);
                        l--;
                    }
                }
            }
            else if (is240x240)
            {
                // Same marker check, refresh, rebuild and load sequence as the 320x320 branch,
                // using the 240x240 folder pair.
                if (!File.Exists(Application.StartupPath + GifDirectoryWebMB240240 + banbenhao))
                {
                    try
                    {
                        Directory.Delete(Application.StartupPath + GifDirectoryWebMB240240, recursive: true);
                    }
                    catch
                    {
                    }
                    Directory.CreateDirectory(Application.StartupPath + GifDirectoryWebMB240240);
                    for (int m = 0; m < nameArray.Count; m++)
                    {
                        DownLoadFile(GifFtpMBDir240240, Application.StartupPath + GifDirectoryWebMB240240, (string)nameArray[m] + ".png");
                    }
                    FileStream fileStream2 = File.Create(Application.StartupPath + GifDirectoryWebMB240240 + banbenhao);
                    fileStream2.Close();
                    fileStream2.Dispose();
                }
                else
                {
                    for (int n = 0; n < nameArray.Count; n++)
                    {
                        if (!File.Exists(Application.StartupPath + GifDirectoryWebMB240240 + (string)nameArray[n] + ".png"))
                        {
                            DownLoadFile(GifFtpMBDir240240, Application.StartupPath + GifDirectoryWebMB240240, (string)nameArray[n] + ".png");
                        }
                    }
                }
                nameArray.Clear();
                string[] files = Directory.GetFiles(Application.StartupPath + GifDirectoryWebMB240240, "*.png", SearchOption.TopDirectoryOnly);
                nameArray.AddRange(Array.ConvertAll(files, Path.GetFileNameWithoutExtension));
                for (int l = 0; l < nameArray.Count; l++)
                {
                    try
                    {
                        Bitmap bitmap2 = new Bitmap(Application.StartupPath + GifDirectoryWebMB240240 + (string)nameArray[l] + ".png");
                        byte[] data2 = BitmapToByte(bitmap2);
                        bitmap2.Dispose();
                        imageArray.Add(ByteToBitmap(data2));
                    }
                    catch
                    {
                        nameArray.RemoveAt(l);
                        l--;
                    }
                }
            }
            else if (is480x480)
            {
                // On a 480 device, myDevicePingMu equal to 3 selects the 480Y folder pair; any
                // other value uses the 480480 pair.
                if (myDevicePingMu == 3)
                {
                    if (!File.Exists(Application.StartupPath + GifDirectoryWebMB480Y + banbenhao))
                    {
                        try
                        {
                            Directory.Delete(Application.StartupPath + GifDirectoryWebMB480Y, recursive: true);
                        }
                        catch
                        {
                        }
                        Directory.CreateDirectory(Application.StartupPath + GifDirectoryWebMB480Y);
                        for (int num = 0; num < nameArray.Count; num++)
                        {
                            DownLoadFile(GifFtpMBDir480Y, Application.StartupPath + GifDirectoryWebMB480Y, (string)nameArray[num] + ".png");
                        }
                        FileStream fileStream3 = File.Create(Application.StartupPath + GifDirectoryWebMB480Y + banbenhao);
                        fileStream3.Close();
                        fileStream3.Dispose();
                    }
                    else
                    {
                        for (int num2 = 0; num2 < nameArray.Count; num2++)
                        {
                            if (!File.Exists(Application.StartupPath + GifDirectoryWebMB480Y + (string)nameArray[num2] + ".png"))
                            {
                                DownLoadFile(GifFtpMBDir480Y, Application.StartupPath + GifDirectoryWebMB480Y, (string)nameArray[num2] + ".png");
                            }
                        }
                    }
                    nameArray.Clear();
                    string[] files = Directory.GetFiles(Application.StartupPath + GifDirectoryWebMB480Y, "*.png", SearchOption.TopDirectoryOnly);
                    nameArray.AddRange(Array.ConvertAll(files, Path.GetFileNameWithoutExtension));
                    for (int l = 0; l < nameArray.Count; l++)
                    {
                        try
                        {
                            Bitmap bitmap3 = new Bitmap(Application.StartupPath + GifDirectoryWebMB480Y + (string)nameArray[l] + ".png");
                            byte[] data3 = BitmapToByte(bitmap3);
                            bitmap3.Dispose();
                            imageArray.Add(ByteToBitmap(data3));
                        }
                        catch
                        {
                            nameArray.RemoveAt(l);
                            l--;
                        }
                    }
                }
                else
                {
                    if (!File.Exists(Application.StartupPath + GifDirectoryWebMB480480 + banbenhao))
                    {
                        try
                        {
                            Directory.Delete(Application.StartupPath + GifDirectoryWebMB480480, recursive: true);
                        }
                        catch
                        {
                        }
                        Directory.CreateDirectory(Application.StartupPath + GifDirectoryWebMB480480);
                        for (int num3 = 0; num3 < nameArray.Count; num3++)
                        {
                            DownLoadFile(GifFtpMBDir480480, Application.StartupPath + GifDirectoryWebMB480480, (string)nameArray[num3] + ".png");
                        }
                        FileStream fileStream4 = File.Create(Application.StartupPath + GifDirectoryWebMB480480 + banbenhao);
                        fileStream4.Close();
                        fileStream4.Dispose();
                    }
                    else
                    {
                        for (int num4 = 0; num4 < nameArray.Count; num4++)
                        {
                            if (!File.Exists(Application.StartupPath + GifDirectoryWebMB480480 + (string)nameArray[num4] + ".png"))
                            {
                                DownLoadFile(GifFtpMBDir480480, Application.StartupPath + GifDirectoryWebMB480480, (string)nameArray[num4] + ".png");
                            }
                        }
                    }
                    nameArray.Clear();
                    string[] files = Directory.GetFiles(Application.StartupPath + GifDirectoryWebMB480480, "*.png", SearchOption.TopDirectoryOnly);
                    nameArray.AddRange(Array.ConvertAll(files, Path.GetFileNameWithoutExtension));
                    for (int l = 0; l < nameArray.Count; l++)
                    {
                        try
                        {
                            Bitmap bitmap4 = new Bitmap(Application.StartupPath + GifDirectoryWebMB480480 + (string)nameArray[l] + ".png");
                            byte[] data4 = BitmapToByte(bitmap4);
                            bitmap4.Dispose();
                            imageArray.Add(ByteToBitmap(data4));
                        }
                        catch
                        {
                            nameArray.RemoveAt(l);
                            l--;
                        }
                    }
                }
            }
            else if (directionB == 0 || directionB == 180)
            {
                if (!File.Exists(Application.StartupPath + GifDirectoryWebMB320240 + banbenhao))
                {
                    try
                    {
                        Directory.Delete(Application.StartupPath + GifDirectoryWebMB320240, recursive: true);
                    }
                    catch
                    {
                    }
                    Directory.CreateDirectory(Application.StartupPath + GifDirectoryWebMB320240);
                    for (int num5 = 0; num5 < nameArray.Count; num5++)
                    {
                        DownLoadFile(GifFtpMBDir320240, Application.StartupPath + GifDirectoryWebMB320240, (string)nameArray[num5] + ".png");
                    }
                    FileStream fileStream5 = File.Create(Application.StartupPath + GifDirectoryWebMB320240 + banbenhao);
                    fileStream5.Close();
                    fileStream5.Dispose();
                }
                else
                {
                    for (int num6 = 0; num6 < nameArray.Count; num6++)
                    {
                        if (!File.Exists(Application.StartupPath + GifDirectoryWebMB320240 + (string)nameArray[num6] + ".png"))
                        {
                            DownLoadFile(GifFtpMBDir320240, Application.StartupPath + GifDirectoryWebMB320240, (string)nameArray[num6] + ".png");
                        }
                    }
                }
                nameArray.Clear();
                string[] files = Directory.GetFiles(Application.StartupPath + GifDirectoryWebMB320240, "*.png", SearchOption.TopDirectoryOnly);
                nameArray.AddRange(Array.ConvertAll(files, Path.GetFileNameWithoutExtension));
                for (int l = 0; l < nameArray.Count; l++)
                {
                    try
                    {
                        Bitmap bitmap5 = new Bitmap(Application.StartupPath + GifDirectoryWebMB320240 + (string)nameArray[l] + ".png");
                        byte[] data5 = BitmapToByte(bitmap5);
                        bitmap5.Dispose();
                        imageArray.Add(ByteToBitmap(data5));
                    }
                    catch
                    {
                        nameArray.RemoveAt(l);
                        l--;
                    }
                }
            }
            else
            {
                if (!File.Exists(Application.StartupPath + GifDirectoryWebMB240320 + banbenhao))
                {
                    try
                    {
                        Directory.Delete(Application.StartupPath + GifDirectoryWebMB240320, recursive: true);
                    }
                    catch
                    {
                    }
                    Directory.CreateDirectory(Application.StartupPath + GifDirectoryWebMB240320);
                    for (int num7 = 0; num7 < nameArray.Count; num7++)
                    {
                        DownLoadFile(GifFtpMBDir240320, Application.StartupPath + GifDirectoryWebMB240320, (string)nameArray[num7] + ".png");
                    }
                    FileStream fileStream6 = File.Create(Application.StartupPath + GifDirectoryWebMB240320 + banbenhao);
                    fileStream6.Close();
                    fileStream6.Dispose();
                }
                else
                {
                    for (int num8 = 0; num8 < nameArray.Count; num8++)
                    {
                        if (!File.Exists(Application.StartupPath + GifDirectoryWebMB240320 + (string)nameArray[num8] + ".png"))
                        {
                            DownLoadFile(GifFtpMBDir240320, Application.StartupPath + GifDirectoryWebMB240320, (string)nameArray[num8] + ".png");
                        }
                    }
                }
                nameArray.Clear();
                string[] files = Directory.GetFiles(Application.StartupPath + GifDirectoryWebMB240320, "*.png", SearchOption.TopDirectoryOnly);
                nameArray.AddRange(Array.ConvertAll(files, Path.GetFileNameWithoutExtension));
                for (int l = 0; l < nameArray.Count; l++)
                {
                    try
                    {
                        Bitmap bitmap6 = new Bitmap(Application.StartupPath + GifDirectoryWebMB240320 + (string)nameArray[l] + ".png");
                        byte[] data6 = BitmapToByte(bitmap6);
                        bitmap6.Dispose();
                        imageArray.Add(ByteToBitmap(data6));
                    }
                    catch
                    {
                        nameArray.RemoveAt(l);
                        l--;
                    }
                }
            }
            // True is returned even if no PNG loaded, so callers can receive two empty lists.
            return true;
        }

        /// <summary>
        /// Handles mask commands: code 0 reloads the mask list into ucThemeMask1, and code 16
        /// applies one mask, named in info, to the preview. Other codes do nothing.
        /// </summary>
        private void ThemeMask(int cmd, object info, object data, object data1)
        {
            ArrayList imageArray = new ArrayList();
            ArrayList nameArray = new ArrayList();
            switch (cmd)
            {
                case 0:
                    // SetThemeMask is called only when CheakMaskFile returns true, so a null list
                    // or one without an "update" entry makes no call to the control.
                    if (CheakMaskFile(cmd, imageArray, nameArray))
                    {
                        ucThemeMask1.SetThemeMask(imageArray, nameArray);
                    }
                    // The local lists are emptied after the handover whichever way the check went.
                    imageArray.Clear();
                    nameArray.Clear();
                    break;
                case 16:
                    {
                        // info is the mask name without extension, as stored in nameArray. The
                        // file is opened with no try block, so a missing or unreadable file throws
                        // out of ThemeMask.
                        string fileName = (string)info + ".png";
                        Bitmap bitmap;
                        // The folder is chosen by the same flag chain as CheakMaskFile.
                        if (is320x320)
                        {
                            bitmap = new Bitmap(Application.StartupPath + GifDirectoryWebMB320320 + fileName);
                        }
                        else if (is240x240)
                        {
                            bitmap = new Bitmap(Application.StartupPath + GifDirectoryWebMB240240 + fileName);
                        }
                        else if (is480x480)
                        {
                            bitmap = ((myDevicePingMu != 3) ? new Bitmap(Application.StartupPath + GifDirectoryWebMB480480 + fileName) : new Bitmap(Application.StartupPath + GifDirectoryWebMB480Y + fileName));
                        }
                        else
                        {
                            bitmap = ((directionB == 0 || directionB == 180) ? new Bitmap(Application.StartupPath + GifDirectoryWebMB320240 + fileName) : new Bitmap(Application.StartupPath + GifDirectoryWebMB240320 + fileName));
                        }
                        // A copy is written as 01.png in GifDirectory while the bitmap is still
                        // open, because a disposed bitmap cannot be saved.
                        bitmap.Save(GifDirectory + "\\01.png");
                        // The round-trip through bytes lets the file-backed bitmap be disposed, so
                        // the preview holds an image that does not keep the file locked.
                        byte[] bytes = BitmapToByte(bitmap);
                        bitmap.Dispose();
                        bitmap = ByteToBitmap(bytes);
                        // The previous mask is kept aside and disposed only after the new one is
                        // installed, so the control never points at a disposed bitmap.
                        Bitmap image = ucScreenImageBK1.ucScreenImage1.bitmapMB;
                        ucScreenImageBK1.ucScreenImage1.bitmapMB = bitmap;
                        ucScreenImageBK1.ucScreenImage1.WvalMB = bitmap.Width;
                        ucScreenImageBK1.ucScreenImage1.HvalMB = bitmap.Height;
                        // The centre point is half the size: a 320x240 mask gives X 160 and Y 120.
                        // Integer division drops the half pixel, so a width of 241 gives 120.
                        ucScreenImageBK1.ucScreenImage1.XvalMB = bitmap.Width / 2;
                        ucScreenImageBK1.ucScreenImage1.YvalMB = bitmap.Height / 2;
                        if (image != null)
                        {
                            image.Dispose();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Dispatches theme-page commands by code. The type of info depends on the code (bool, int
        /// or string), and data and data1 are read only by code 34. A value of the wrong type makes
        /// the unboxing cast throw InvalidCastException.
        /// </summary>
        private void ThemeSetting(int cmd, object info, object data, object data1)
        {
            // isToTimer is cleared while a command is applied and set again after the switch.
            isToTimer = false;
            switch (cmd)
            {
                case 1:
                    // Background mode and screen mirroring exclude each other: choosing one clears
                    // the other's flag before buttonMS_Mode applies the mode.
                    myUIMode = MyUIMode_BeiJing;
                    myMode = SysModeImage;
                    myBjxs = (bool)info;
                    myTpxs = false;
                    buttonMS_Mode();
                    break;
                case 2:
                    myUIMode = MyUIMode_TouPing;
                    myMode = SysModeScreenshot;
                    myTpxs = (bool)info;
                    myBjxs = false;
                    buttonMS_Mode();
                    break;
                case 16:
                    // Codes 16 to 19 drive the custom text: 16 toggles it, 17 sets its string, 18
                    // its font and 19 its color.
                    myText = (bool)info;
                    ucScreenImageBK1.ucScreenImage1.SetDrawTextSelf(myText);
                    break;
                case 17:
                    ucScreenImageBK1.ucScreenImage1.SetSelfText((string)info);
                    break;
                case 18:
                    {
                        FontDialog fontDialog = new FontDialog();
                        // The dialog opens on the current font; cancelling leaves myFont0, the
                        // labels and the preview untouched.
                        fontDialog.Font = myFont0;
                        if (fontDialog.ShowDialog() == DialogResult.OK)
                        {
                            myFont0 = fontDialog.Font;
                            ucThemeSetting1.ucDingYiWenBen1.labelFont.Text = myFont0.Name;
                            // The size label uses Math.Round's default round-half-to-even rule, so
                            // a size of 10.5 shows 10 and 11.5 shows 12.
                            ucThemeSetting1.ucDingYiWenBen1.labelSize.Text = Math.Round(myFont0.Size, 0).ToString();
                            ucScreenImageBK1.ucScreenImage1.fontName = myFont0;
                        }
                        fontDialog.Dispose();
                        break;
                    }
                case 19:
                    {
                        ColorDialog colorDialog = new ColorDialog();
                        // The color dialog opens with no preset color. Only OK applies the choice
                        // to myColor0, the swatch label and the preview brush.
                        if (colorDialog.ShowDialog() == DialogResult.OK)
                        {
                            myColor0 = colorDialog.Color;
                            ucThemeSetting1.ucDingYiWenBen1.labelColor.BackColor = myColor0;
                            ucScreenImageBK1.ucScreenImage1.fontNameBrush.Color = myColor0;
                        }
                        colorDialog.Dispose();
                        break;
                    }
                case 32:
                    // Codes 32 to 39 drive the system information texts; 32 toggles them as a
                    // whole.
                    myWzxs = (bool)info;
                    UC_XiTongXinXi_ScreenImage_Setting(false);
                    break;
                case 33:
                    // myTextIndex picks which of the six text slots, 1 to 6, codes 36 to 39 edit
                    // through GetMyFont, SetMyFont and SetMyColor.
                    myTextIndex = (int)info;
                    UC_XiTongXinXi_Setting();
                    break;
                case 34:
                    {
                        // info is the slot whose on/off flag becomes data1. Slot 0, or any value
                        // outside 1 to 6, changes no flag, but data is still stored as myTextMode
                        // and the preview refreshed.
                        switch ((int)info)
                        {
                            case 0:
                                break;
                            case 1:
                                myText1 = (bool)data1;
                                break;
                            case 2:
                                myText2 = (bool)data1;
                                break;
                            case 3:
                                myText3 = (bool)data1;
                                break;
                            case 4:
                                myText4 = (bool)data1;
                                break;
                            case 5:
                                myText5 = (bool)data1;
                                break;
                            case 6:
                                myText6 = (bool)data1;
                                break;
                        }
                        myTextMode = (int)data;
                        UC_XiTongXinXi_ScreenImage_Setting(true);
                        break;
                    }
                case 35:
                    // Convert.ToInt32 returns 0 for a null string and throws FormatException for
                    // text that is not an integer.
                    myLunboTimer = Convert.ToInt32((string)info);
                    break;
                case 36:
                    {
                        FontDialog fontDialog = new FontDialog();
                        // Edits set 0 of the selected slot; code 37 edits set 1. GetMyFont returns
                        // null for a slot outside 1 to 6.
                        fontDialog.Font = GetMyFont(0, myTextIndex);
                        if (fontDialog.ShowDialog() == DialogResult.OK)
                        {
                            SetMyFont(0, myTextIndex, fontDialog.Font);
                            // The settings panel and the preview are refreshed only when the
                            // dialog returns OK.
                            UC_XiTongXinXi_Setting();
                            UC_XiTongXinXi_ScreenImage_Setting(false);
                        }
                        fontDialog.Dispose();
                        break;
                    }
                case 37:
                    {
                        FontDialog fontDialog = new FontDialog();
                        fontDialog.Font = GetMyFont(1, myTextIndex);
                        if (fontDialog.ShowDialog() == DialogResult.OK)
                        {
                            SetMyFont(1, myTextIndex, fontDialog.Font);
                            UC_XiTongXinXi_Setting();
                            UC_XiTongXinXi_ScreenImage_Setting(false);
                        }
                        fontDialog.Dispose();
                        break;
                    }
                case 38:
                    {
                        ColorDialog colorDialog = new ColorDialog();
                        if (colorDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Codes 38 and 39 store the color for set 0 and set 1 of the selected
                            // slot.
                            SetMyColor(0, myTextIndex, colorDialog.Color);
                            UC_XiTongXinXi_Setting();
                            UC_XiTongXinXi_ScreenImage_Setting(false);
                        }
                        colorDialog.Dispose();
                        break;
                    }
                case 39:
                    {
                        ColorDialog colorDialog = new ColorDialog();
                        if (colorDialog.ShowDialog() == DialogResult.OK)
                        {
                            SetMyColor(1, myTextIndex, colorDialog.Color);
                            UC_XiTongXinXi_Setting();
                            UC_XiTongXinXi_ScreenImage_Setting(false);
                        }
                        colorDialog.Dispose();
                        break;
                    }
                case 49:
                    ImageCut_Open();
                    break;
                case 50:
                    GifSelect_Open_Generate();
                    break;
                case 51:
                    // The click handler is called directly, with null sender and null event
                    // arguments.
                    buttonYDZT_Click(null, null);
                    break;
                case 65:
                    // Codes 65 to 68 only store the capture rectangle values; nothing is refreshed
                    // here.
                    JpX = (int)info;
                    break;
                case 66:
                    JpY = (int)info;
                    break;
                case 67:
                    JpW = (int)info;
                    break;
                case 68:
                    JpH = (int)info;
                    break;
                case 69:
                    // True hides formJP; false reopens background selection through
                    // buttonSelectBackgroundImage.
                    myYcbk = (bool)info;
                    if (myYcbk)
                    {
                        formJP.Hide();
                    }
                    else
                    {
                        buttonSelectBackgroundImage();
                    }
                    break;
                case 80:
                    // Codes 80 to 91 cover the time display. Code 80 is the master switch, and 83,
                    // 84 and 89 toggle its three parts.
                    mySjxs = (bool)info;
                    UC_ShiJianXianShi_ScreenImage_Setting();
                    break;
                case 81:
                    // Codes 81 and 82 store the format modes without refreshing the preview.
                    myNYRMode = (int)info;
                    break;
                case 82:
                    mySFMMode = (int)info;
                    break;
                case 83:
                    myTextNYR = (bool)info;
                    UC_ShiJianXianShi_ScreenImage_Setting();
                    break;
                case 84:
                    myTextSFM = (bool)info;
                    UC_ShiJianXianShi_ScreenImage_Setting();
                    break;
                case 85:
                    {
                        FontDialog fontDialog = new FontDialog();
                        // Same dialog pattern as code 18, applied to the date font. Codes 87 and
                        // 90 repeat it for the other two parts, and 86, 88 and 91 set the matching
                        // colors.
                        fontDialog.Font = myFontNyr;
                        if (fontDialog.ShowDialog() == DialogResult.OK)
                        {
                            myFontNyr = fontDialog.Font;
                            ucThemeSetting1.ucShiJianXianShi1.labelNFont.Text = myFontNyr.Name;
                            ucThemeSetting1.ucShiJianXianShi1.labelNSize.Text = Math.Round(myFontNyr.Size, 0).ToString();
                            ucScreenImageBK1.ucScreenImage1.fontNumberNYR = myFontNyr;
                        }
                        fontDialog.Dispose();
                        break;
                    }
                case 86:
                    {
                        ColorDialog colorDialog = new ColorDialog();
                        if (colorDialog.ShowDialog() == DialogResult.OK)
                        {
                            myColorNyr = colorDialog.Color;
                            ucThemeSetting1.ucShiJianXianShi1.labelNColor.BackColor = myColorNyr;
                            ucScreenImageBK1.ucScreenImage1.fontNumberBrushNYR.Color = myColorNyr;
                        }
                        colorDialog.Dispose();
                        break;
                    }
                case 87:
                    {
                        FontDialog fontDialog = new FontDialog();
                        fontDialog.Font = myFontSfm;
                        if (fontDialog.ShowDialog() == DialogResult.OK)
                        {
                            myFontSfm = fontDialog.Font;
                            ucThemeSetting1.ucShiJianXianShi1.labelXFont.Text = myFontSfm.Name;
                            ucThemeSetting1.ucShiJianXianShi1.labelXSize.Text = Math.Round(myFontSfm.Size, 0).ToString();
                            ucScreenImageBK1.ucScreenImage1.fontNumberSFM = myFontSfm;
                        }
                        fontDialog.Dispose();
                        break;
                    }
                case 88:
                    {
                        ColorDialog colorDialog = new ColorDialog();
                        if (colorDialog.ShowDialog() == DialogResult.OK)
                        {
                            myColorSfm = colorDialog.Color;
                            ucThemeSetting1.ucShiJianXianShi1.labelXColor.BackColor = myColorSfm;
                            ucScreenImageBK1.ucScreenImage1.fontNumberBrushSFM.Color = myColorSfm;
                        }
                        colorDialog.Dispose();
                        break;
                    }
                case 89:
                    myTextXQ = (bool)info;
                    UC_ShiJianXianShi_ScreenImage_Setting();
                    break;
                case 90:
                    {
                        FontDialog fontDialog = new FontDialog();
                        fontDialog.Font = myFontXq;
                        if (fontDialog.ShowDialog() == DialogResult.OK)
                        {
                            myFontXq = fontDialog.Font;
                            ucThemeSetting1.ucShiJianXianShi1.labelXQFont.Text = myFontXq.Name;
                            ucThemeSetting1.ucShiJianXianShi1.labelXQSize.Text = Math.Round(myFontXq.Size, 0).ToString();
                            ucScreenImageBK1.ucScreenImage1.fontNumberXQ = myFontXq;
                        }
                        fontDialog.Dispose();
                        break;
                    }
                case 91:
                    {
                        ColorDialog colorDialog = new ColorDialog();
                        if (colorDialog.ShowDialog() == DialogResult.OK)
                        {
                            myColorXq = colorDialog.Color;
                            ucThemeSetting1.ucShiJianXianShi1.labelXQColor.BackColor = myColorXq;
                            ucScreenImageBK1.ucScreenImage1.fontNumberBrushXQ.Color = myColorXq;
                        }
                        colorDialog.Dispose();
                        break;
                    }
                case 96:
                    // Codes 96 to 99 handle the mask overlay. 96 toggles drawing it, 97 opens mask
                    // selection, and 99 calls the mask button handler with null arguments.
                    myMbxs = (bool)info;
                    ucScreenImageBK1.ucScreenImage1.SetDrawMengBan(myMbxs);
                    break;
                case 97:
                    MengBanSelect_Open();
                    break;
                case 99:
                    buttonYDMB_Click(null, null);
                    break;
            }
            isToTimer = true;
        }
        /// <summary>
        /// Pushes the time-display flags to the preview. When mySjxs is off, all three parts are
        /// hidden but myTextSFM, myTextNYR and myTextXQ are kept, so switching it on again restores
        /// the earlier choice.
        /// </summary>
        private void UC_ShiJianXianShi_ScreenImage_Setting()
        {
            if (mySjxs)
            {
                ucScreenImageBK1.ucScreenImage1.SetDrawTextSj(myTextSFM);
                ucScreenImageBK1.ucScreenImage1.SetDrawTextRq(myTextNYR);
                ucScreenImageBK1.ucScreenImage1.SetDrawTextXq(myTextXQ);
            }
            else
            {
                ucScreenImageBK1.ucScreenImage1.SetDrawTextSj(isDraw: false);
                ucScreenImageBK1.ucScreenImage1.SetDrawTextRq(isDraw: false);
                ucScreenImageBK1.ucScreenImage1.SetDrawTextXq(isDraw: false);
            }
        }

        /// <summary>
        /// Copies every file under sourceDir into destDir with the same relative layout,
        /// overwriting existing files. Folders are created before any file is copied, so each
        /// File.Copy finds its target folder.
        /// </summary>
        public void CopyDireToDire(string sourceDir, string destDir)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDir);
            List<FileInfo> fileList = new List<FileInfo>();
            GetFileList(dir, fileList);
            List<DirectoryInfo> dirList = new List<DirectoryInfo>();
            GetDirList(dir, dirList);
            foreach (DirectoryInfo item in dirList)
            {
                // Destination paths come from string replacement of the source root: with source
                // C:\a and destination D:\b, C:\a\img\x.png maps to D:\b\img\x.png. Replace is
                // case-sensitive and acts on every occurrence of the root text in the path.
                string path = item.FullName.Replace(dir.FullName, destDir);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            // destDir itself is created only as the parent of a subfolder, so when the source has
            // no subfolders it must already exist.
            foreach (FileInfo file in fileList)
            {
                string destFileName = file.FullName.Replace(dir.FullName, destDir);
                File.Copy(file.FullName, destFileName, overwrite: true);
            }
        }

        /// <summary>
        /// Collects files depth-first, adding a folder's own files before those of its subfolders.
        /// </summary>
        private void GetFileList(DirectoryInfo dir, List<FileInfo> fileList)
        {
            fileList.AddRange(dir.GetFiles());
            foreach (DirectoryInfo subDir in dir.GetDirectories())
            {
                GetFileList(subDir, fileList);
            }
        }

        /// <summary>
        /// Adds a folder's direct children before recursing, so each folder appears after its
        /// parent in dirList.
        /// </summary>
        private void GetDirList(DirectoryInfo dir, List<DirectoryInfo> dirList)
        {
            dirList.AddRange(dir.GetDirectories());
            foreach (DirectoryInfo subDir in dir.GetDirectories())
            {
                GetDirList(subDir, dirList);
            }
        }

        /// <summary>
        /// ReadFileTheme(false) runs between saving and restoring myTheme, so whatever it leaves
        /// there is replaced by the value from before the call. Only the other data is reloaded
        /// before the local theme buttons are reset.
        /// </summary>
        public void ChangeFileTheme()
        {
            int theme = myTheme;
            ReadFileTheme(false);
            myTheme = theme;
            ucThemeLocal1.Reset_Button();
        }

        /// <summary>
        /// Rewrites the theme files, and only when bl is true. fileThemeFile is laid out as marker
        /// byte 220, the count of themeArray as a 32-bit int, myTheme as a 32-bit int, then each
        /// entry as a BinaryWriter length-prefixed string.
        /// </summary>
        private void button_Click(bool bl)
        {
            if (bl)
            {
                int theme = myTheme;
                ReadFileThemeSub();
                // When both paths name the same file, the current selection is restored before
                // writing, so that file records it.
                if (fileThemeFile.Equals(fileThemeVal))
                {
                    myTheme = theme;
                }
                // FileMode.OpenOrCreate does not truncate, so writing starts at offset 0 and any
                // bytes past the new end remain in the file.
                FileStream fileStream = new FileStream(fileThemeFile, FileMode.OpenOrCreate);
                BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                binaryWriter.Write((byte)220);
                binaryWriter.Write(themeArray.Count);
                binaryWriter.Write(myTheme);
                for (int j = 0; j < themeArray.Count; j++)
                {
                    // Each entry is cast to string, so a non-string entry throws
                    // InvalidCastException partway through the write.
                    binaryWriter.Write((string)themeArray[j]);
                }
                binaryWriter.Flush();
                binaryWriter.Close();
                binaryWriter.Dispose();
                fileStream.Close();
                fileStream.Dispose();
                // With separate files, fileThemeFile holds the theme value left by
                // ReadFileThemeSub. fileThemeVal receives the restored current selection: the
                // marker byte followed by the int only.
                if (!fileThemeFile.Equals(fileThemeVal))
                {
                    myTheme = theme;
                    FileStream fileStream2 = new FileStream(fileThemeVal, FileMode.OpenOrCreate);
                    BinaryWriter binaryWriter2 = new BinaryWriter(fileStream2);
                    binaryWriter2.Write((byte)220);
                    binaryWriter2.Write(myTheme);
                    binaryWriter2.Flush();
                    binaryWriter2.Close();
                    binaryWriter2.Dispose();
                    fileStream2.Close();
                    fileStream2.Dispose();
                }
            }
        }

        /// <summary>
        /// Maps a set and a slot to one of twelve color fields. Set 0 reads the first group, and
        /// any other set value reads the second. A slot outside 1 to 6 gives White. For example,
        /// (0, 3) gives myColor30 and (1, 3) gives myColor31.
        /// </summary>
        private Color GetMyColor(int m, int n)
        {
            Color result = Color.White;
            if (m == 0)
            {
                switch (n)
                {
                    case 1:
                        result = myColor10;
                        break;
                    case 2:
                        result = myColor20;
                        break;
                    case 3:
                        result = myColor30;
                        break;
                    case 4:
                        result = myColor40;
                        break;
                    case 5:
                        result = myColor50;
                        break;
                    case 6:
                        result = myColor60;
                        break;
                }
            }
            else
            {
                switch (n)
                {
                    case 1:
                        result = myColor11;
                        break;
                    case 2:
                        result = myColor21;
                        break;
                    case 3:
                        result = myColor31;
                        break;
                    case 4:
                        result = myColor41;
                        break;
                    case 5:
                        result = myColor51;
                        break;
                    case 6:
                        result = myColor61;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Same mapping for fonts, except that a slot outside 1 to 6, such as a myTextIndex of 0,
        /// gives null.
        /// </summary>
        private Font GetMyFont(int m, int n)
        {
            Font result = null;
            if (m == 0)
            {
                switch (n)
                {
                    case 1:
                        result = myFont10;
                        break;
                    case 2:
                        result = myFont20;
                        break;
                    case 3:
                        result = myFont30;
                        break;
                    case 4:
                        result = myFont40;
                        break;
                    case 5:
                        result = myFont50;
                        break;
                    case 6:
                        result = myFont60;
                        break;
                }
            }
            else
            {
                switch (n)
                {
                    case 1:
                        result = myFont11;
                        break;
                    case 2:
                        result = myFont21;
                        break;
                    case 3:
                        result = myFont31;
                        break;
                    case 4:
                        result = myFont41;
                        break;
                    case 5:
                        result = myFont51;
                        break;
                    case 6:
                        result = myFont61;
                        break;
                }
            }
            return result;
        }
    }
}
