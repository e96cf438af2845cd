/*
 * Holds six rows of text styles in form fields and pushes them into two controls: the
 * theme-setting panel's labels and the screen preview image. Each row has two columns, each a font
 * and a color. SetMyFont and SetMyColor store one cell chosen by column m and row n.
 * UC_XiTongXinXi_Setting shows the row picked by myTextIndex in the labels. The ScreenImage
 * methods copy the styles into the preview and choose which of its six text rows are drawn, based
 * on myWzxs and myTextMode. Two helpers convert between image byte arrays and Bitmaps.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Text;
using Newtonsoft.Json;
using SOLTEVIA.DCUserControl;

namespace SOLTEVIA.GALDEVEL
{
    public partial class FormGALDEVEL : Form
    {
        #region 测试数据

        /// <summary>
        /// Stores a font in one of twelve fields. m equal to 0 writes the myFontN0 field, and any
        /// other m writes myFontN1. n picks the row from 1 to 6. For example, m=1 and n=3 sets
        /// myFont31. An n outside 1 to 6 changes nothing and raises no error. Nothing is redrawn
        /// here; the caller must run the display methods afterwards.
        /// </summary>
        private void SetMyFont(int m, int n, Font font)
        {
            if (m == 0)
            {
                switch (n)
                {
                    case 1: myFont10 = font; break;
                    case 2: myFont20 = font; break;
                    case 3: myFont30 = font; break;
                    case 4: myFont40 = font; break;
                    case 5: myFont50 = font; break;
                    case 6: myFont60 = font; break;                            
                }
            }
            else
            {
                switch (n)
                {
                    case 1: myFont11 = font; break;
                    case 2: myFont21 = font; break;
                    case 3: myFont31 = font; break;
                    case 4: myFont41 = font; break;
                    case 5: myFont51 = font; break;
                    case 6: myFont61 = font; break;                       
                }
            }
        }
        /// <summary>
        /// Works the same way as SetMyFont, but for the twelve myColor fields. For example, m=0 and
        /// n=6 sets myColor60. An n outside 1 to 6 is ignored.
        /// </summary>
        private void SetMyColor(int m, int n, Color color)
        {
            if (m == 0)
            {
                switch (n)
                {
                    case 1: myColor10 = color; break;
                    case 2: myColor20 = color; break;
                    case 3: myColor30 = color; break;
                    case 4: myColor40 = color; break;
                    case 5: myColor50 = color; break;
                    case 6: myColor60 = color; break;                      
                }
            }
            else
            {
                switch (n)
                {
                    case 1: myColor11 = color; break;
                    case 2: myColor21 = color; break;
                    case 3: myColor31 = color; break;
                    case 4: myColor41 = color; break;
                    case 5: myColor51 = color; break;
                    case 6: myColor61 = color; break;                          
                }
            }

        }

        #endregion
        #region 系统信息参数设置

        /// <summary>
        /// Shows one row of styles in the settings panel. Column 0 (myFontN0, myColorN0) goes to
        /// the labelN controls, and column 1 goes to the labelT controls. A myTextIndex outside 1
        /// to 6 leaves the labels as they were. The font fields are read without null checks, so
        /// the selected row's fonts must already be set.
        /// </summary>
        private void UC_XiTongXinXi_Setting()
        {
            switch (myTextIndex)
            {
                case 1:
                    ucThemeSetting1.ucXiTongXinXi1.labelNFont.Text = myFont10.Name;
                    // Math.Round with no mode rounds halves to even. A size of 10.5 shows as "10"
                    // and 11.5 shows as "12". The label is text only; the font's real size is not
                    // changed.
                    ucThemeSetting1.ucXiTongXinXi1.labelNSize.Text = Math.Round(myFont10.Size, 0).ToString();
                    ucThemeSetting1.ucXiTongXinXi1.labelNColor.BackColor = myColor10;
                    ucThemeSetting1.ucXiTongXinXi1.labelTFont.Text = myFont11.Name;
                    ucThemeSetting1.ucXiTongXinXi1.labelTSize.Text = Math.Round(myFont11.Size, 0).ToString();
                    ucThemeSetting1.ucXiTongXinXi1.labelTColor.BackColor = myColor11;
                    break;
                case 2:
                    ucThemeSetting1.ucXiTongXinXi1.labelNFont.Text = myFont20.Name;
                    ucThemeSetting1.ucXiTongXinXi1.labelNSize.Text = Math.Round(myFont20.Size, 0).ToString();
                    ucThemeSetting1.ucXiTongXinXi1.labelNColor.BackColor = myColor20;
                    ucThemeSetting1.ucXiTongXinXi1.labelTFont.Text = myFont21.Name;
                    ucThemeSetting1.ucXiTongXinXi1.labelTSize.Text = Math.Round(myFont21.Size, 0).ToString();
                    ucThemeSetting1.ucXiTongXinXi1.labelTColor.BackColor = myColor21;
                    break;
                case 3:
                    ucThemeSetting1.ucXiTongXinXi1.labelNFont.Text = myFont30.Name;
                    ucThemeSetting1.ucXiTongXinXi1.labelNSize.Text = Math.Round(myFont30.Size, 0).ToString();
                    ucThemeSetting1.ucXiTongXinXi1.labelNColor.BackColor = myColor30;
                    ucThemeSetting1.ucXiTongXinXi1.labelTFont.Text = myFont31.Name;
                    ucThemeSetting1.ucXiTongXinXi1.labelTSize.Text = Math.Round(myFont31.Size, 0).ToString();
                    ucThemeSetting1.ucXiTongXinXi1.labelTColor.BackColor = myColor31;
                    break;
                case 4:
                    ucThemeSetting1.ucXiTongXinXi1.labelNFont.Text = myFont40.Name;
                    ucThemeSetting1.ucXiTongXinXi1.labelNSize.Text = Math.Round(myFont40.Size, 0).ToString();
                    ucThemeSetting1.ucXiTongXinXi1.labelNColor.BackColor = myColor40;
                    ucThemeSetting1.ucXiTongXinXi1.labelTFont.Text = myFont41.Name;
                    ucThemeSetting1.ucXiTongXinXi1.labelTSize.Text = Math.Round(myFont41.Size, 0).ToString();
                    ucThemeSetting1.ucXiTongXinXi1.labelTColor.BackColor = myColor41;
                    break;
                case 5:
                    ucThemeSetting1.ucXiTongXinXi1.labelNFont.Text = myFont50.Name;
                    ucThemeSetting1.ucXiTongXinXi1.labelNSize.Text = Math.Round(myFont50.Size, 0).ToString();
                    ucThemeSetting1.ucXiTongXinXi1.labelNColor.BackColor = myColor50;
                    ucThemeSetting1.ucXiTongXinXi1.labelTFont.Text = myFont51.Name;
                    ucThemeSetting1.ucXiTongXinXi1.labelTSize.Text = Math.Round(myFont51.Size, 0).ToString();
                    ucThemeSetting1.ucXiTongXinXi1.labelTColor.BackColor = myColor51;
                    break;
                case 6:
                    ucThemeSetting1.ucXiTongXinXi1.labelNFont.Text = myFont60.Name;
                    ucThemeSetting1.ucXiTongXinXi1.labelNSize.Text = Math.Round(myFont60.Size, 0).ToString();
                    ucThemeSetting1.ucXiTongXinXi1.labelNColor.BackColor = myColor60;
                    ucThemeSetting1.ucXiTongXinXi1.labelTFont.Text = myFont61.Name;
                    ucThemeSetting1.ucXiTongXinXi1.labelTSize.Text = Math.Round(myFont61.Size, 0).ToString();
                    ucThemeSetting1.ucXiTongXinXi1.labelTColor.BackColor = myColor61;
                    break;
            }
        }    
        #endregion
        #region 系统信息显示区域设置
        /// <summary>
        /// Copies all six rows into the preview. Fonts are assigned as references. Colors are
        /// written into the existing brush objects rather than replacing them, so those brushes
        /// must already exist in the preview control.
        /// </summary>
        private void UC_XiTongXinXi_ScreenImage_Setting_Sub()
        {
            ucScreenImageBK1.ucScreenImage1.fontNumber1 = myFont10;
            ucScreenImageBK1.ucScreenImage1.fontNumberBrush1.Color = myColor10;
            ucScreenImageBK1.ucScreenImage1.fontName1 = myFont11;
            ucScreenImageBK1.ucScreenImage1.fontNameBrush1.Color = myColor11;

            ucScreenImageBK1.ucScreenImage1.fontNumber2 = myFont20;
            ucScreenImageBK1.ucScreenImage1.fontNumberBrush2.Color = myColor20;
            ucScreenImageBK1.ucScreenImage1.fontName2 = myFont21;
            ucScreenImageBK1.ucScreenImage1.fontNameBrush2.Color = myColor21;

            ucScreenImageBK1.ucScreenImage1.fontNumber3 = myFont30;
            ucScreenImageBK1.ucScreenImage1.fontNumberBrush3.Color = myColor30;
            ucScreenImageBK1.ucScreenImage1.fontName3 = myFont31;
            ucScreenImageBK1.ucScreenImage1.fontNameBrush3.Color = myColor31;

            ucScreenImageBK1.ucScreenImage1.fontNumber4 = myFont40;
            ucScreenImageBK1.ucScreenImage1.fontNumberBrush4.Color = myColor40;
            ucScreenImageBK1.ucScreenImage1.fontName4 = myFont41;
            ucScreenImageBK1.ucScreenImage1.fontNameBrush4.Color = myColor41;

            ucScreenImageBK1.ucScreenImage1.fontNumber5 = myFont50;
            ucScreenImageBK1.ucScreenImage1.fontNumberBrush5.Color = myColor50;
            ucScreenImageBK1.ucScreenImage1.fontName5 = myFont51;
            ucScreenImageBK1.ucScreenImage1.fontNameBrush5.Color = myColor51;

            ucScreenImageBK1.ucScreenImage1.fontNumber6 = myFont60;
            ucScreenImageBK1.ucScreenImage1.fontNumberBrush6.Color = myColor60;
            ucScreenImageBK1.ucScreenImage1.fontName6 = myFont61;
            ucScreenImageBK1.ucScreenImage1.fontNameBrush6.Color = myColor61;

            // Turns each row's drawing on or off from the flags myText1 to myText6. These calls
            // come after the styles, so a row that is turned on already has its current font and
            // color.
            ucScreenImageBK1.ucScreenImage1.SetDrawText1(myText1);
            ucScreenImageBK1.ucScreenImage1.SetDrawText2(myText2);
            ucScreenImageBK1.ucScreenImage1.SetDrawText3(myText3);
            ucScreenImageBK1.ucScreenImage1.SetDrawText4(myText4);
            ucScreenImageBK1.ucScreenImage1.SetDrawText5(myText5);
            ucScreenImageBK1.ucScreenImage1.SetDrawText6(myText6);
        }
        /// <summary>
        /// When myTextMode is -1, only row 1 is turned on and only row 1's styles are copied. Rows
        /// 2 to 6 keep whatever fonts and colors the preview already held, but they are not drawn.
        /// Any other mode copies every row and applies the six flags.
        /// </summary>
        private void UC_XiTongXinXi_ScreenImage_Setting_Sub0()
        {
            if (myTextMode == -1)
            {
                ucScreenImageBK1.ucScreenImage1.SetDrawText1(true);
                ucScreenImageBK1.ucScreenImage1.SetDrawText2(false);
                ucScreenImageBK1.ucScreenImage1.SetDrawText3(false);
                ucScreenImageBK1.ucScreenImage1.SetDrawText4(false);
                ucScreenImageBK1.ucScreenImage1.SetDrawText5(false);
                ucScreenImageBK1.ucScreenImage1.SetDrawText6(false);

                ucScreenImageBK1.ucScreenImage1.fontNumber1 = myFont10;
                ucScreenImageBK1.ucScreenImage1.fontNumberBrush1.Color = myColor10;
                ucScreenImageBK1.ucScreenImage1.fontName1 = myFont11;
                ucScreenImageBK1.ucScreenImage1.fontNameBrush1.Color = myColor11;
            }
            else
            {
                UC_XiTongXinXi_ScreenImage_Setting_Sub();
            }
        }
        /// <summary>
        /// Updates the preview's text. When myWzxs is false, all six rows are hidden and no styles
        /// are copied. Otherwise the work passes to Sub0. The bl parameter defaults to true.
        /// Callers pass false to change the text without resetting the layout.
        /// </summary>
        private void UC_XiTongXinXi_ScreenImage_Setting(bool  bl=true)
        {
            if (myWzxs)
            {
                UC_XiTongXinXi_ScreenImage_Setting_Sub0();
            }
            else
            { 
                ucScreenImageBK1.ucScreenImage1.SetDrawText1(false);
                ucScreenImageBK1.ucScreenImage1.SetDrawText2(false);
                ucScreenImageBK1.ucScreenImage1.SetDrawText3(false);
                ucScreenImageBK1.ucScreenImage1.SetDrawText4(false);
                ucScreenImageBK1.ucScreenImage1.SetDrawText5(false);
                ucScreenImageBK1.ucScreenImage1.SetDrawText6(false);
            }

            if (bl)
            {
                // The layout from directionB is applied only when none of the three square-size
                // flags is set. With a 240x240, 320x320 or 480x480 screen, the preview keeps its
                // current layout.
                if (!is240x240 && !is320x320 && !is480x480)
                {
                    ucScreenImageBK1.ucScreenImage1.SetMyBuJu(directionB);
                }
            }
        }           
        #endregion

        #region 其它函数
        /// <summary>
        /// Decodes an image from bytes in any format that Image.FromStream can read. Invalid data
        /// makes FromStream throw before the stream is closed.
        /// </summary>
        public Bitmap ByteToBitmap(Byte[] buffer)
        {
            MemoryStream ms = new MemoryStream(buffer);
            ms.Position = 0;
            Image image = Image.FromStream(ms);
            // GDI+ needs the stream behind an Image from FromStream to stay open while that Image
            // is alive. Copying it into a new Bitmap removes that need, so the image and the
            // stream can be released right away. The caller owns the returned Bitmap and must
            // dispose of it.
            Bitmap bitmap = new Bitmap(image);
            image.Dispose();
            ms.Close();
            ms.Dispose();

            return bitmap;
        }
        /// <summary>
        /// Always encodes as PNG, whatever format the bitmap first came from. So
        /// ByteToBitmap(BitmapToByte(b)) gives back the same pixels. The source bitmap is not
        /// disposed here.
        /// </summary>
        public Byte[] BitmapToByte(System.Drawing.Bitmap Bit)
        {
            MemoryStream ms = new MemoryStream();

            Bit.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            ms.Position = 0;
            // ToArray copies the whole stream whatever its Position is, so resetting Position
            // above does not change the returned bytes.
            Byte[] bt = ms.ToArray();
            ms.Close();
            ms.Dispose();

            return bt;
        }        
        #endregion
    }
}
