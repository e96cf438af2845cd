/*
 * Loads a saved theme file (.lzt) into the form: after a four-byte header check it reads a
 * fixed-order binary stream of text settings, font and color records, positions, time-display
 * options, a mask image and either one background image or a list of animation frames. Each value
 * goes into form fields, the setting panels under ucThemeSetting1 and the preview control
 * ucScreenImageBK1.ucScreenImage1. Because nothing in the stream is tagged, every read must stay
 * in exactly the order the writer used. Animated themes are also written to a local Theme.zt file
 * in GifDirectory. The file also opens the help PDF and disposes designer components.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SOLTEVIA.DCUserControl;
using System.IO;
using System.Drawing.Imaging;

namespace SOLTEVIA.GALDEVEL
{
    public partial class FormGALDEVEL : Form
	{
		/// <summary>
		/// Click handler for import: asks for a .lzt file, validates its header, clears the current
		/// images, then reads the stream top to bottom. Any read or decode failure jumps to the
		/// catch, which calls button_Click_Event(true) and shows an error; by then the old images
		/// may already be disposed and some fields overwritten, because nothing is staged before
		/// assignment. The reader and stream are closed in finally on every path.
		/// </summary>
		private void buttonDaoRu_Click(object sender, EventArgs e)
		{
			// The dialog is disposed on cancel here, or after the whole import at the end of the
			// method.
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Theme files (*.lzt)|*.lzt";
			openFileDialog.Title = "Open";
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				openFileDialog.Dispose();
				return;
			}
			FileStream fileStream = new FileStream(openFileDialog.FileName, FileMode.OpenOrCreate);
			BinaryReader binaryReader = new BinaryReader(fileStream);
			try
			{
				// The header is four bytes that must each equal 220; the else-if chain reads one
				// byte per test, so a mismatch at any position stops before the next byte is read.
				// A bad header closes the file silently with no message and no change to the form.
				if (binaryReader.ReadByte() != 220)
				{
					binaryReader.Close();
					binaryReader.Dispose();
					fileStream.Close();
					fileStream.Dispose();
				}
				else if (binaryReader.ReadByte() != 220)
				{
					binaryReader.Close();
					binaryReader.Dispose();
					fileStream.Close();
					fileStream.Dispose();
				}
				else if (binaryReader.ReadByte() != 220)
				{
					binaryReader.Close();
					binaryReader.Dispose();
					fileStream.Close();
					fileStream.Dispose();
				}
				else if (binaryReader.ReadByte() != 220)
				{
					binaryReader.Close();
					binaryReader.Dispose();
					fileStream.Close();
					fileStream.Dispose();
				}
				else
				{
					// isToTimer is cleared while images and settings are replaced and is set back
					// to true only at the end of a successful load.
					isToTimer = false;
					// bitmapBGK is cleared before imagePicture is disposed because a
					// static-background load sets both to the same bitmap.
					ucScreenImageBK1.ucScreenImage1.bitmapBGK = null;
					// Every previous animation frame is disposed and the list emptied so the
					// frames read later are the only ones in imageArray.
					for (int i = 0; i < imageArray.Count; i++)
					{
						Bitmap bitmap = (Bitmap)imageArray[i];
						bitmap.Dispose();
					}
					imageArray.Clear();
					if (imagePicture != null)
					{
						imagePicture.Dispose();
					}
					imagePicture = null;
					if (ucScreenImageBK1.ucScreenImage1.bitmapMB != null)
					{
						ucScreenImageBK1.ucScreenImage1.bitmapMB.Dispose();
					}
					ucScreenImageBK1.ucScreenImage1.bitmapMB = null;

					// Start of the payload: two ints, eight booleans, one int and a string, read
					// in this fixed order.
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
					ucThemeSetting1.ucDingYiWenBen1.textBox.Text = binaryReader.ReadString();
					// The preview control receives the text flag and the text just read into the
					// text box.
					ucScreenImageBK1.ucScreenImage1.SetDrawTextSelf(myText);
					ucScreenImageBK1.ucScreenImage1.SetSelfText(ucThemeSetting1.ucDingYiWenBen1.textBox.Text);
					string name = binaryReader.ReadString();
					float emSize = binaryReader.ReadSingle();
					byte fontStyle = binaryReader.ReadByte();
					byte fontUnit = binaryReader.ReadByte();
					byte fontCharSet = binaryReader.ReadByte();
					byte alpha;
					byte red;
					byte green;
					byte blue;
					// Each font record is: string name, float size, bytes for FontStyle,
					// GraphicsUnit and charset, then four color bytes in A, R, G, B order. The
					// Font is built before the color bytes are read; the layout repeats for every
					// font below.
					Font font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					Color color = Color.FromArgb(alpha, red, green, blue);
					ucThemeSetting1.ucDingYiWenBen1.labelFont.Text = font.Name;
					// The size label is rounded to whole units with Math.Round's default to-even
					// rule, so 12.0 shows "12" and 10.5 shows "10".
					ucThemeSetting1.ucDingYiWenBen1.labelSize.Text = Math.Round(font.Size, 0).ToString();
					ucScreenImageBK1.ucScreenImage1.fontName = font;
					myFont0 = font;
					ucThemeSetting1.ucDingYiWenBen1.labelColor.BackColor = color;
					ucScreenImageBK1.ucScreenImage1.fontNameBrush.Color = color;
					myColor0 = color;
					// Twelve more font/color records follow with the same layout, stored in
					// myFont10 through myFont61 and their matching colors; their order must match
					// the writer.
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFont10 = font;
					myColor10 = color;
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFont11 = font;
					myColor11 = color;
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFont20 = font;
					myColor20 = color;
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFont21 = font;
					myColor21 = color;
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFont30 = font;
					myColor30 = color;
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFont31 = font;
					myColor31 = color;
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFont40 = font;
					myColor40 = color;
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFont41 = font;
					myColor41 = color;
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFont50 = font;
					myColor50 = color;
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFont51 = font;
					myColor51 = color;
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFont60 = font;
					myColor60 = color;
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFont61 = font;
					myColor61 = color;
					// These two calls run only after all thirteen font records are loaded, so they
					// see the new values.
					UC_XiTongXinXi_Setting();
					UC_XiTongXinXi_ScreenImage_Setting(true);
					myBjxs = binaryReader.ReadBoolean();
					myTpxs = binaryReader.ReadBoolean();
					directionB = binaryReader.ReadInt32();
					myUIMode = binaryReader.ReadInt32();
					// Sub mode and GIF mode are reset here; isGifMode becomes true later only if
					// the file holds animation frames.
					myUISubMode = 0;
					isGifMode = false;
					// Thirteen X/Y pairs (Xval/Yval, then 1 through 12) are read straight into the
					// preview control.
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
					// The panels' buttons are synced from the values read above.
					ucThemeSetting1.ucDingYiWenBen1.buttonOnOff_Set(myText);
					// This string must still be read to keep the stream aligned; it replaces the
					// text box content set earlier, while the preview keeps the text passed to
					// SetSelfText before.
					ucThemeSetting1.ucDingYiWenBen1.textBox.Text = binaryReader.ReadString();
					ucThemeSetting1.ucXiTongXinXi1.buttonOnOff_Set(myWzxs);
					ucThemeSetting1.ucXiTongXinXi1.ButtonM_Set(myTextIndex);
					ucThemeSetting1.ucXiTongXinXi1.Button_Set(myText1, myText2, myText3, myText4, myText5, myText6);
					ucThemeSetting1.ucXiTongXinXi1.ButtonDL_Set(myTextMode);
					ucThemeSetting1.ucXiTongXinXi1.textBoxTimer.Text = myLunboTimer.ToString();
					ucThemeSetting1.ucBeiJingXianShi1.buttonOnOff_Set(myBjxs);
					ucThemeSetting1.ucTouPingXianShi1.buttonOnOff_Set(myTpxs);
					// The preview's layout is set from directionB before the combo box is updated
					// at the end.
					ucScreenImageBK1.ucScreenImage1.SetMyUCScreenImage(directionB);
					// Unit display flag, mode and four ints JpX, JpY, JpW, JpH follow, and the
					// four ints are mirrored as text into the matching text boxes.
					myDanWei = binaryReader.ReadBoolean();
					buttonDWXS_Set(myDanWei);
					myMode = binaryReader.ReadInt32();
					myYcbk = binaryReader.ReadBoolean();
					JpX = binaryReader.ReadInt32();
					JpY = binaryReader.ReadInt32();
					JpW = binaryReader.ReadInt32();
					JpH = binaryReader.ReadInt32();
					ucThemeSetting1.ucTouPingXianShi1.buttonXSBK_Set(myYcbk);
					ucThemeSetting1.ucTouPingXianShi1.textBoxX.Text = JpX.ToString();
					ucThemeSetting1.ucTouPingXianShi1.textBoxY.Text = JpY.ToString();
					ucThemeSetting1.ucTouPingXianShi1.textBoxW.Text = JpW.ToString();
					ucThemeSetting1.ucTouPingXianShi1.textBoxH.Text = JpH.ToString();
					// The name box first shows the current theme entry; a successful load
					// overwrites it with the chosen file's name at the end.
					textBoxCMM.Text = (string)themeArray[myTheme];
					// Mask flag followed by the mask's X/Y position.
					myMbxs = binaryReader.ReadBoolean();
					ucThemeSetting1.ucMengBanXianShi1.ButtonOnOff_Set(myMbxs);
					ucScreenImageBK1.ucScreenImage1.SetDrawMengBan(myMbxs);
					ucScreenImageBK1.ucScreenImage1.XvalMB = binaryReader.ReadInt32();
					ucScreenImageBK1.ucScreenImage1.YvalMB = binaryReader.ReadInt32();
					// Time-display block: three booleans, two int modes, then the date and time
					// positions.
					mySjxs = binaryReader.ReadBoolean();
					myTextNYR = binaryReader.ReadBoolean();
					myTextSFM = binaryReader.ReadBoolean();
					myNYRMode = binaryReader.ReadInt32();
					mySFMMode = binaryReader.ReadInt32();
					UC_ShiJianXianShi_ScreenImage_Setting();
					ucThemeSetting1.ucShiJianXianShi1.ButtonOnOff_Set(mySjxs);
					ucThemeSetting1.ucShiJianXianShi1.ButtonNYR_Set(myTextNYR);
					ucThemeSetting1.ucShiJianXianShi1.ButtonXS_Set(myTextSFM);
					// The int overloads of these setters apply the modes after the bool overloads
					// applied the on/off flags.
					ucThemeSetting1.ucShiJianXianShi1.ButtonNYR_Set(myNYRMode);
					ucThemeSetting1.ucShiJianXianShi1.ButtonXS_Set(mySFMMode);
					ucScreenImageBK1.ucScreenImage1.XvalNYR = binaryReader.ReadInt32();
					ucScreenImageBK1.ucScreenImage1.YvalNYR = binaryReader.ReadInt32();
					ucScreenImageBK1.ucScreenImage1.XvalSFM = binaryReader.ReadInt32();
					ucScreenImageBK1.ucScreenImage1.YvalSFM = binaryReader.ReadInt32();
					// Two font records for the date text and the time text, shown in their labels
					// and handed to the preview's fonts and brushes.
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFontNyr = font;
					myColorNyr = color;
					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFontSfm = font;
					myColorSfm = color;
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

					// A weekday flag, position and one more font record follow;
					// UC_ShiJianXianShi_ScreenImage_Setting runs again so the flag is included.
					myTextXQ = binaryReader.ReadBoolean();
					UC_ShiJianXianShi_ScreenImage_Setting();
					ucThemeSetting1.ucShiJianXianShi1.ButtonXQ_Set(myTextXQ);
					ucScreenImageBK1.ucScreenImage1.XvalXQ = binaryReader.ReadInt32();
					ucScreenImageBK1.ucScreenImage1.YvalXQ = binaryReader.ReadInt32();

					name = binaryReader.ReadString();
					emSize = binaryReader.ReadSingle();
					fontStyle = binaryReader.ReadByte();
					fontUnit = binaryReader.ReadByte();
					fontCharSet = binaryReader.ReadByte();
					font = new Font(name, emSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontCharSet);
					alpha = binaryReader.ReadByte();
					red = binaryReader.ReadByte();
					green = binaryReader.ReadByte();
					blue = binaryReader.ReadByte();
					color = Color.FromArgb(alpha, red, green, blue);
					myFontXq = font;
					myColorXq = color;
					ucThemeSetting1.ucShiJianXianShi1.labelXQFont.Text = myFontXq.Name;
					ucThemeSetting1.ucShiJianXianShi1.labelXQSize.Text = Math.Round(myFontXq.Size, 0).ToString();
					ucScreenImageBK1.ucScreenImage1.fontNumberXQ = myFontXq;
					ucThemeSetting1.ucShiJianXianShi1.labelXQColor.BackColor = myColorXq;
					ucScreenImageBK1.ucScreenImage1.fontNumberBrushXQ.Color = myColorXq;

					// 10240 bytes are read and discarded to move past a fixed-size block; the
					// count must match the writer or every later field shifts.
					for (int j = 0; j < 10240; j++)
					{
						binaryReader.ReadByte();
					}
					// Length-prefixed mask image; a length of zero or less means no mask, and
					// bitmapMB stays null from the reset above.
					int length = binaryReader.ReadInt32();
					if (length > 0)
					{
						byte[] data = binaryReader.ReadBytes(length);
						Bitmap bitmap2 = ByteToBitmap(data);
						// The decoded image is saved as 01.png, re-encoded with BitmapToByte and
						// decoded again; the preview holds that second bitmap, and the first is
						// disposed before the variable is reused.
						bitmap2.Save(GifDirectory + "\\01.png", ImageFormat.Png);
						byte[] data2 = BitmapToByte(bitmap2);
						bitmap2.Dispose();
						bitmap2 = ByteToBitmap(data2);
						ucScreenImageBK1.ucScreenImage1.bitmapMB = bitmap2;
						ucScreenImageBK1.ucScreenImage1.WvalMB = bitmap2.Width;
						ucScreenImageBK1.ucScreenImage1.HvalMB = bitmap2.Height;
					}
					// Frame count selects the background kind: 0 means a single static image, any
					// other value means an animation with that many frames.
					int frameCount = binaryReader.ReadInt32();
					if (frameCount == 0)
					{
						try
						{
							// Deletion errors are ignored so a missing or locked file does not
							// abort the import.
							File.Delete(GifDirectory + "\\Theme.zt");
						}
						catch
						{
						}
						// A static background has one length-prefixed image, saved as 00.png and
						// shared by bitmapBGK and imagePicture.
						length = binaryReader.ReadInt32();
						byte[] data3 = binaryReader.ReadBytes(length);
						Bitmap bitmap3 = ByteToBitmap(data3);
						bitmap3.Save(GifDirectory + "\\00.png", ImageFormat.Png);
						byte[] data4 = BitmapToByte(bitmap3);
						bitmap3.Dispose();
						bitmap3 = ByteToBitmap(data4);
						ucScreenImageBK1.ucScreenImage1.bitmapBGK = bitmap3;
						imagePicture = bitmap3;
						ImageCount = 100;
					}
					else
					{
						try
						{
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
						// All frame delays come first as one int each, then each frame as a
						// length-prefixed byte block; with frameCount 3 that is three ints
						// followed by three blocks. A negative count throws when the array is
						// created and lands in the catch.
						gifDelays = new int[frameCount];
						for (int k = 0; k < frameCount; k++)
						{
							gifDelays[k] = binaryReader.ReadInt32();
						}
						for (int l = 0; l < frameCount; l++)
						{
							byte[] data5 = binaryReader.ReadBytes(binaryReader.ReadInt32());
							imageArray.Add(ByteToBitmap(data5));
						}
						// Playback counters start at the first frame.
						isGifMode = true;
						gifCount = 0;
						ImageCount = 0;
						// Theme.zt is written with one 220 marker byte (not four as in .lzt), the
						// delay count, the delays, then each frame as a length and its bytes.
						using (FileStream fileStream2 = new FileStream(GifDirectory + "\\Theme.zt", FileMode.OpenOrCreate))
						{
							BinaryWriter binaryWriter = new BinaryWriter(fileStream2);
							binaryWriter.Write((byte)220);
							binaryWriter.Write(gifDelays.Length);
							for (int m = 0; m < gifDelays.Length; m++)
							{
								binaryWriter.Write(gifDelays[m]);
							}
							for (int n = 0; n < imageArray.Count; n++)
							{
								byte[] array = BitmapToByte((Bitmap)imageArray[n]);
								binaryWriter.Write(array.Length);
								binaryWriter.Write(array);
							}
							binaryWriter.Flush();
							binaryWriter.Close();
							binaryWriter.Dispose();
							fileStream2.Close();
							fileStream2.Dispose();
						}
					}
					// The combo mode comes from directionB by integer division: 0 gives 1, 90
					// gives 2, 180 gives 3, 270 gives 4.
					ucComboBoxA1.SetUCComboBoxMode(directionB / 90 + 1);
					buttonMS_Mode();
					isToTimer = true;
					FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
					// The last four characters are cut from the file name, so "Night.lzt" becomes
					// "Night".
					textBoxCMM.Text = fileInfo.Name.Substring(0, fileInfo.Name.Length - 4);
				}
			}
			catch
			{
				// Any exception from reading, decoding or UI updates ends here; the image state
				// cleared earlier is not restored.
				button_Click_Event(true);
				MessageBox.Show("主题文件有误，请重新选择!");
			}
			finally
			{
				binaryReader.Close();
				binaryReader.Dispose();
				fileStream.Close();
				fileStream.Dispose();
			}
			openFileDialog.Dispose();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens LCDHelp.pdf from the startup folder through the shell; if the file or a
				// viewer is missing, the error is ignored and nothing is shown.
				Process.Start(Application.StartupPath + "\\LCDHelp.pdf");
			}
			catch
			{
			}
		}

		/// <summary>
		/// Designer-pattern dispose: components are released only when disposing is true, and the
		/// base Form is always disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
