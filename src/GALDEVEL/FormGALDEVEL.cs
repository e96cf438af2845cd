/*
 * Configures themes and six info panels for a display screen of one of several sizes, keeps their
 * settings in small binary files under the startup folder, and passes UI events to an owner
 * through a delegate. The constructor wires the child controls' delegates back into this form and
 * loads the panel settings, which may wait until the shared system-info list has entries.
 * FormGALDEVELInit must then be called with the device values to set the size flags, the theme
 * file paths and the temperature unit. Each binary file starts with a marker byte (220 or 221) and
 * is read back in exactly the order it is written. A missing file is created empty, so its first
 * read throws; ModeFile.dc is then rebuilt, and the other files just keep their defaults.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using SOLTEVIA.DCUserControl;
using SOLTEVIA.Properties;
using UsbLibrary;

namespace SOLTEVIA.GALDEVEL
{
	public partial class FormGALDEVEL : Form
	{
		/// <summary>
		/// Callback into the owning form. This class passes it a numeric code plus optional
		/// arguments: 255 from the power button, and 241, 242 and 243 with the MouseEventArgs from
		/// mouse down, move and up. It is null-checked before each call.
		/// </summary>
		public FormGALDEVEL.delegateFormGALDEVEL delegateForm;

		private const int GIF_DELAYS_ARRAY_VAL = 20736;

		private const byte GifDownload = 1;

		private const byte GifNotDownload = 0;

		private const byte SysModeImage = 0;

		private const byte SysModeScreenshot = 16;

		private const byte SysModeQuhua = 32;

		/// <summary>
		/// The same relative folder that the constructor joins to the startup path for
		/// GifDirectory.
		/// </summary>
		private const string GifDirectory0 = "Data\\USBLCD\\Theme";

		/// <summary>
		/// Per-size folders under the startup path. The leading and trailing backslashes let them
		/// be appended straight to Application.StartupPath and then followed by a file name.
		/// </summary>
		private const string GifDirectoryWeb240240 = "\\Data\\USBLCD\\Web\\240240\\";

		private const string GifDirectoryWeb240320 = "\\Data\\USBLCD\\Web\\240320\\";

		private const string GifDirectoryWeb320240 = "\\Data\\USBLCD\\Web\\320240\\";

		private const string GifDirectoryWeb320320 = "\\Data\\USBLCD\\Web\\320320\\";

		private const string GifDirectoryWeb480480 = "\\Data\\USBLCD\\Web\\480480\\";

		private const string GifFtpDir240240 = "ftp://203.0.113.10/soltevia/240240/";

		private const string GifFtpDir240320 = "ftp://203.0.113.10/soltevia/240320/";

		private const string GifFtpDir320240 = "ftp://203.0.113.10/soltevia/320240/";

		private const string GifFtpDir320320 = "ftp://203.0.113.10/soltevia/480480/";

		private const string GifFtpDir480480 = "ftp://203.0.113.10/soltevia/480480/";

		private const string GifDirectoryWebMB240240 = "\\Data\\USBLCD\\Web\\MB240240\\";

		private const string GifDirectoryWebMB240320 = "\\Data\\USBLCD\\Web\\MB240320\\";

		private const string GifDirectoryWebMB320240 = "\\Data\\USBLCD\\Web\\MB320240\\";

		private const string GifDirectoryWebMB320320 = "\\Data\\USBLCD\\Web\\MB320320\\";

		private const string GifDirectoryWebMB480480 = "\\Data\\USBLCD\\Web\\MB480480\\";

		private const string GifDirectoryWebMB480Y = "\\Data\\USBLCD\\Web\\MB480Y\\";

		private const string GifFtpMBDir240240 = "ftp://203.0.113.10/soltevia/mb240240/";

		private const string GifFtpMBDir240320 = "ftp://203.0.113.10/soltevia/mb240320/";

		private const string GifFtpMBDir320240 = "ftp://203.0.113.10/soltevia/mb320240/";

		private const string GifFtpMBDir320320 = "ftp://203.0.113.10/soltevia/mb320320/";

		private const string GifFtpMBDir480480 = "ftp://203.0.113.10/soltevia/mb480480/";

		private const string GifFtpMBDir480Y = "ftp://203.0.113.10/soltevia/mb480y/";

		private int[] gifDelays;

		private const int MyUIMode_BeiJing = 1;

		private const int MyUIMode_TouPing = 2;

		private const int MyUIMode_Quhua = 3;

		/// <summary>
		/// Marker byte that begins the theme and setting files read in ReadFileTheme,
		/// ReadFileThemeSub and FormGALDEVELInit; those methods use the literal 220 rather than
		/// this constant.
		/// </summary>
		private const byte USB_PACKED_Head = 220;

		private const string fileName = "Theme.zt";

		private const string fileName1 = "config1.dc";

		private const string fileName2 = "Theme.png";

		/// <summary>
		/// Holds the six info panels' settings in this order: marker byte 221, six Int32 line
		/// values, then six length-prefixed strings. SaveFileM1_M6 writes it and M1_M6_Init reads
		/// it.
		/// </summary>
		private const string fileM1_M6 = "Data\\USBLCD\\ModeFile.dc";

		/// <summary>
		/// One theme index file per screen size; FormGALDEVELInit picks one as fileThemeFile. Each
		/// file holds marker 220, an Int32 count, an Int32 selected index, then count strings, the
		/// order ReadFileTheme reads them in.
		/// </summary>
		private const string fileTheme1 = "Data\\USBLCD\\Theme240320\\Theme.dc";

		private const string fileTheme2 = "Data\\USBLCD\\Theme320320\\Theme.dc";

		private const string fileTheme3 = "Data\\USBLCD\\Theme480480\\Theme.dc";

		private const string fileTheme4 = "Data\\USBLCD\\Theme240240\\Theme.dc";

		/// <summary>
		/// Holds marker 220 followed by an Int32. FormGALDEVELInit hands that Int32 to the
		/// system-info control as myWendu and to the third combo box.
		/// </summary>
		private const string fileSetting = "Data\\Setting";

		public int myDeviceMode = 1;

		public int myDeviceCount = 0;

		public int myDeviceJpgYSL = 95;

		public int myDevicePingMu = 1;

		/// <summary>
		/// FormGALDEVELInit sets this to 2 only when the device mode is 1 and fbl is 51; otherwise
		/// it keeps its initial 1.
		/// </summary>
		private int myDeviceSPIMode = 1;

		private string banbenhao = "";

		private int GIFSizeW = 240;

		private int GIFSizeH = 320;

		private int directionB = 0;

		/// <summary>
		/// Absolute theme folder. It stays empty until the constructor sets it, which happens
		/// before CheckDirectoryExist runs.
		/// </summary>
		private string GifDirectory = "";

		private string myVal1 = "";

		private string myName1 = "";

		private string myVal2 = "";

		private string myName2 = "";

		private string myVal3 = "";

		private string myName3 = "";

		private string myVal4 = "";

		private string myName4 = "";

		private string myVal5 = "";

		private string myName5 = "";

		private string myVal6 = "";

		private string myName6 = "";

		/// <summary>
		/// Strings read from fileThemeFile by ReadFileTheme. The list is cleared at the start of
		/// each read, so it is empty whenever the file is missing, empty or lacks the 220 marker.
		/// </summary>
		private ArrayList themeArray;

		private int lunboNow = 1;

		private int lunboCount = 0;

		private int myLunboTimer = 2;

		private bool isGifMode = false;

		private bool isToTimer = true;

		private bool isToTimerJP = true;

		private ArrayList imageArray = null;

		private Bitmap imagePicture = null;

		private int gifCount = 0;

		private int myModeUC = 1;

		private int myUIMode = 1;

		private int myUISubMode = 0;

		private int myThemeT = 1;

		/// <summary>
		/// Selected theme index from the theme file. ReadFileTheme may replace it with the value
		/// from fileThemeVal, and resets that value to 0 when it is not below the number of entries
		/// read.
		/// </summary>
		private int myTheme = 1;

		private int myMode = 0;

		private bool myText = true;

		private bool myWzxs = true;

		private bool myBjxs = true;

		private bool myTpxs = true;

		private bool mySdbl = true;

		private bool myYcbk = true;

		private bool myMbxs = true;

		private bool mySjxs = true;

		private int myTextMode = -1;

		private int myTextIndex = 1;

		private bool myText1 = false;

		private bool myText2 = false;

		private bool myText3 = false;

		private bool myText4 = false;

		private bool myText5 = false;

		private bool myText6 = false;

		private bool myTextNYR = true;

		private bool myTextSFM = true;

		private int myNYRMode = 1;

		private int mySFMMode = 1;

		private bool myTextXQ = true;

		private Font myFontNyr = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColorNyr = Color.White;

		private Font myFontSfm = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColorSfm = Color.White;

		private Font myFontXq = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColorXq = Color.White;

		private Font myFont0 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColor0 = Color.White;

		private Font myFont10 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColor10 = Color.White;

		private Font myFont11 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColor11 = Color.White;

		private Font myFont20 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColor20 = Color.White;

		private Font myFont21 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColor21 = Color.White;

		private Font myFont30 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColor30 = Color.White;

		private Font myFont31 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColor31 = Color.White;

		private Font myFont40 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColor40 = Color.White;

		private Font myFont41 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColor41 = Color.White;

		private Font myFont50 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColor50 = Color.White;

		private Font myFont51 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColor51 = Color.White;

		private Font myFont60 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColor60 = Color.White;

		private Font myFont61 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

		private Color myColor61 = Color.White;

		private bool myDanWei = false;

		private int JpX = 0;

		private int JpY = 0;

		private int JpW = 240;

		private int JpH = 320;

		private bool isToChangedText = true;

		private int TPXSCount = 0;

		private int ImageCount = 0;

		private int InfoCount = 0;

		private int ImageVal = 3;

		private int myM1M6 = 1;

		private bool isMyM1M6 = false;

		/// <summary>
		/// Path read for the selected theme index. It equals fileThemeFile unless FormGALDEVELInit
		/// received a name, which is appended directly after Theme.dc with no separator.
		/// </summary>
		private string fileThemeVal = "";

		/// <summary>
		/// Path of the size-specific theme file that supplies the entry list.
		/// </summary>
		private string fileThemeFile = "";

		private bool kaiji = false;

		private Button buttonPower;

		private UCComboBoxA ucComboBoxA1;

		private UCComboBoxA ucComboBoxA2;

		private UCComboBoxA ucComboBoxA3;

		private TextBox textBoxCMM;

		private Button buttonBCZT;

		private Button buttonDaoChu;

		private Button buttonDaoRu;

		private Button buttonBDZT;

		private Button buttonYDZT;

		private Button buttonZTSZ;

		private UCThemeSetting ucThemeSetting1;

		private UCInfoImage ucInfoImage1;

		private UCInfoImage ucInfoImage2;

		private UCInfoImage ucInfoImage3;

		private UCInfoImage ucInfoImage4;

		private UCInfoImage ucInfoImage5;

		private UCInfoImage ucInfoImage6;

		private UCScreenImageBK ucScreenImageBK1;

		private UCImageCut ucImageCut1;

		private Button buttonDWXS;

		private UCThemeLocal ucThemeLocal1;

		private UCThemeWeb ucThemeWeb1;

		private Label labelZXCG;

		private Button buttonHelp;

		private Button buttonYDMB;

		private UCThemeMask ucThemeMask1;

		public FormScreenshot formJP = null;

		/// <summary>
		/// Ratio of physical to logical screen height from GetScreenScalingFactor, taken once in
		/// the constructor.
		/// </summary>
		private double sfblJP = 1.0;

		/// <summary>
		/// These size flags are set from the fbl argument of FormGALDEVELInit and copied into the
		/// image cut, screen image and settings controls; ThemeML follows them.
		/// </summary>
		public bool is480x480 = false;

		public bool is320x320 = false;

		public bool is240x240 = false;

		/// <summary>
		/// Folder suffix for the current screen size. It defaults to 240320 and is replaced when
		/// one of the size flags is set.
		/// </summary>
		private string ThemeML = "240320\\";

		private int nowThemeLocal = 0;

		private IContainer components = null;

		/// <summary>
		/// GDI call, used here only to read the desktop's physical vertical resolution.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError = true)]
		public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

		/// <summary>
		/// Returns physical pixels over logical pixels for the screen height. A 2160-pixel physical
		/// desktop with a primary screen bounds height of 1440 under display scaling gives 1.5;
		/// with no scaling the result is 1.0. The whole-screen device context comes from a null
		/// window handle and is released before the Graphics is disposed.
		/// </summary>
		private double GetScreenScalingFactor()
		{
			Graphics graphics = Graphics.FromHwnd(IntPtr.Zero);
			IntPtr hdc = graphics.GetHdc();
			int deviceCaps = FormGALDEVEL.GetDeviceCaps(hdc, (int)DeviceCap.DESKTOPVERTRES);
			graphics.ReleaseHdc(hdc);
			graphics.Dispose();
			return (double)deviceCaps / Screen.PrimaryScreen.Bounds.Height;
		}

		/// <summary>
		/// Creates GifDirectory, including any missing parent folders, when it is absent. It must
		/// run after the constructor assigns GifDirectory.
		/// </summary>
		private void CheckDirectoryExist()
		{
			if (!Directory.Exists(this.GifDirectory))
			{
				Directory.CreateDirectory(this.GifDirectory);
			}
		}

		/// <summary>
		/// Writes the six panels' settings in the layout M1_M6_Init reads: marker 221, the six
		/// myLine values, then the six myName strings with BinaryWriter's length prefix. Any change
		/// to the order or types here needs the same change in M1_M6_Init.
		/// </summary>
		private void SaveFileM1_M6()
		{
			FileStream fileStream = new FileStream(Application.StartupPath + "\\Data\\USBLCD\\ModeFile.dc", FileMode.OpenOrCreate);
			BinaryWriter binaryWriter = new BinaryWriter(fileStream);
			binaryWriter.Write((byte)221);
			binaryWriter.Write(this.ucInfoImage1.myLine);
			binaryWriter.Write(this.ucInfoImage2.myLine);
			binaryWriter.Write(this.ucInfoImage3.myLine);
			binaryWriter.Write(this.ucInfoImage4.myLine);
			binaryWriter.Write(this.ucInfoImage5.myLine);
			binaryWriter.Write(this.ucInfoImage6.myLine);
			binaryWriter.Write(this.ucInfoImage1.myName);
			binaryWriter.Write(this.ucInfoImage2.myName);
			binaryWriter.Write(this.ucInfoImage3.myName);
			binaryWriter.Write(this.ucInfoImage4.myName);
			binaryWriter.Write(this.ucInfoImage5.myName);
			binaryWriter.Write(this.ucInfoImage6.myName);
			binaryWriter.Flush();
			binaryWriter.Close();
			binaryWriter.Dispose();
			fileStream.Close();
			fileStream.Dispose();
		}

		/// <summary>
		/// Builds default panel settings from the system-info form. Until that form's name list has
		/// entries, it pumps the message loop every 500 ms so the window keeps responding while it
		/// blocks. It then waits once more before querying.
		/// </summary>
		private void CreateFileM1_M6()
		{
			while (Form1.formSystemInfo.ucSystemInfo1.myListName.Count == 0)
			{
				Application.DoEvents();
				Thread.Sleep(500);
			}
			Thread.Sleep(500);
			int line = 0;
			this.ucInfoImage1.myLine = 0;
			this.ucInfoImage1.myName = Form1.formSystemInfo.GetSystemInfo(1, ref line);
			this.ucInfoImage2.myLine = 0;
			this.ucInfoImage2.myName = Form1.formSystemInfo.GetSystemInfo(3, ref line);
			this.ucInfoImage3.myLine = 0;
			this.ucInfoImage3.myName = Form1.formSystemInfo.GetSystemInfo(2, ref line);
			this.ucInfoImage4.myLine = 0;
			this.ucInfoImage4.myName = Form1.formSystemInfo.GetSystemInfo(4, ref line);
			this.ucInfoImage5.myLine = 0;
			this.ucInfoImage5.myName = Form1.formSystemInfo.GetSystemInfo(6, ref line);
			this.ucInfoImage6.myLine = 0;
			this.ucInfoImage6.myName = Form1.formSystemInfo.GetSystemInfo(5, ref line);
			// Saves the defaults, so the next load can read them without waiting on the
			// system-info list again.
			this.SaveFileM1_M6();
		}

		/// <summary>
		/// Sets images and fixed labels on the info panels, then loads each panel's line and name
		/// values from ModeFile.dc.
		/// </summary>
		private void M1_M6_Init()
		{
			this.ucInfoImage2.bitmap = Resources.P环H2;
			this.ucInfoImage3.bitmap = Resources.P环H3;
			this.ucInfoImage4.bitmap = Resources.P环H4;
			this.ucInfoImage5.bitmap = Resources.P环H5;
			this.ucInfoImage6.bitmap = Resources.P环H6;
			this.ucInfoImage1.Mval = "CPU温度";
			this.ucInfoImage2.Mval = "CPU频率";
			this.ucInfoImage3.Mval = "CPU占用";
			this.ucInfoImage4.Mval = "GPU温度";
			this.ucInfoImage5.Mval = "GPU频率";
			this.ucInfoImage6.Mval = "GPU占用";
			// OpenOrCreate turns a missing file into an empty one, so the first ReadByte throws
			// and the catch below rebuilds the defaults.
			FileStream fileStream = new FileStream(Application.StartupPath + "\\Data\\USBLCD\\ModeFile.dc", FileMode.OpenOrCreate);
			BinaryReader binaryReader = new BinaryReader(fileStream);
			try
			{
				// A different first byte skips loading without an exception, which leaves the
				// panels' current values and the file unchanged.
				if (binaryReader.ReadByte() == 221)
				{
					this.ucInfoImage1.myLine = binaryReader.ReadInt32();
					this.ucInfoImage2.myLine = binaryReader.ReadInt32();
					this.ucInfoImage3.myLine = binaryReader.ReadInt32();
					this.ucInfoImage4.myLine = binaryReader.ReadInt32();
					this.ucInfoImage5.myLine = binaryReader.ReadInt32();
					this.ucInfoImage6.myLine = binaryReader.ReadInt32();
					this.ucInfoImage1.myName = binaryReader.ReadString();
					this.ucInfoImage2.myName = binaryReader.ReadString();
					this.ucInfoImage3.myName = binaryReader.ReadString();
					this.ucInfoImage4.myName = binaryReader.ReadString();
					this.ucInfoImage5.myName = binaryReader.ReadString();
					this.ucInfoImage6.myName = binaryReader.ReadString();
				}
				binaryReader.Close();
				binaryReader.Dispose();
				fileStream.Close();
				fileStream.Dispose();
			}
			catch
			{
				// The streams are closed first because CreateFileM1_M6 reopens the same file for
				// writing through SaveFileM1_M6.
				binaryReader.Close();
				binaryReader.Dispose();
				fileStream.Close();
				fileStream.Dispose();
				this.CreateFileM1_M6();
			}
			// Each panel is refreshed with state 100 and empty text; if the call throws, the catch
			// makes the same call once more.
			try
			{
				this.ucInfoImage1.SetUCState(100, "", "", "");
			}
			catch
			{
				this.ucInfoImage1.SetUCState(100, "", "", "");
			}
			try
			{
				this.ucInfoImage2.SetUCState(100, "", "", "");
			}
			catch
			{
				this.ucInfoImage2.SetUCState(100, "", "", "");
			}
			try
			{
				this.ucInfoImage3.SetUCState(100, "", "", "");
			}
			catch
			{
				this.ucInfoImage3.SetUCState(100, "", "", "");
			}
			try
			{
				this.ucInfoImage4.SetUCState(100, "", "", "");
			}
			catch
			{
				this.ucInfoImage4.SetUCState(100, "", "", "");
			}
			try
			{
				this.ucInfoImage5.SetUCState(100, "", "", "");
			}
			catch
			{
				this.ucInfoImage5.SetUCState(100, "", "", "");
			}
			try
			{
				this.ucInfoImage6.SetUCState(100, "", "", "");
			}
			catch
			{
				this.ucInfoImage6.SetUCState(100, "", "", "");
			}
		}

		/// <summary>
		/// The order of steps matters. The controls exist only after InitializeComponent. The
		/// panels are loaded, which may mean waiting for system info, before the screenshot form is
		/// created. GifDirectory is set before CheckDirectoryExist runs.
		/// </summary>
		public FormGALDEVEL()
		{
			this.InitializeComponent();
			this.sfblJP = this.GetScreenScalingFactor();
			// A fully transparent border colour on the flat buttons, so only their background
			// images show.
			this.buttonBDZT.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonYDZT.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonZTSZ.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonYDMB.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonDWXS.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonHelp.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonPower.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.M1_M6_Init();
			// The screenshot form reports back through UpDateFormScreenshot. The theme panels and
			// the settings control likewise call ThemeLocal, ThemeWeb, ThemeSetting and ThemeMask
			// on this form.
			this.formJP = new FormScreenshot();
			this.formJP.ucdelegateForm = new FormScreenshot.delegateFormScreenshot(this.UpDateFormScreenshot);
			this.ucThemeLocal1.delegateLocal = new UCThemeLocal.delegateThemeLocal(this.ThemeLocal);
			this.ucThemeWeb1.delegateWeb = new UCThemeWeb.delegateThemeWeb(this.ThemeWeb);
			this.ucThemeSetting1.delegateUCSetting = new UCThemeSetting.delegateUCThemeSetting(this.ThemeSetting);
			this.ucThemeMask1.delegateMask = new UCThemeMask.delegateThemeMask(this.ThemeMask);
			this.GifDirectory = Application.StartupPath + "\\Data\\USBLCD\\Theme";
			// Each combo box takes an eight-slot name array. myCount is set to the number of
			// filled leading slots: four angles for the first two boxes and two units for the
			// third.
			this.ucComboBoxA1.myCount = 4;
			this.ucComboBoxA1.SetBoxNameArray(new string[]
			{
				"0°",
				"90°",
				"180°",
				"270°",
				"",
				"",
				"",
				""
			});
			this.ucComboBoxA1.pointImg = Resources.P下拉框底图4X;
			this.ucComboBoxA1.ucComboBoxA = new UCComboBoxA.delegateUCComboBoxA(this.UpDateUCComboBox1);
			this.ucComboBoxA2.myCount = 4;
			this.ucComboBoxA2.SetBoxNameArray(new string[]
			{
				"0°",
				"90°",
				"180°",
				"270°",
				"",
				"",
				"",
				""
			});
			this.ucComboBoxA2.pointImg = Resources.P下拉框底图4X;
			this.ucComboBoxA2.ucComboBoxA = new UCComboBoxA.delegateUCComboBoxA(this.UpDateUCComboBox2);
			this.ucComboBoxA3.myCount = 2;
			this.ucComboBoxA3.SetBoxNameArray(new string[]
			{
				"℃",
				"℉",
				"",
				"",
				"",
				"",
				"",
				""
			});
			this.ucComboBoxA3.pointImg = Resources.P下拉框底图2X;
			this.ucComboBoxA3.ucComboBoxA = new UCComboBoxA.delegateUCComboBoxA(this.UpDateUCComboBox3);
			this.ucImageCut1.ucImageCut = new UCImageCut.delegateUCImageCut(this.UpDateUCImageCut);
			this.CheckDirectoryExist();
			this.imageArray = new ArrayList();
			this.themeArray = new ArrayList();
			// The local theme panel and the screen image stay hidden until FormGALDEVELInit shows
			// them.
			this.formJP.Hide();
			this.ucThemeLocal1.Hide();
			this.ucScreenImageBK1.Hide();
		}

		/// <summary>
		/// Sets up the form for a device. fbl selects the screen size, and m, count, ysl and pm are
		/// stored as given. A non-null name selects a second theme file for the index. Example: fbl
		/// 72 sets is480x480, ThemeML 480480\\ and fileThemeFile ...\\Theme480480\\Theme.dc; with
		/// name "1", fileThemeVal becomes ...\\Theme480480\\Theme.dc1.
		/// </summary>
		public void FormGALDEVELInit(int fbl, int m = 1, int count = 0, int ysl = 95, int pm = 1, string name = null)
		{
			this.myDeviceMode = m;
			this.myDeviceCount = count;
			this.myDeviceJpgYSL = ysl;
			this.myDevicePingMu = pm;
			// pm 5 forces fbl to 50, so the check for 51 below cannot then pass.
			if (pm == 5)
			{
				fbl = 50;
			}
			if (this.myDeviceMode == 1 && fbl == 51)
			{
				this.myDeviceSPIMode = 2;
			}
			this.buttonBDZT.Enabled = true;
			this.buttonZTSZ.Enabled = true;
			this.buttonYDZT.Enabled = true;
			this.buttonYDMB.Enabled = true;
			this.is480x480 = (fbl == 72);
			if (fbl == 100 || fbl == 101)
			{
				this.is320x320 = true;
			}
			if (fbl == 36 || fbl == 37)
			{
				this.is240x240 = true;
			}
			this.ucImageCut1.is480x480 = this.is480x480;
			this.ucScreenImageBK1.ucScreenImage1.is480x480 = this.is480x480;
			this.ucThemeSetting1.ucTouPingXianShi1.is480x480 = this.is480x480;
			this.ucImageCut1.is320x320 = this.is320x320;
			this.ucScreenImageBK1.ucScreenImage1.is320x320 = this.is320x320;
			this.ucThemeSetting1.ucTouPingXianShi1.is320x320 = this.is320x320;
			this.ucImageCut1.is240x240 = this.is240x240;
			this.ucScreenImageBK1.ucScreenImage1.is240x240 = this.is240x240;
			this.ucThemeSetting1.ucTouPingXianShi1.is240x240 = this.is240x240;
			this.ucScreenImageBK1.ucScreenImage1.myDevicePingMu = pm;
			if (this.is320x320)
			{
				// Only the 320x320 size resizes the screenshot form, to 320 by 320.
				this.formJP.Width = (this.formJP.Height = 320);
				this.ThemeML = "320320\\";
			}
			if (this.is480x480)
			{
				this.ThemeML = "480480\\";
			}
			if (this.is240x240)
			{
				this.ThemeML = "240240\\";
			}
			this.ucThemeLocal1.Show();
			this.ucScreenImageBK1.Show();
			// Any exception from the theme or setting reads is swallowed and earlier values stay
			// in place; the button refresh below runs either way.
			try
			{
				if (this.is320x320)
				{
					if (name != null)
					{
						this.fileThemeVal = Application.StartupPath + "\\Data\\USBLCD\\Theme320320\\Theme.dc" + name;
					}
					else
					{
						this.fileThemeVal = Application.StartupPath + "\\Data\\USBLCD\\Theme320320\\Theme.dc";
					}
					this.fileThemeFile = Application.StartupPath + "\\Data\\USBLCD\\Theme320320\\Theme.dc";
				}
				else if (this.is480x480)
				{
					if (name != null)
					{
						this.fileThemeVal = Application.StartupPath + "\\Data\\USBLCD\\Theme480480\\Theme.dc" + name;
					}
					else
					{
						this.fileThemeVal = Application.StartupPath + "\\Data\\USBLCD\\Theme480480\\Theme.dc";
					}
					this.fileThemeFile = Application.StartupPath + "\\Data\\USBLCD\\Theme480480\\Theme.dc";
				}
				else if (this.is240x240)
				{
					if (name != null)
					{
						this.fileThemeVal = Application.StartupPath + "\\Data\\USBLCD\\Theme240240\\Theme.dc" + name;
					}
					else
					{
						this.fileThemeVal = Application.StartupPath + "\\Data\\USBLCD\\Theme240240\\Theme.dc";
					}
					this.fileThemeFile = Application.StartupPath + "\\Data\\USBLCD\\Theme240240\\Theme.dc";
				}
				else
				{
					if (name != null)
					{
						this.fileThemeVal = Application.StartupPath + "\\Data\\USBLCD\\Theme240320\\Theme.dc" + name;
					}
					else
					{
						this.fileThemeVal = Application.StartupPath + "\\Data\\USBLCD\\Theme240320\\Theme.dc";
					}
					this.fileThemeFile = Application.StartupPath + "\\Data\\USBLCD\\Theme240320\\Theme.dc";
				}
				// Loads the entry list. Because bl is true, it also takes the selected index from
				// fileThemeVal whenever a name made that path differ.
				this.ReadFileTheme(true);
				FileStream fileStream = new FileStream(Application.StartupPath + "\\Data\\Setting", FileMode.OpenOrCreate);
				BinaryReader binaryReader = new BinaryReader(fileStream);
				try
				{
					// The unit value is shared with the system-info control and shown in the third
					// combo box. A short or empty file simply skips this step.
					if (binaryReader.ReadByte() == 220)
					{
						int num = binaryReader.ReadInt32();
						Form1.formSystemInfo.ucSystemInfo1.myWendu = num;
						this.ucComboBoxA3.SetUCComboBoxMode(num);
					}
				}
				catch
				{
				}
				binaryReader.Close();
				binaryReader.Dispose();
				fileStream.Close();
				fileStream.Dispose();
			}
			catch
			{
			}
			// Refreshes the buttons and the theme panels' display now that the size and theme are
			// known.
			this.button_Click(false);
			this.button_Click_Event(false);
			this.ucThemeLocal1.Reset_Button();
			this.ucThemeWeb1.Display_Button();
			this.ucThemeMask1.Display_Button();
		}

		/// <summary>
		/// Adds one extended window style bit to the window this form creates. The bit is ORed in,
		/// so the base class's styles remain.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				createParams.ExStyle |= 33554432;
				return createParams;
			}
		}

		/// <summary>
		/// Fills themeArray from fileThemeFile and sets myTheme from that file. When bl is true and
		/// fileThemeVal differs, the second file supplies only the index, which is reset to 0
		/// unless it is below the entry count: with 5 entries, a stored 7 becomes 0. The first
		/// file's own index is not range-checked.
		/// </summary>
		public void ReadFileTheme(bool bl = true)
		{
			this.themeArray.Clear();
			FileStream fileStream = new FileStream(this.fileThemeFile, FileMode.OpenOrCreate);
			BinaryReader binaryReader = new BinaryReader(fileStream);
			try
			{
				if (binaryReader.ReadByte() == 220)
				{
					int count = binaryReader.ReadInt32();
					this.myTheme = binaryReader.ReadInt32();
					for (int i = 0; i < count; i++)
					{
						this.themeArray.Add(binaryReader.ReadString());
					}
				}
				// Runs after the list is read so the second index can be checked against its
				// count. A throw while reading the first file skips this step.
				if (bl)
				{
					if (!this.fileThemeFile.Equals(this.fileThemeVal))
					{
						FileStream fileStream2 = new FileStream(this.fileThemeVal, FileMode.OpenOrCreate);
						BinaryReader binaryReader2 = new BinaryReader(fileStream2);
						try
						{
							if (binaryReader2.ReadByte() == 220)
							{
								this.myTheme = binaryReader2.ReadInt32();
								if (this.myTheme >= this.themeArray.Count)
								{
									this.myTheme = 0;
								}
							}
						}
						catch
						{
						}
						binaryReader2.Close();
						binaryReader2.Dispose();
						fileStream2.Close();
						fileStream2.Dispose();
					}
				}
			}
			catch
			{
			}
			binaryReader.Close();
			binaryReader.Dispose();
			fileStream.Close();
			fileStream.Dispose();
		}

		/// <summary>
		/// Re-reads only the selected index from fileThemeFile, skipping past the count. themeArray
		/// and fileThemeVal are left unchanged.
		/// </summary>
		public void ReadFileThemeSub()
		{
			FileStream fileStream = new FileStream(this.fileThemeFile, FileMode.OpenOrCreate);
			BinaryReader binaryReader = new BinaryReader(fileStream);
			try
			{
				if (binaryReader.ReadByte() == 220)
				{
					binaryReader.ReadInt32();
					this.myTheme = binaryReader.ReadInt32();
				}
			}
			catch
			{
			}
			binaryReader.Close();
			binaryReader.Dispose();
			fileStream.Close();
			fileStream.Dispose();
		}

		/// <summary>
		/// Callback from the screenshot form. Mode 0 sets myYcbk and updates the settings button to
		/// match; any other mode copies the reported x and y into the position text boxes.
		/// </summary>
		private void UpDateFormScreenshot(int mode, int x, int y)
		{
			if (mode == 0)
			{
				this.myYcbk = true;
				this.ucThemeSetting1.ucTouPingXianShi1.buttonXSBK_Set(this.myYcbk);
				return;
			}
			this.ucThemeSetting1.ucTouPingXianShi1.textBoxX.Text = x.ToString();
			this.ucThemeSetting1.ucTouPingXianShi1.textBoxY.Text = y.ToString();
		}

		/// <summary>
		/// Hands code 255 to the owner; nothing else happens here.
		/// </summary>
		private void buttonPower_Click(object sender, EventArgs e)
		{
			if (this.delegateForm != null)
			{
				this.delegateForm(255, null, null, null);
			}
		}

		/// <summary>
		/// Hovering swaps the power button's image, and MouseLeave restores it.
		/// </summary>
		private void buttonPower_MouseEnter(object sender, EventArgs e)
		{
			this.buttonPower.BackgroundImage = Resources.Alogout选中;
		}

		private void buttonPower_MouseLeave(object sender, EventArgs e)
		{
			this.buttonPower.BackgroundImage = Resources.Alogout默认;
		}

		/// <summary>
		/// Forwards the mouse event to the owner, then resets the mode of all three combo boxes
		/// whenever the form background is clicked.
		/// </summary>
		private void FormGALDEVEL_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.delegateForm != null)
			{
				this.delegateForm(241, null, e, null);
			}
			this.ucComboBoxA1.ReSetUCComboBoxMode();
			this.ucComboBoxA2.ReSetUCComboBoxMode();
			this.ucComboBoxA3.ReSetUCComboBoxMode();
		}

		private void FormGALDEVEL_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.delegateForm != null)
			{
				this.delegateForm(242, null, e, null);
			}
		}

		private void FormGALDEVEL_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.delegateForm != null)
			{
				this.delegateForm(243, null, e, null);
			}
		}

		/// <summary>
		/// Shows one of four panels and highlights its button. Every button image is first reset to
		/// its plain version. Mode 1 to 4 then shows ucThemeLocal1, ucThemeWeb1, ucThemeSetting1 or
		/// ucThemeMask1 and hides the other three. Any other mode leaves all buttons plain and the
		/// panels' visibility unchanged.
		/// </summary>
		private void ButtonNewMode(int mode)
		{
			this.buttonBDZT.BackgroundImage = Resources.P本地主题;
			this.buttonYDZT.BackgroundImage = Resources.p云端主题;
			this.buttonZTSZ.BackgroundImage = Resources.P主题设置;
			this.buttonYDMB.BackgroundImage = Resources.P云端蒙板;
			switch (mode)
			{
			case 1:
				this.buttonBDZT.BackgroundImage = Resources.P本地主题a;
				this.ucThemeWeb1.Hide();
				this.ucThemeMask1.Hide();
				this.ucThemeSetting1.Hide();
				this.ucThemeLocal1.Show();
				return;
			case 2:
				this.buttonYDZT.BackgroundImage = Resources.P云端主题a;
				this.ucThemeLocal1.Hide();
				this.ucThemeMask1.Hide();
				this.ucThemeSetting1.Hide();
				this.ucThemeWeb1.Show();
				return;
			case 3:
				this.buttonZTSZ.BackgroundImage = Resources.P主题设置a;
				this.ucThemeLocal1.Hide();
				this.ucThemeWeb1.Hide();
				this.ucThemeMask1.Hide();
				this.ucThemeSetting1.Show();
				return;
			case 4:
				this.buttonYDMB.BackgroundImage = Resources.P云端蒙板a;
				this.ucThemeLocal1.Hide();
				this.ucThemeWeb1.Hide();
				this.ucThemeSetting1.Hide();
				this.ucThemeMask1.Show();
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Stores mode 1 in myModeUC before switching panels, so the stored mode and the visible
		/// panel stay in step.
		/// </summary>
		private void buttonBDZT_Click(object sender, EventArgs e)
		{
			this.myModeUC = 1;
			this.ButtonNewMode(this.myModeUC);
		}
	}
}
