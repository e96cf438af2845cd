/*
 * Reloads the currently selected theme into the form, its settings panels and the preview control.
 * It first releases the bitmaps held from the previous theme and, when asked, empties GifDirectory
 * and copies the theme folder into it. Next it reads the theme's binary config1.dc field by field
 * into form fields, settings controls and the preview. Then it loads an optional overlay image
 * 01.png, and either a static background 00.png or a list of frames with per-frame delays from
 * Theme.zt. Each Read call depends on the position left by the one before, so the order of reads
 * is the file layout.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SOLTEVIA.GALDEVEL {
    public partial class FormGALDEVEL : Form {
        /// <summary>
        /// With bl true (the default), GifDirectory is emptied and refilled from the theme folder
        /// before anything is read. With bl false, only in-memory state is reset and the files
        /// already in place are reread. Either way the theme is the one at index myTheme in
        /// themeArray.
        /// </summary>
        private void button_Click_Event(bool bl = true) {
            // Cleared before any bitmap is disposed and set again only as the very last step, so
            // code that tests this flag can tell that a reload is in progress and shared images
            // may be missing.
            isToTimer = false;
            // The preview's background reference is dropped before the disposals below. It can
            // point to the same object as imagePicture or to a frame in imageArray, and would
            // otherwise keep a disposed bitmap.
            ucScreenImageBK1.ucScreenImage1.bitmapBGK = null;
            // imageArray holds the Bitmap frames decoded from Theme.zt, so each element is cast
            // and disposed. The list is then cleared so no disposed object stays reachable from
            // it.
            for (int i = 0; i < imageArray.Count; i++) {
                Bitmap oldImage = (Bitmap)imageArray[i];
                oldImage.Dispose();
            }
            imageArray.Clear();
            // In static-background mode imagePicture is the same object that bitmapBGK held, so
            // this is the single disposal of that bitmap.
            if (imagePicture != null) imagePicture.Dispose();
            imagePicture = null;
            // The overlay is disposed and nulled here. It is replaced only if 01.png exists, so a
            // theme without that file shows no overlay.
            if (ucScreenImageBK1.ucScreenImage1.bitmapMB != null) ucScreenImageBK1.ucScreenImage1.bitmapMB.Dispose();
            ucScreenImageBK1.ucScreenImage1.bitmapMB = null;

            // GifDirectory is deleted recursively and recreated empty before CopyDireToDire runs,
            // so no file from an earlier theme survives into the new one.
            if (bl) {
                if (Directory.Exists(GifDirectory)) {
                    Directory.Delete(GifDirectory, true);
                }
                Directory.CreateDirectory(GifDirectory);
                CopyDireToDire(GifDirectory + ThemeML + (string)themeArray[myTheme], GifDirectory);
            }

            // The path is built by plain concatenation, so GifDirectory and ThemeML must carry
            // their own separators. OpenOrCreate creates an empty file when config1.dc is absent.
            // ReadByte then throws EndOfStreamException, the empty catch swallows it, and every
            // field keeps its previous value.
            FileStream fileStream = new FileStream(GifDirectory + ThemeML + (string)themeArray[myTheme] + "\\config1.dc", FileMode.OpenOrCreate);
            BinaryReader binaryReader = new BinaryReader(fileStream);
            try {
                // The first byte must equal 220 for anything to be read. Any other value skips the
                // whole block and leaves all settings as they were.
                byte iniState = binaryReader.ReadByte();
                if (iniState == 220) {
                    // Layout start: two Int32 values, eight Booleans (one byte each), one Int32
                    // timer value and a length-prefixed string, read in exactly this order.
                    myTextMode = binaryReader.ReadInt32();
                    myTextIndex = binaryReader.ReadInt32();
                    myText = binaryReader.ReadBoolean();
                    myWzxs = binaryReader.ReadBoolean();
                    myText1 = binaryReader.ReadBoolean();
                    myText2 = binaryReader.ReadBoolean();
                    myText3 = binaryReader.ReadBoolean();
                    myText4 = binaryReader.ReadBoolean();
                    myText5 = binaryReader.ReadBoolean();
                    myText6 = binaryReader.ReadBoolean();
                    myLunboTimer = binaryReader.ReadInt32();
                    // Only this first string reaches the preview, through SetSelfText. The same
                    // text box is overwritten later by another string from the file, which is not
                    // passed on to the preview.
                    ucThemeSetting1.ucDingYiWenBen1.textBox.Text = binaryReader.ReadString();
                    ucScreenImageBK1.ucScreenImage1.SetDrawTextSelf(myText);
                    ucScreenImageBK1.ucScreenImage1.SetSelfText(ucThemeSetting1.ucDingYiWenBen1.textBox.Text);

                    // Each font record is: length-prefixed family name, Single size, then bytes
                    // for FontStyle, GraphicsUnit and character set, followed by four colour bytes
                    // A, R, G, B. For example, style byte 3 is Bold|Italic, and unit byte 3 is
                    // GraphicsUnit.Point.
                    string fontName = binaryReader.ReadString();
                    float fontSize = binaryReader.ReadSingle();
                    byte fontStyle = binaryReader.ReadByte();
                    byte fontUnit = binaryReader.ReadByte();
                    byte fontCharSet = binaryReader.ReadByte();
                    // The Font constructor throws ArgumentException for a size of zero, a negative
                    // size or a non-finite size. That exception ends the whole block through the
                    // catch below, so every later field keeps its old value.
                    Font font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    byte colorA = binaryReader.ReadByte();
                    byte colorR = binaryReader.ReadByte();
                    byte colorG = binaryReader.ReadByte();
                    byte colorB = binaryReader.ReadByte();
                    // Bytes A=255, R=0, G=128, B=0 give an opaque green. An A byte of 0 gives a
                    // fully transparent colour.
                    Color color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    ucThemeSetting1.ucDingYiWenBen1.labelFont.Text = font.Name;
                    // Math.Round with no mode uses banker's rounding, so a size of 10.5 shows as
                    // "10" and 11.5 shows as "12". The number is in the font's own unit, not
                    // always points.
                    ucThemeSetting1.ucDingYiWenBen1.labelSize.Text = Math.Round(font.Size, 0).ToString();
                    ucScreenImageBK1.ucScreenImage1.fontName = font;
                    myFont0 = font;
                    ucThemeSetting1.ucDingYiWenBen1.labelColor.BackColor = color;
                    // The existing brush object has its Color changed in place rather than being
                    // replaced, so any code holding that brush sees the new colour.
                    ucScreenImageBK1.ucScreenImage1.fontNameBrush.Color = color;
                    myColor0 = color;

                    // Twelve more records with the same layout follow, stored in myFont10 through
                    // myFont61 and the matching colours. Nothing in this method pushes them to
                    // controls; they are only assigned to fields before the UC_XiTongXinXi calls
                    // below.
                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFont10 = font;
                    myColor10 = color;

                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFont11 = font;
                    myColor11 = color;

                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFont20 = font;
                    myColor20 = color;

                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFont21 = font;
                    myColor21 = color;

                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFont30 = font;
                    myColor30 = color;

                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFont31 = font;
                    myColor31 = color;

                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFont40 = font;
                    myColor40 = color;

                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFont41 = font;
                    myColor41 = color;

                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFont50 = font;
                    myColor50 = color;

                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFont51 = font;
                    myColor51 = color;

                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFont60 = font;
                    myColor60 = color;

                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFont61 = font;
                    myColor61 = color;

                    // These two calls run after the text flags and the twelve fonts have been
                    // assigned, but before the rest of the file is read. Whatever they use from
                    // later fields still holds values from the previous theme at this point.
                    UC_XiTongXinXi_Setting();
                    UC_XiTongXinXi_ScreenImage_Setting(true);
                    myBjxs = binaryReader.ReadBoolean();
                    myTpxs = binaryReader.ReadBoolean();
                    directionB = binaryReader.ReadInt32();

                    // myUISubMode and isGifMode are reset to fixed values rather than read.
                    // isGifMode is set again after the background is chosen.
                    myUIMode = binaryReader.ReadInt32();
                    myUISubMode = 0;
                    isGifMode = false;
                    // Thirteen X/Y pairs (Xval/Yval through Xval12/Yval12) follow as Int32 values,
                    // 26 reads or 104 bytes in total, assigned straight to the preview.
                    ucScreenImageBK1.ucScreenImage1.Xval = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Yval = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Xval1 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Yval1 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Xval2 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Yval2 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Xval3 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Yval3 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Xval4 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Yval4 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Xval5 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Yval5 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Xval6 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Yval6 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Xval7 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Yval7 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Xval8 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Yval8 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Xval9 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Yval9 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Xval10 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Yval10 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Xval11 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Yval11 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Xval12 = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.Yval12 = binaryReader.ReadInt32();

                    // The settings controls are synced here from flags and modes read earlier in
                    // the file. Only the text box takes a new value from the stream at this step.
                    ucThemeSetting1.ucDingYiWenBen1.buttonOnOff_Set(myText);
                    ucThemeSetting1.ucDingYiWenBen1.textBox.Text = binaryReader.ReadString();

                    ucThemeSetting1.ucXiTongXinXi1.buttonOnOff_Set(myWzxs);
                    ucThemeSetting1.ucXiTongXinXi1.ButtonM_Set(myTextIndex);
                    ucThemeSetting1.ucXiTongXinXi1.Button_Set(myText1, myText2, myText3, myText4, myText5, myText6);
                    ucThemeSetting1.ucXiTongXinXi1.ButtonDL_Set(myTextMode);
                    ucThemeSetting1.ucXiTongXinXi1.textBoxTimer.Text = myLunboTimer.ToString();
                    ucThemeSetting1.ucBeiJingXianShi1.buttonOnOff_Set(myBjxs);
                    ucThemeSetting1.ucTouPingXianShi1.buttonOnOff_Set(myTpxs);
                    // directionB is also used further down, divided by 90, to pick the combo box
                    // mode.
                    ucScreenImageBK1.ucScreenImage1.SetMyUCScreenImage(directionB);

                    myDanWei = binaryReader.ReadBoolean();
                    buttonDWXS_Set(myDanWei);
                    // myMode is read here but not applied in this method. buttonMS_Mode is called
                    // at the end, after the background mode is settled.
                    myMode = binaryReader.ReadInt32();

                    myYcbk = binaryReader.ReadBoolean();
                    // JpX, JpY, JpW and JpH are four Int32 values read after the myYcbk flag. They
                    // are mirrored into the text boxes as decimal strings.
                    JpX = binaryReader.ReadInt32();
                    JpY = binaryReader.ReadInt32();
                    JpW = binaryReader.ReadInt32();
                    JpH = binaryReader.ReadInt32();
                    ucThemeSetting1.ucTouPingXianShi1.buttonXSBK_Set(myYcbk);
                    ucThemeSetting1.ucTouPingXianShi1.textBoxX.Text = JpX.ToString();
                    ucThemeSetting1.ucTouPingXianShi1.textBoxY.Text = JpY.ToString();
                    ucThemeSetting1.ucTouPingXianShi1.textBoxW.Text = JpW.ToString();
                    ucThemeSetting1.ucTouPingXianShi1.textBoxH.Text = JpH.ToString();
                    // The name box is filled from themeArray, not from the file, so it always
                    // matches the folder that was opened.
                    textBoxCMM.Text = (string)themeArray[myTheme];

                    // The mask flag and its X/Y offset come next. The mask bitmap itself is loaded
                    // from 01.png after the config file is closed.
                    myMbxs = binaryReader.ReadBoolean();
                    ucThemeSetting1.ucMengBanXianShi1.ButtonOnOff_Set(myMbxs);
                    ucScreenImageBK1.ucScreenImage1.SetDrawMengBan(myMbxs);
                    ucScreenImageBK1.ucScreenImage1.XvalMB = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.YvalMB = binaryReader.ReadInt32();

                    // Time-display section: three Booleans, then two Int32 modes. ButtonNYR_Set
                    // and ButtonXS_Set are called once with a Boolean and once with an Int32, each
                    // call using a different overload.
                    mySjxs = binaryReader.ReadBoolean();
                    myTextNYR = binaryReader.ReadBoolean();
                    myTextSFM = binaryReader.ReadBoolean();
                    myNYRMode = binaryReader.ReadInt32();
                    mySFMMode = binaryReader.ReadInt32();
                    // Called here before the two time fonts are read, and again after myTextXQ is
                    // read. Each call sees the fields assigned up to that point.
                    UC_ShiJianXianShi_ScreenImage_Setting();
                    ucThemeSetting1.ucShiJianXianShi1.ButtonOnOff_Set(mySjxs);
                    ucThemeSetting1.ucShiJianXianShi1.ButtonNYR_Set(myTextNYR);
                    ucThemeSetting1.ucShiJianXianShi1.ButtonXS_Set(myTextSFM);
                    ucThemeSetting1.ucShiJianXianShi1.ButtonNYR_Set(myNYRMode);
                    ucThemeSetting1.ucShiJianXianShi1.ButtonXS_Set(mySFMMode);
                    // Positions of the date and time text, read as X/Y Int32 pairs.
                    ucScreenImageBK1.ucScreenImage1.XvalNYR = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.YvalNYR = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.XvalSFM = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.YvalSFM = binaryReader.ReadInt32();

                    // Two font records with the standard layout, for the date and then the time.
                    // They are applied to the labels and preview only after both have been read.
                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFontNyr = font;
                    myColorNyr = color;

                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFontSfm = font;
                    myColorSfm = color;

                    // The preview receives the Font object itself; the label shows its name and a
                    // rounded size.
                    ucThemeSetting1.ucShiJianXianShi1.labelNFont.Text = myFontNyr.Name;
                    ucThemeSetting1.ucShiJianXianShi1.labelNSize.Text = Math.Round(myFontNyr.Size, 0).ToString();
                    ucScreenImageBK1.ucScreenImage1.fontNumberNYR = myFontNyr;

                    ucThemeSetting1.ucShiJianXianShi1.labelNColor.BackColor = myColorNyr;
                    ucScreenImageBK1.ucScreenImage1.fontNumberBrushNYR.Color = myColorNyr;

                    ucThemeSetting1.ucShiJianXianShi1.labelXFont.Text = myFontSfm.Name;
                    ucThemeSetting1.ucShiJianXianShi1.labelXSize.Text = Math.Round(myFontSfm.Size, 0).ToString();
                    ucScreenImageBK1.ucScreenImage1.fontNumberSFM = myFontSfm;

                    ucThemeSetting1.ucShiJianXianShi1.labelXColor.BackColor = myColorSfm;
                    ucScreenImageBK1.ucScreenImage1.fontNumberBrushSFM.Color = myColorSfm;

                    // The weekday flag comes before its position and font, so the second
                    // UC_ShiJianXianShi_ScreenImage_Setting call sees the new flag but the old
                    // weekday font.
                    myTextXQ = binaryReader.ReadBoolean();
                    UC_ShiJianXianShi_ScreenImage_Setting();
                    ucThemeSetting1.ucShiJianXianShi1.ButtonXQ_Set(myTextXQ);
                    ucScreenImageBK1.ucScreenImage1.XvalXQ = binaryReader.ReadInt32();
                    ucScreenImageBK1.ucScreenImage1.YvalXQ = binaryReader.ReadInt32();
                    // Only X is tested. If its magnitude exceeds 1000, both coordinates reset to
                    // 0. For example, X=1500 with Y=40 becomes 0,0, while X=-999 is kept as read.
                    if (Math.Abs(ucScreenImageBK1.ucScreenImage1.XvalXQ) > 1000) {
                        ucScreenImageBK1.ucScreenImage1.XvalXQ = 0;
                        ucScreenImageBK1.ucScreenImage1.YvalXQ = 0;
                    }

                    // The last font record, for the weekday text, uses the same layout as the
                    // others.
                    fontName = binaryReader.ReadString();
                    fontSize = binaryReader.ReadSingle();
                    fontStyle = binaryReader.ReadByte();
                    fontUnit = binaryReader.ReadByte();
                    fontCharSet = binaryReader.ReadByte();
                    font = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
                    colorA = binaryReader.ReadByte();
                    colorR = binaryReader.ReadByte();
                    colorG = binaryReader.ReadByte();
                    colorB = binaryReader.ReadByte();
                    color = Color.FromArgb(colorA, colorR, colorG, colorB);
                    myFontXq = font;
                    myColorXq = color;

                    ucThemeSetting1.ucShiJianXianShi1.labelXQFont.Text = myFontXq.Name;
                    ucThemeSetting1.ucShiJianXianShi1.labelXQSize.Text = Math.Round(myFontXq.Size, 0).ToString();
                    ucScreenImageBK1.ucScreenImage1.fontNumberXQ = myFontXq;

                    ucThemeSetting1.ucShiJianXianShi1.labelXQColor.BackColor = myColorXq;
                    ucScreenImageBK1.ucScreenImage1.fontNumberBrushXQ.Color = myColorXq;
                }
            } catch {}
            // The reader and stream are closed after the try block, so they are released whether
            // or not the catch ran.
            binaryReader.Close();
            binaryReader.Dispose();
            fileStream.Close();
            fileStream.Dispose();


            // The bitmap is loaded from the file, converted to bytes, disposed and rebuilt from
            // those bytes. A Bitmap built from a file keeps that file locked until disposed, and
            // this round-trip frees the file so the folder can later be deleted.
            if (File.Exists(GifDirectory + ThemeML + (string)themeArray[myTheme] + "\\01.png")) {
                Bitmap bitmap0 = new Bitmap(GifDirectory + ThemeML + (string)themeArray[myTheme] + "\\01.png");
                byte[] btimg = BitmapToByte(bitmap0);
                bitmap0.Dispose();
                bitmap0 = ByteToBitmap(btimg);
                Bitmap oldBitmap = ucScreenImageBK1.ucScreenImage1.bitmapMB;
                ucScreenImageBK1.ucScreenImage1.bitmapMB = bitmap0;
                if (oldBitmap != null) {
                    oldBitmap.Dispose();
                }
                // The overlay's pixel size is copied to the preview each time a new overlay is
                // set.
                ucScreenImageBK1.ucScreenImage1.WvalMB = bitmap0.Width;
                ucScreenImageBK1.ucScreenImage1.HvalMB = bitmap0.Height;
            }
            // If 00.png exists, the theme is a single static image and Theme.zt is not read.
            // imageArray stays empty, and the same bitmap is given to both the preview and
            // imagePicture, which is why only one disposal of it happens at the top.
            if (File.Exists(GifDirectory + ThemeML + (string)themeArray[myTheme] + "\\00.png")) {
                Bitmap imagehead = new Bitmap(GifDirectory + ThemeML + (string)themeArray[myTheme] + "\\00.png");
                byte[] btimg = BitmapToByte(imagehead);
                imagehead.Dispose();
                imagehead = ByteToBitmap(btimg);

                ucScreenImageBK1.ucScreenImage1.bitmapBGK = imagehead;
                imagePicture = imagehead;
                // ImageCount is 100 for a static image and 0 for frame mode.
                ImageCount = 100;
            } else {
                // Theme.zt layout: a marker byte 220, an Int32 frame count N, N Int32 delays, then
                // N records of Int32 length followed by that many image bytes. For N=2 the layout
                // is [220][2][d0][d1][len0][bytes0][len1][bytes1].
                fileStream = new FileStream(GifDirectory + ThemeML + (string)themeArray[myTheme] + "\\Theme.zt", FileMode.OpenOrCreate);
                binaryReader = new BinaryReader(fileStream);
                try {
                    byte iniState = binaryReader.ReadByte();
                    if (iniState == 220) {
                        int frameCount = binaryReader.ReadInt32();
                        // gifDelays is sized from the header before any frame is decoded. A
                        // failure part way through therefore leaves more delays than frames in
                        // imageArray. A negative count makes the allocation throw, and the catch
                        // swallows it.
                        gifDelays = new int[frameCount];

                        for (int i = 0; i < frameCount; i++) {
                            gifDelays[i] = binaryReader.ReadInt32();
                        }
                        for (int k = 0; k < frameCount; k++) {
                            int intval = binaryReader.ReadInt32();
                            Bitmap bitmap0 = ByteToBitmap(binaryReader.ReadBytes(intval));
                            imageArray.Add(bitmap0);
                        }
                    }
                } catch {}
                binaryReader.Close();
                binaryReader.Dispose();
                fileStream.Close();
                fileStream.Dispose();

                // Frame mode is set even when Theme.zt was missing or unreadable; imageArray is
                // then empty. gifCount restarts at the first frame.
                isGifMode = true;
                gifCount = 0;
                ImageCount = 0;
            }
            // Maps the angle to a mode: 0 gives 1, 90 gives 2, 180 gives 3 and 270 gives 4.
            // Integer division makes 45 give 1.
            ucComboBoxA1.SetUCComboBoxMode(directionB / 90 + 1);
            buttonMS_Mode();

            // InfoCount is set to 100 just before GetSystemInfo is called.
            InfoCount = 100;
            GetSystemInfo();

            // Set only after all images and settings are in place, closing the window opened by
            // clearing the flag at the start.
            isToTimer = true;
        }
    }
}
