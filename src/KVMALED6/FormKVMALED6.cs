/*
 * A borderless WinForms panel that edits colour, brightness and mode settings for ten channels and
 * hands every outgoing packet to the host through the single delegateForm callback. Sliders, the
 * colour wheel, colour and mode buttons first update the shared fields (rgbR1/G1/B1, myBrightness,
 * myMode, myChannel). SendLEDData then builds a payload, SendDeviceData prefixes it with
 * cmd/ch/mode, and the values are copied into the per-channel arrays of selected channels and
 * written to proMode.dc. The constructor must run CheckDirectoryExist before InitData, because the
 * file path depends on KVMALED6_All_ML. Slot files 0proMode.dc to 4proMode.dc are loaded by click
 * and saved by holding the right button, which relies on the host calling MyTimer_Event
 * periodically.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using SOLTEVIA.Properties;
namespace SOLTEVIA.KVMALED6
{
	public class FormKVMALED6 : Form
	{
		/// <summary>
		/// The host callback's signature. This form passes 255 for buttonPower, 241/242/243 with
		/// the MouseEventArgs in data for window mouse down/move/up, and 16 with a byte array in
		/// info and the form itself in form.
		/// </summary>
		public delegate void delegateFormKVMALED6(int cmd, object info = null, object data = null, object form = null);

		/// <summary>
		/// Every call site checks for null first, so with no handler attached, clicks and packets
		/// have no effect outside this form.
		/// </summary>
		public FormKVMALED6.delegateFormKVMALED6 delegateForm;

		public const ushort USB_ID = 1;

		public const byte USB_PACKED_Head = 220;

		public const byte USB_PACKED_Head1 = 221;

		/// <summary>
		/// Command byte of the on/off packet built by SendLEDDataOnOff.
		/// </summary>
		public const byte USB_PACKED_ONOFF = 0;

		/// <summary>
		/// Command byte of the 3-byte request sent by SendStateData.
		/// </summary>
		public const byte USB_PACKED_STATE = 1;

		/// <summary>
		/// Command byte of the slot packet from SendLEDMSData, whose ch byte carries the slot
		/// number.
		/// </summary>
		public const byte USB_PACKED_LEDMS = 104;

		private const byte USB_PACKED_FAN = 6;

		/// <summary>
		/// Command byte of the colour/mode packet built by SendLEDData.
		/// </summary>
		private const byte USB_PACKED_LED = 16;

		private const byte USB_PACKED_GET_STATE = 2;

		private const byte USB_PACKED_AUDIO = 4;

		/// <summary>
		/// Length of every per-channel array and bound of every channel loop; the 61-byte file
		/// record and the packet payloads are sized from it.
		/// </summary>
		private const byte USB_LED_COUNT = 10;

		/// <summary>
		/// Colour components per channel in myRGB, stored R, G, B.
		/// </summary>
		private const byte USB_LED_RGB = 3;

		private const string KVMALED6_ML = "Data\\KVMALED6\\";

		private const string FileName = "proMode.dc";

		/// <summary>
		/// Absolute directory with a trailing backslash, set by CheckDirectoryExist; all file paths
		/// are this plus a file name.
		/// </summary>
		private string KVMALED6_All_ML;

		/// <summary>
		/// Set by buttonWBSR_Click. While true, channel flag 8 is 1, channels 0-7 are cleared, and
		/// the buttonDGX1-3 handlers return early.
		/// </summary>
		private bool my_6_10_Ch = false;

		/// <summary>
		/// Brightness on a 0-100 scale, derived from the 0-255 slider in ucScrollWDelegate.
		/// </summary>
		public byte myBrightness = 100;

		/// <summary>
		/// Sent as the second byte of every SendLEDData payload.
		/// </summary>
		public byte mySpeed = 1;

		/// <summary>
		/// Mode code sent in the header of LED and on/off packets: 0-10 from button2-button12,
		/// 201-203 from buttonDGX1-3. Code 100 is only passed briefly to ButtonMode_Click.
		/// </summary>
		public int myMode = 2;

		/// <summary>
		/// Current colour components; they are cast to byte when sent or stored.
		/// </summary>
		public int rgbR1 = 255;

		public int rgbG1 = 0;

		public int rgbB1 = 0;

		/// <summary>
		/// Selection flag per channel, 1 = selected. SetMyChannel and ClrMyChannel touch indices
		/// 0-7 only, index 8 follows my_6_10_Ch, and no method here changes index 9.
		/// </summary>
		public byte[] myChannel = new byte[]
		{
			1,
			1,
			1,
			1,
			1,
			1,
			1,
			1,
			0,
			1
		};

		/// <summary>
		/// Per-channel on/off bytes: set by the colour wheel's on/off callback, persisted, and sent
		/// in the on/off and slot packets.
		/// </summary>
		public byte[] myOnOff = new byte[]
		{
			1,
			1,
			1,
			1,
			1,
			1,
			1,
			1,
			1,
			1
		};

		/// <summary>
		/// Per-channel mode, refreshed for selected channels after each SendLEDData.
		/// </summary>
		public byte[] myModeS = new byte[]
		{
			1,
			1,
			1,
			1,
			1,
			1,
			1,
			1,
			1,
			1
		};

		/// <summary>
		/// Per-channel brightness (0-100), refreshed like myModeS.
		/// </summary>
		public byte[] myBrightnessS = new byte[]
		{
			100,
			100,
			100,
			100,
			100,
			100,
			100,
			100,
			100,
			100
		};

		/// <summary>
		/// Per-channel R, G, B, refreshed like myModeS and written channel by channel to the files.
		/// </summary>
		public byte[,] myRGB = new byte[,]
		{
			{255, 0, 0},
			{255, 0, 0},
			{255, 0, 0},
			{255, 0, 0},
			{255, 0, 0},
			{255, 0, 0},
			{255, 0, 0},
			{255, 0, 0},
			{255, 0, 0},
			{255, 0, 0}
		};

		/// <summary>
		/// Marks a send in progress. The send methods sleep 1 ms when it is set but then send
		/// anyway, while SendStateData skips its send instead.
		/// </summary>
		private bool isSendData = false;

		/// <summary>
		/// True while the right button is held on buttonKJMS or buttonMS1-4; further right presses
		/// are ignored until mouse up or leaving the button.
		/// </summary>
		private bool keyRDown = false;

		/// <summary>
		/// Timer ticks counted during a hold; reaching 8 saves the slot.
		/// </summary>
		private int longTimer = 0;

		/// <summary>
		/// Slot number 0-4 of the held button, used to build the file name at save time.
		/// </summary>
		private int nowButton = 0;

		private bool isStartTimer = false;

		/// <summary>
		/// Ticks left before label1 is hidden again; set to 16 after a save and counted down in
		/// MyTimer_Event.
		/// </summary>
		private int hideCount = 0;

		private Button buttonPower;

		private Button buttonDGJH;

		private Button buttonWBSR;

		private Button button1;

		private Button button2;

		private Button button3;

		private Button button4;

		private Button button5;

		private Button button6;

		private Button button7;

		private Button button8;

		private Button button9;

		private Button button10;

		private Button button11;

		private Button button12;

		private Button buttonDGX1;

		private Button buttonDGX2;

		private Button buttonDGX3;

		private Button buttonTK0;

		private Button buttonTK1;

		private Button buttonTK2;

		private Button buttonTK3;

		private Button buttonTK4;

		private Button buttonKJMS;

		private Button buttonMS1;

		private Button buttonMS2;

		private Button buttonMS3;

		private Button buttonMS4;

		private Button buttonC1;

		private Button buttonC2;

		private Button buttonC3;

		private Button buttonC4;

		private Button buttonC5;

		private Button buttonC6;

		private Button buttonC7;

		private Button buttonC8;

		private Label label1;

		private DCUserControl.UCScrollA ucScrollAR;

		private DCUserControl.UCScrollA ucScrollAG;

		private DCUserControl.UCScrollA ucScrollAB;

		private DCUserControl.UCScrollA ucScrollA;

		public Label labelB;

		public Label labelG;

		public Label labelR;

		private DCUserControl.UCColorA ucColorA1;

		private IContainer components = null;

		/// <summary>
		/// Gives every flat button a fully transparent border colour (alpha 0), so no border
		/// outline shows around the images.
		/// </summary>
		private void ClearButtonBouns()
		{
			this.buttonPower.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonTK0.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonTK1.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonTK2.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonTK3.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonTK4.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonDGJH.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonWBSR.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.button1.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.button2.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.button3.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.button4.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.button5.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.button6.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.button7.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.button8.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.button9.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.button10.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.button11.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.button12.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonDGX1.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonDGX2.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonDGX3.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonC1.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonC2.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonC3.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonC4.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonC5.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonC6.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonC7.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonC8.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonKJMS.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonMS1.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonMS2.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonMS3.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
			this.buttonMS4.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
		}

		/// <summary>
		/// Sets the green, blue and brightness sliders to match the default colour 255,0,0 at full
		/// level. The callbacks are attached only afterwards, so these initial settings cannot
		/// reach the handlers.
		/// </summary>
		private void InitControl()
		{
			this.ucScrollAG.SetUCScrollA(0);
			this.ucScrollAB.SetUCScrollA(0);
			this.ucScrollA.SetUCScrollA(255);
			this.ucColorA1.upDateUCColor = new DCUserControl.UCColorA.delegate_UCColorA(this.ucColor1Delegate);
			this.ucColorA1.upDateUCColorOnoff = new DCUserControl.UCColorA.delegate_UCColorOnoff(this.ucColor2Delegate);
			this.ucScrollAR.upDateUCScroll = new DCUserControl.UCScrollA.delegate_UCScrollA(this.ucScrollRDelegate);
			this.ucScrollAG.upDateUCScroll = new DCUserControl.UCScrollA.delegate_UCScrollA(this.ucScrollGDelegate);
			this.ucScrollAB.upDateUCScroll = new DCUserControl.UCScrollA.delegate_UCScrollA(this.ucScrollBDelegate);
			this.ucScrollA.upDateUCScroll = new DCUserControl.UCScrollA.delegate_UCScrollA(this.ucScrollWDelegate);
		}
		
		/// <summary>
		/// Order matters: controls must exist before their images and borders are touched, and the
		/// directory path must be set before InitData opens the file.
		/// </summary>
		public FormKVMALED6()
		{
			this.InitializeComponent();
			this.ClearButtonBouns();
			this.CheckDirectoryExist();
			this.InitData();
			this.InitControl();
		}

		/// <summary>
		/// Adds WS_EX_COMPOSITED (0x02000000) to the window style, so the form and its child
		/// controls are painted bottom-to-top with double buffering.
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
		/// Sends command 255 to the host; this form takes no other action.
		/// </summary>
		private void buttonPower_Click(object sender, EventArgs e)
		{
			if (this.delegateForm != null)
			{
				this.delegateForm(255, null, null, null);
			}
		}

		private void buttonPower_MouseEnter(object sender, EventArgs e)
		{
			this.buttonPower.BackgroundImage = Resources.Alogout选中;
		}

		private void buttonPower_MouseLeave(object sender, EventArgs e)
		{
			this.buttonPower.BackgroundImage = Resources.Alogout默认;
		}

		/// <summary>
		/// These three handlers only forward the form's own mouse events to the host, with the
		/// event args in the data argument.
		/// </summary>
		private void FormKVMALED6_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.delegateForm != null)
			{
				this.delegateForm(241, null, e, null);
			}
		}

		private void FormKVMALED6_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.delegateForm != null)
			{
				this.delegateForm(242, null, e, null);
			}
		}

		private void FormKVMALED6_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.delegateForm != null)
			{
				this.delegateForm(243, null, e, null);
			}
		}

		/// <summary>
		/// Selects channels 0-7 (Length - 2 = 8 entries) and leaves flags 8 and 9 alone; only
		/// channels 0-4 have a button whose image is restored.
		/// </summary>
		public void SetMyChannel()
		{
			for (int i = 0; i < this.myChannel.Length - 2; i++)
			{
				this.myChannel[i] = 1;
			}
			this.buttonTK0.BackgroundImage = Resources.D1头盔1;
			this.buttonTK1.BackgroundImage = Resources.D1头盔2;
			this.buttonTK2.BackgroundImage = Resources.D1头盔3;
			this.buttonTK3.BackgroundImage = Resources.D1头盔4;
			this.buttonTK4.BackgroundImage = Resources.D1头盔5;
			this.buttonDGJH.BackgroundImage = Resources.D1灯光聚合a;
		}

		/// <summary>
		/// Mirror of SetMyChannel: it deselects channels 0-7 and blanks the five channel button
		/// images.
		/// </summary>
		public void ClrMyChannel()
		{
			for (int i = 0; i < this.myChannel.Length - 2; i++)
			{
				this.myChannel[i] = 0;
			}
			this.buttonTK0.BackgroundImage = null;
			this.buttonTK1.BackgroundImage = null;
			this.buttonTK2.BackgroundImage = null;
			this.buttonTK3.BackgroundImage = null;
			this.buttonTK4.BackgroundImage = null;
			this.buttonDGJH.BackgroundImage = Resources.D1灯光聚合;
		}

		/// <summary>
		/// Toggles channel 0 and its image. Sends no packet, so the new selection only reaches the
		/// device with the next colour or mode change.
		/// </summary>
		private void buttonTK0_Click(object sender, EventArgs e)
		{
			if (this.myChannel[0] == 1)
			{
				this.myChannel[0] = 0;
				this.buttonTK0.BackgroundImage = null;
			}
			else
			{
				this.myChannel[0] = 1;
				this.buttonTK0.BackgroundImage = Resources.D1头盔1;
			}
			// buttonDGJH shows its selected image only when channels 0-4 are all selected;
			// channels 5-7 are not checked.
			if (this.myChannel[0] == 1 && this.myChannel[1] == 1 && this.myChannel[2] == 1 && this.myChannel[3] == 1 && this.myChannel[4] == 1)
			{
				this.buttonDGJH.BackgroundImage = Resources.D1灯光聚合a;
			}
			else
			{
				this.buttonDGJH.BackgroundImage = Resources.D1灯光聚合;
			}
			// With my_6_10_Ch true, buttonWBSR_Click takes its turn-off branch and clears flag 8,
			// so choosing a channel leaves that mode.
			if (this.my_6_10_Ch)
			{
				this.buttonWBSR_Click(null, null);
			}
		}

		/// <summary>
		/// Same as buttonTK0_Click for channel 1.
		/// </summary>
		private void buttonTK1_Click(object sender, EventArgs e)
		{
			if (this.myChannel[1] == 1)
			{
				this.myChannel[1] = 0;
				this.buttonTK1.BackgroundImage = null;
			}
			else
			{
				this.myChannel[1] = 1;
				this.buttonTK1.BackgroundImage = Resources.D1头盔2;
			}
			if (this.myChannel[0] == 1 && this.myChannel[1] == 1 && this.myChannel[2] == 1 && this.myChannel[3] == 1 && this.myChannel[4] == 1)
			{
				this.buttonDGJH.BackgroundImage = Resources.D1灯光聚合a;
			}
			else
			{
				this.buttonDGJH.BackgroundImage = Resources.D1灯光聚合;
			}
			if (this.my_6_10_Ch)
			{
				this.buttonWBSR_Click(null, null);
			}
		}

		/// <summary>
		/// Same as buttonTK0_Click for channel 2.
		/// </summary>
		private void buttonTK2_Click(object sender, EventArgs e)
		{
			if (this.myChannel[2] == 1)
			{
				this.myChannel[2] = 0;
				this.buttonTK2.BackgroundImage = null;
			}
			else
			{
				this.myChannel[2] = 1;
				this.buttonTK2.BackgroundImage = Resources.D1头盔3;
			}
			if (this.myChannel[0] == 1 && this.myChannel[1] == 1 && this.myChannel[2] == 1 && this.myChannel[3] == 1 && this.myChannel[4] == 1)
			{
				this.buttonDGJH.BackgroundImage = Resources.D1灯光聚合a;
			}
			else
			{
				this.buttonDGJH.BackgroundImage = Resources.D1灯光聚合;
			}
			if (this.my_6_10_Ch)
			{
				this.buttonWBSR_Click(null, null);
			}
		}

		/// <summary>
		/// Same as buttonTK0_Click for channel 3.
		/// </summary>
		private void buttonTK3_Click(object sender, EventArgs e)
		{
			if (this.myChannel[3] == 1)
			{
				this.myChannel[3] = 0;
				this.buttonTK3.BackgroundImage = null;
			}
			else
			{
				this.myChannel[3] = 1;
				this.buttonTK3.BackgroundImage = Resources.D1头盔4;
			}
			if (this.myChannel[0] == 1 && this.myChannel[1] == 1 && this.myChannel[2] == 1 && this.myChannel[3] == 1 && this.myChannel[4] == 1)
			{
				this.buttonDGJH.BackgroundImage = Resources.D1灯光聚合a;
			}
			else
			{
				this.buttonDGJH.BackgroundImage = Resources.D1灯光聚合;
			}
			if (this.my_6_10_Ch)
			{
				this.buttonWBSR_Click(null, null);
			}
		}

		/// <summary>
		/// Same as buttonTK0_Click for channel 4.
		/// </summary>
		private void buttonTK4_Click(object sender, EventArgs e)
		{
			if (this.myChannel[4] == 1)
			{
				this.myChannel[4] = 0;
				this.buttonTK4.BackgroundImage = null;
			}
			else
			{
				this.myChannel[4] = 1;
				this.buttonTK4.BackgroundImage = Resources.D1头盔5;
			}
			if (this.myChannel[0] == 1 && this.myChannel[1] == 1 && this.myChannel[2] == 1 && this.myChannel[3] == 1 && this.myChannel[4] == 1)
			{
				this.buttonDGJH.BackgroundImage = Resources.D1灯光聚合a;
			}
			else
			{
				this.buttonDGJH.BackgroundImage = Resources.D1灯光聚合;
			}
			if (this.my_6_10_Ch)
			{
				this.buttonWBSR_Click(null, null);
			}
		}

		/// <summary>
		/// Selects channels 0-7 first. The following buttonWBSR_Click only clears flag 8 in its
		/// turn-off branch, so the selection made here survives.
		/// </summary>
		private void buttonDGJH_Click(object sender, EventArgs e)
		{
			this.SetMyChannel();
			if (this.my_6_10_Ch)
			{
				this.buttonWBSR_Click(null, null);
			}
		}

		/// <summary>
		/// Toggles my_6_10_Ch. Turning it on also clears channels 0-7, leaving flag 8 as the only
		/// selection changed here; neither branch sends a packet.
		/// </summary>
		private void buttonWBSR_Click(object sender, EventArgs e)
		{
			if (this.my_6_10_Ch)
			{
				this.my_6_10_Ch = false;
				this.buttonWBSR.BackgroundImage = Resources.D1外部输出;
				this.myChannel[8] = 0;
			}
			else
			{
				this.my_6_10_Ch = true;
				this.buttonWBSR.BackgroundImage = Resources.D1外部输出a;
				this.myChannel[8] = 1;
				this.ClrMyChannel();
			}
		}

		/// <summary>
		/// The parameters arrive as (r, b, g): the second is blue and the third green. The call
		/// updates the labels, the three sliders and the shared colour, then sends and saves.
		/// </summary>
		private void ucColor1Delegate(int r, int b, int g)
		{
			this.rgbR1 = r;
			this.rgbG1 = g;
			this.rgbB1 = b;
			this.labelR.Text = r.ToString();
			this.labelG.Text = g.ToString();
			this.labelB.Text = b.ToString();
			this.ucScrollAR.SetUCScrollA(r);
			this.ucScrollAG.SetUCScrollA(g);
			this.ucScrollAB.SetUCScrollA(b);
			this.SendLEDData();
		}

		/// <summary>
		/// Applies the on/off byte only to channels whose flag is 1, then sends the on/off packet
		/// and saves the file.
		/// </summary>
		private void ucColor2Delegate(byte onOff)
		{
			for (int i = 0; i < USB_LED_COUNT; i++)
			{
				if (this.myChannel[i] == 1)
				{
					this.myOnOff[i] = onOff;
				}
			}
			this.SendLEDDataOnOff();
		}

		/// <summary>
		/// Each component slider updates its field and label, then resends the full LED packet.
		/// </summary>
		private void ucScrollRDelegate(int val)
		{
			this.rgbR1 = val;
			this.labelR.Text = val.ToString();
			this.SendLEDData();
		}

		private void ucScrollGDelegate(int val)
		{
			this.rgbG1 = val;
			this.labelG.Text = val.ToString();
			this.SendLEDData();
		}

		private void ucScrollBDelegate(int val)
		{
			this.rgbB1 = val;
			this.labelB.Text = val.ToString();
			this.SendLEDData();
		}

		/// <summary>
		/// Integer scaling from 0-255 to 0-100: 255 gives 100, 128 gives 12800/255 = 50, and 1
		/// gives 0.
		/// </summary>
		private void ucScrollWDelegate(int val)
		{
			this.myBrightness = ((byte)(val * 100 / 255));
			this.SendLEDData();
		}

		/// <summary>
		/// Because of the (r, b, g) parameter order, this sets R=255, G=0, B=42.
		/// </summary>
		private void buttonC1_Click(object sender, EventArgs e)
		{
			this.ucColor1Delegate(255, 42, 0);
		}

		private void buttonC2_Click(object sender, EventArgs e)
		{
			// Becomes R=255, G=110, B=0.
			this.ucColor1Delegate(255, 0, 110);
		}

		private void buttonC3_Click(object sender, EventArgs e)
		{
			this.ucColor1Delegate(255, 0, 255);
		}

		private void buttonC4_Click(object sender, EventArgs e)
		{
			this.ucColor1Delegate(0, 0, 255);
		}

		private void buttonC5_Click(object sender, EventArgs e)
		{
			this.ucColor1Delegate(0, 255, 255);
		}

		private void buttonC6_Click(object sender, EventArgs e)
		{
			// Becomes R=0, G=91, B=255.
			this.ucColor1Delegate(0, 255, 91);
		}

		private void buttonC7_Click(object sender, EventArgs e)
		{
			this.ucColor1Delegate(214, 255, 0);
		}

		private void buttonC8_Click(object sender, EventArgs e)
		{
			this.ucColor1Delegate(255, 255, 255);
		}

		/// <summary>
		/// Builds the directory under the executable's folder and creates it if missing; the path
		/// is kept for every later file access.
		/// </summary>
		private void CheckDirectoryExist()
		{
			this.KVMALED6_All_ML = Application.StartupPath + "\\Data\\KVMALED6\\";
			if (!Directory.Exists(this.KVMALED6_All_ML))
			{
				Directory.CreateDirectory(this.KVMALED6_All_ML);
			}
		}

		/// <summary>
		/// Reads the 61-byte record: marker 220, then 10 on/off, 10 mode and 10 brightness bytes,
		/// then 30 colour bytes as R,G,B per channel. With a wrong marker the file is rewritten
		/// from the current fields. A missing file is created empty by OpenOrCreate, so ReadByte
		/// throws, and the catch writes the defaults. Streams are closed before SaveData, which
		/// opens the same path.
		/// </summary>
		private void InitData()
		{
			FileStream fileStream = new FileStream(this.KVMALED6_All_ML + FileName, FileMode.OpenOrCreate);
			BinaryReader binaryReader = new BinaryReader(fileStream);
			try
			{
				byte b = binaryReader.ReadByte();
				if (b == 220)
				{
					this.myOnOff = binaryReader.ReadBytes(USB_LED_COUNT);
					this.myModeS = binaryReader.ReadBytes(USB_LED_COUNT);
					this.myBrightnessS = binaryReader.ReadBytes(USB_LED_COUNT);
					for (int i = 0; i < USB_LED_COUNT; i++)
					{
						for (int j = 0; j < USB_LED_RGB; j++)
						{
							this.myRGB[i, j] = binaryReader.ReadByte();
						}
					}
					binaryReader.Close();
					binaryReader.Dispose();
					fileStream.Close();
					fileStream.Dispose();
				}
				else
				{
					binaryReader.Close();
					binaryReader.Dispose();
					fileStream.Close();
					fileStream.Dispose();
					this.SaveData();
				}
			}
			catch
			{
				binaryReader.Close();
				binaryReader.Dispose();
				fileStream.Close();
				fileStream.Dispose();
				this.SaveData();
			}
		}

		/// <summary>
		/// Writes the same layout as InitData. OpenOrCreate does not truncate, so the record
		/// overwrites the file from its start.
		/// </summary>
		private void SaveData()
		{
			FileStream fileStream = new FileStream(this.KVMALED6_All_ML + FileName, FileMode.OpenOrCreate);
			BinaryWriter binaryWriter = new BinaryWriter(fileStream);
			binaryWriter.Write((byte)220);
			binaryWriter.Write(this.myOnOff);
			binaryWriter.Write(this.myModeS);
			binaryWriter.Write(this.myBrightnessS);
			for (int i = 0; i < USB_LED_COUNT; i++)
			{
				for (int j = 0; j < USB_LED_RGB; j++)
				{
					binaryWriter.Write(this.myRGB[i, j]);
				}
			}
			binaryWriter.Flush();
			binaryWriter.Close();
			binaryWriter.Dispose();
			fileStream.Close();
			fileStream.Dispose();
		}

		/// <summary>
		/// Slot-file version of InitData that never writes. A wrong marker or a read failure leaves
		/// the in-memory state as the reads left it, and a missing slot file is created empty.
		/// </summary>
		private void GetMSData(string str)
		{
			FileStream fileStream = new FileStream(str, FileMode.OpenOrCreate);
			BinaryReader binaryReader = new BinaryReader(fileStream);
			try
			{
				byte b = binaryReader.ReadByte();
				if (b == 220)
				{
					this.myOnOff = binaryReader.ReadBytes(USB_LED_COUNT);
					this.myModeS = binaryReader.ReadBytes(USB_LED_COUNT);
					this.myBrightnessS = binaryReader.ReadBytes(USB_LED_COUNT);
					for (int i = 0; i < USB_LED_COUNT; i++)
					{
						for (int j = 0; j < USB_LED_RGB; j++)
						{
							this.myRGB[i, j] = binaryReader.ReadByte();
						}
					}
					binaryReader.Close();
					binaryReader.Dispose();
					fileStream.Close();
					fileStream.Dispose();
				}
				else
				{
					binaryReader.Close();
					binaryReader.Dispose();
					fileStream.Close();
					fileStream.Dispose();
				}
			}
			catch
			{
				binaryReader.Close();
				binaryReader.Dispose();
				fileStream.Close();
				fileStream.Dispose();
			}
		}

		/// <summary>
		/// Slot-file version of SaveData, called from MyTimer_Event with a path such as
		/// ...\2proMode.dc.
		/// </summary>
		private void SaveMSData(string str)
		{
			FileStream fileStream = new FileStream(str, FileMode.OpenOrCreate);
			BinaryWriter binaryWriter = new BinaryWriter(fileStream);
			binaryWriter.Write((byte)220);
			binaryWriter.Write(this.myOnOff);
			binaryWriter.Write(this.myModeS);
			binaryWriter.Write(this.myBrightnessS);
			for (int i = 0; i < USB_LED_COUNT; i++)
			{
				for (int j = 0; j < USB_LED_RGB; j++)
				{
					binaryWriter.Write(this.myRGB[i, j]);
				}
			}
			binaryWriter.Close();
			binaryWriter.Dispose();
			fileStream.Close();
			fileStream.Dispose();
		}

		public void ReceivedDeviceData(byte[] data)
		{
		}

		/// <summary>
		/// Builds [cmd, ch, mode] followed by data, if any. For example, the LED payload gives 3 +
		/// 18 = 21 bytes, the on/off payload 13, the slot payload 63 and the state request 3. The
		/// packet goes to the host as info, with this form as form.
		/// </summary>
		private void SendDeviceData(byte cmd, byte ch, byte mode, byte[] data)
		{
			byte[] bytes = new byte[]
			{
				cmd,
				ch,
				mode
			};
			byte[] packet = new byte[bytes.Length + (data == null ? 0 : data.Length)];
			bytes.CopyTo(packet, 0);
			if (data != null)
			{
				data.CopyTo(packet, bytes.Length);
			}
			if (this.delegateForm != null)
			{
				this.delegateForm(16, packet, null, this);
			}
		}

		private void SendLEDDataOnOff()
		{
			// The busy flag only adds a 1 ms delay; the send goes ahead either way.
			if (this.isSendData)
			{
				Thread.Sleep(1);
			}
			this.isSendData = true;
			byte[] data = new byte[]
			{
				this.myOnOff[0],
				this.myOnOff[1],
				this.myOnOff[2],
				this.myOnOff[3],
				this.myOnOff[4],
				this.myOnOff[5],
				this.myOnOff[6],
				this.myOnOff[7],
				this.myOnOff[8],
				this.myOnOff[9]
			};
			// The header mode is the current myMode, not each channel's stored mode.
			this.SendDeviceData(USB_PACKED_ONOFF, 0, (byte)this.myMode, data);
			this.isSendData = false;
			this.SaveData();
		}

		/// <summary>
		/// Payload of 18 bytes: brightness, speed, R, G, B, three zero bytes, then the ten channel
		/// flags. After sending, the values are copied to the selected channels and the file is
		/// saved.
		/// </summary>
		private void SendLEDData()
		{
			if (this.isSendData)
			{
				Thread.Sleep(1);
			}
			this.isSendData = true;
			byte[] data = new byte[]
			{
				this.myBrightness,
				this.mySpeed,
				(byte)this.rgbR1,
				(byte)this.rgbG1,
				(byte)this.rgbB1,
				0,
				0,
				0,
				this.myChannel[0],
				this.myChannel[1],
				this.myChannel[2],
				this.myChannel[3],
				this.myChannel[4],
				this.myChannel[5],
				this.myChannel[6],
				this.myChannel[7],
				this.myChannel[8],
				this.myChannel[9]
			};
			this.SendDeviceData(USB_PACKED_LED, 0, (byte)this.myMode, data);
			this.isSendData = false;
			// Only channels whose flag is nonzero take the new values, so deselected channels keep
			// their stored settings.
			for (int i = 0; i < USB_LED_COUNT; i++)
			{
				if (this.myChannel[i] != 0)
				{
					this.myModeS[i] = (byte)this.myMode;
					this.myBrightnessS[i] = this.myBrightness;
					this.myRGB[i, 0] = (byte)this.rgbR1;
					this.myRGB[i, 1] = (byte)this.rgbG1;
					this.myRGB[i, 2] = (byte)this.rgbB1;
				}
			}
			this.SaveData();
		}

		/// <summary>
		/// Sends the 60 per-channel bytes in file order, with the slot number as the ch byte and
		/// channel 0's mode as the header mode. It does not save proMode.dc.
		/// </summary>
		private void SendLEDMSData(int m)
		{
			if (this.isSendData)
			{
				Thread.Sleep(1);
			}
			this.isSendData = true;
			byte[] data = new byte[]
			{
				this.myOnOff[0],
				this.myOnOff[1],
				this.myOnOff[2],
				this.myOnOff[3],
				this.myOnOff[4],
				this.myOnOff[5],
				this.myOnOff[6],
				this.myOnOff[7],
				this.myOnOff[8],
				this.myOnOff[9],
				this.myModeS[0],
				this.myModeS[1],
				this.myModeS[2],
				this.myModeS[3],
				this.myModeS[4],
				this.myModeS[5],
				this.myModeS[6],
				this.myModeS[7],
				this.myModeS[8],
				this.myModeS[9],
				this.myBrightnessS[0],
				this.myBrightnessS[1],
				this.myBrightnessS[2],
				this.myBrightnessS[3],
				this.myBrightnessS[4],
				this.myBrightnessS[5],
				this.myBrightnessS[6],
				this.myBrightnessS[7],
				this.myBrightnessS[8],
				this.myBrightnessS[9],
				this.myRGB[0, 0],
				this.myRGB[0, 1],
				this.myRGB[0, 2],
				this.myRGB[1, 0],
				this.myRGB[1, 1],
				this.myRGB[1, 2],
				this.myRGB[2, 0],
				this.myRGB[2, 1],
				this.myRGB[2, 2],
				this.myRGB[3, 0],
				this.myRGB[3, 1],
				this.myRGB[3, 2],
				this.myRGB[4, 0],
				this.myRGB[4, 1],
				this.myRGB[4, 2],
				this.myRGB[5, 0],
				this.myRGB[5, 1],
				this.myRGB[5, 2],
				this.myRGB[6, 0],
				this.myRGB[6, 1],
				this.myRGB[6, 2],
				this.myRGB[7, 0],
				this.myRGB[7, 1],
				this.myRGB[7, 2],
				this.myRGB[8, 0],
				this.myRGB[8, 1],
				this.myRGB[8, 2],
				this.myRGB[9, 0],
				this.myRGB[9, 1],
				this.myRGB[9, 2]
			};
			this.SendDeviceData(USB_PACKED_LEDMS, (byte)m, this.myModeS[0], data);
			this.isSendData = false;
		}

		/// <summary>
		/// Unlike the other send methods, this skips the request entirely when a send is flagged.
		/// </summary>
		public void SendStateData()
		{
			if (!this.isSendData)
			{
				this.isSendData = true;
				this.SendDeviceData(USB_PACKED_STATE, 0, 0, null);
				this.isSendData = false;
			}
		}

		/// <summary>
		/// Resets all fifteen mode images, then highlights the one that matches the code. The
		/// mapping does not follow button order: for example, code 3 lights button9 and code 7
		/// lights button5. Unlisted codes leave none highlighted.
		/// </summary>
		private void ButtonMode_Click(int mode)
		{
			this.button1.BackgroundImage = Resources.D2灯光1;
			this.button2.BackgroundImage = Resources.D2灯光2;
			this.button3.BackgroundImage = Resources.D2灯光3;
			this.button4.BackgroundImage = Resources.D2灯光4;
			this.button5.BackgroundImage = Resources.D2灯光5;
			this.button6.BackgroundImage = Resources.D2灯光6;
			this.button7.BackgroundImage = Resources.D2灯光7;
			this.button8.BackgroundImage = Resources.D2灯光8;
			this.button9.BackgroundImage = Resources.D2灯光9;
			this.button10.BackgroundImage = Resources.D2灯光10;
			this.button11.BackgroundImage = Resources.D2灯光11;
			this.button12.BackgroundImage = Resources.D2灯光12;
			this.buttonDGX1.BackgroundImage = Resources.D3灯光秀1;
			this.buttonDGX2.BackgroundImage = Resources.D3灯光秀2;
			this.buttonDGX3.BackgroundImage = Resources.D3灯光秀3;
			switch (mode)
			{
			case 0:
				this.button2.BackgroundImage = Resources.D2灯光2a;
				break;
			case 1:
				this.button3.BackgroundImage = Resources.D2灯光3a;
				break;
			case 2:
				this.button4.BackgroundImage = Resources.D2灯光4a;
				break;
			case 3:
				this.button9.BackgroundImage = Resources.D2灯光9a;
				break;
			case 4:
				this.button8.BackgroundImage = Resources.D2灯光8a;
				break;
			case 5:
				this.button7.BackgroundImage = Resources.D2灯光7a;
				break;
			case 6:
				this.button6.BackgroundImage = Resources.D2灯光6a;
				break;
			case 7:
				this.button5.BackgroundImage = Resources.D2灯光5a;
				break;
			case 8:
				this.button12.BackgroundImage = Resources.D2灯光12a;
				break;
			case 9:
				this.button11.BackgroundImage = Resources.D2灯光11a;
				break;
			case 10:
				this.button10.BackgroundImage = Resources.D2灯光10a;
				break;
			case 100:
				this.button1.BackgroundImage = Resources.D2灯光1a;
				break;
			case 201:
				this.buttonDGX1.BackgroundImage = Resources.D3灯光秀1a;
				break;
			case 202:
				this.buttonDGX2.BackgroundImage = Resources.D3灯光秀2a;
				break;
			case 203:
				this.buttonDGX3.BackgroundImage = Resources.D3灯光秀3a;
				break;
			}
		}

		/// <summary>
		/// Code 100 is used only for the highlight. myMode is then set to 0, so the packet and the
		/// stored channel modes carry mode 0 with the colour 255,175,100.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			this.myMode = 100;
			this.ButtonMode_Click(this.myMode);
			this.rgbR1 = 255;
			this.rgbG1 = 175;
			this.rgbB1 = 100;
			this.myMode = 0;
			this.SendLEDData();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			this.myMode = 0;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		private void button3_Click(object sender, EventArgs e)
		{
			this.myMode = 1;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		private void button4_Click(object sender, EventArgs e)
		{
			this.myMode = 2;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		/// <summary>
		/// button5-button9 map to codes 7 down to 3, and button10-button12 to codes 10 down to 8,
		/// matching ButtonMode_Click.
		/// </summary>
		private void button5_Click(object sender, EventArgs e)
		{
			this.myMode = 7;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		private void button6_Click(object sender, EventArgs e)
		{
			this.myMode = 6;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		private void button7_Click(object sender, EventArgs e)
		{
			this.myMode = 5;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		private void button8_Click(object sender, EventArgs e)
		{
			this.myMode = 4;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		private void button9_Click(object sender, EventArgs e)
		{
			this.myMode = 3;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		private void button10_Click(object sender, EventArgs e)
		{
			this.myMode = 10;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		private void button11_Click(object sender, EventArgs e)
		{
			this.myMode = 9;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		private void button12_Click(object sender, EventArgs e)
		{
			this.myMode = 8;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		/// <summary>
		/// Ignored while my_6_10_Ch is set; buttonDGX2 and buttonDGX3 follow the same pattern with
		/// codes 202 and 203.
		/// </summary>
		private void buttonDGX1_Click(object sender, EventArgs e)
		{
			if (this.my_6_10_Ch)
			{
				return;
			}
			this.myMode = 201;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		private void buttonDGX2_Click(object sender, EventArgs e)
		{
			if (this.my_6_10_Ch)
			{
				return;
			}
			this.myMode = 202;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		private void buttonDGX3_Click(object sender, EventArgs e)
		{
			if (this.my_6_10_Ch)
			{
				return;
			}
			this.myMode = 203;
			this.ButtonMode_Click(this.myMode);
			this.SendLEDData();
		}

		/// <summary>
		/// Loads slot 0 and sends it without changing the slot highlights. The loaded arrays
		/// replace the in-memory state, so the next SaveData also writes them to proMode.dc.
		/// </summary>
		private void buttonKJMS_Click(object sender, EventArgs e)
		{
			this.GetMSData(this.KVMALED6_All_ML + "0proMode.dc");
			this.SendLEDMSData(0);
		}

		/// <summary>
		/// Resets all four slot images and highlights slot m; other values highlight none.
		/// </summary>
		private void buttonMS_Click(int m)
		{
			this.buttonMS1.BackgroundImage = Resources.D4模式1;
			this.buttonMS2.BackgroundImage = Resources.D4模式2;
			this.buttonMS3.BackgroundImage = Resources.D4模式3;
			this.buttonMS4.BackgroundImage = Resources.D4模式4;
			switch (m)
			{
			case 1:
				this.buttonMS1.BackgroundImage = Resources.D4模式1a;
				break;
			case 2:
				this.buttonMS2.BackgroundImage = Resources.D4模式2a;
				break;
			case 3:
				this.buttonMS3.BackgroundImage = Resources.D4模式3a;
				break;
			case 4:
				this.buttonMS4.BackgroundImage = Resources.D4模式4a;
				break;
			}
		}

		/// <summary>
		/// Highlights slot 1, loads 1proMode.dc into the arrays, then sends them as slot 1;
		/// buttonMS2-4 repeat this for slots 2-4.
		/// </summary>
		private void buttonMS1_Click(object sender, EventArgs e)
		{
			this.buttonMS_Click(1);
			this.GetMSData(this.KVMALED6_All_ML + "1proMode.dc");
			this.SendLEDMSData(1);
		}

		private void buttonMS2_Click(object sender, EventArgs e)
		{
			this.buttonMS_Click(2);
			this.GetMSData(this.KVMALED6_All_ML + "2proMode.dc");
			this.SendLEDMSData(2);
		}

		private void buttonMS3_Click(object sender, EventArgs e)
		{
			this.buttonMS_Click(3);
			this.GetMSData(this.KVMALED6_All_ML + "3proMode.dc");
			this.SendLEDMSData(3);
		}

		private void buttonMS4_Click(object sender, EventArgs e)
		{
			this.buttonMS_Click(4);
			this.GetMSData(this.KVMALED6_All_ML + "4proMode.dc");
			this.SendLEDMSData(4);
		}

		/// <summary>
		/// A right press starts the hold counter; left clicks are handled by the Click events. The
		/// slot is identified by the sender's X position (641, 760, 879, 997, 1116), so these
		/// buttons must keep distinct X coordinates.
		/// </summary>
		private void SaveButtonMouseDown(object sender, MouseEventArgs e)
		{
			if (this.keyRDown)
			{
				return;
			}
			if (e.Button == MouseButtons.Right)
			{
				this.keyRDown = true;
				this.longTimer = 0;
				this.isStartTimer = true;
				if (((Button)sender).Location.X == this.buttonKJMS.Location.X)
				{
					this.nowButton = 0;
				}
				else if (((Button)sender).Location.X == this.buttonMS1.Location.X)
				{
					this.nowButton = 1;
				}
				else if (((Button)sender).Location.X == this.buttonMS2.Location.X)
				{
					this.nowButton = 2;
				}
				else if (((Button)sender).Location.X == this.buttonMS3.Location.X)
				{
					this.nowButton = 3;
				}
				else if (((Button)sender).Location.X == this.buttonMS4.Location.X)
				{
					this.nowButton = 4;
				}
			}
		}

		private void SaveButtonMouseMove(object sender, MouseEventArgs e)
		{
			// Mouse coordinates are relative to the button, so leaving its bounds cancels the hold
			// before it saves.
			if (this.keyRDown && (e.X < 0 || e.X > ((Button)sender).Width || e.Y < 0 || e.Y > ((Button)sender).Height))
			{
				this.keyRDown = false;
				this.isStartTimer = false;
				this.longTimer = 0;
			}
		}

		/// <summary>
		/// Releasing before 8 ticks cancels without saving.
		/// </summary>
		private void SaveButtonMouseUp(object sender, MouseEventArgs e)
		{
			if (this.keyRDown)
			{
				this.keyRDown = false;
				this.isStartTimer = false;
				this.longTimer = 0;
			}
		}

		/// <summary>
		/// Must be called periodically by the host. It first counts down the label display, then
		/// advances any active hold. On the 8th tick it saves the current arrays to the held slot's
		/// file, shows label1 for 16 ticks and sends a fixed packet.
		/// </summary>
		public void MyTimer_Event()
		{
			// The short-circuit means the count only decrements while positive, and the label is
			// hidden exactly once when it reaches 0.
			if (this.hideCount > 0 && --this.hideCount == 0)
			{
				this.label1.Hide();
			}
			if (!this.isStartTimer)
			{
				return;
			}
			this.longTimer++;
			if (this.longTimer >= 8)
			{
				// Clearing the flag makes a hold save once; keyRDown stays true until mouse up or
				// leave.
				this.isStartTimer = false;
				// The int concatenates as text: nowButton 3 gives ...\3proMode.dc.
				this.SaveMSData(this.KVMALED6_All_ML + this.nowButton + FileName);
				this.label1.Show();
				this.hideCount = 16;
				// These four bytes are sent exactly as written, without the [cmd, ch, mode] header
				// that SendDeviceData adds.
				byte[] data = new byte[]
				{
					220,
					214,
					216,
					220
				};
				if (this.delegateForm != null)
				{
					this.delegateForm(16, data, null, this);
				}
			}
		}

		/// <summary>
		/// Disposes the designer container, then lets the base form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		

		/// <summary>
		/// Designer layout. The initial images show button2, buttonMS1, buttonKJMS and buttonDGJH
		/// in their selected state. Each slot button gets Click plus the MouseDown/Move/Up handlers
		/// used for hold-to-save, and the form's own mouse events are wired to the forwarding
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormKVMALED6));
			this.buttonPower = new System.Windows.Forms.Button();
			this.buttonDGJH = new System.Windows.Forms.Button();
			this.buttonWBSR = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.button10 = new System.Windows.Forms.Button();
			this.button11 = new System.Windows.Forms.Button();
			this.button12 = new System.Windows.Forms.Button();
			this.buttonDGX1 = new System.Windows.Forms.Button();
			this.buttonDGX2 = new System.Windows.Forms.Button();
			this.buttonDGX3 = new System.Windows.Forms.Button();
			this.buttonTK0 = new System.Windows.Forms.Button();
			this.buttonTK1 = new System.Windows.Forms.Button();
			this.buttonTK2 = new System.Windows.Forms.Button();
			this.buttonTK3 = new System.Windows.Forms.Button();
			this.buttonTK4 = new System.Windows.Forms.Button();
			this.buttonKJMS = new System.Windows.Forms.Button();
			this.buttonMS1 = new System.Windows.Forms.Button();
			this.buttonMS2 = new System.Windows.Forms.Button();
			this.buttonMS3 = new System.Windows.Forms.Button();
			this.buttonMS4 = new System.Windows.Forms.Button();
			this.buttonC1 = new System.Windows.Forms.Button();
			this.buttonC2 = new System.Windows.Forms.Button();
			this.buttonC3 = new System.Windows.Forms.Button();
			this.buttonC4 = new System.Windows.Forms.Button();
			this.buttonC5 = new System.Windows.Forms.Button();
			this.buttonC6 = new System.Windows.Forms.Button();
			this.buttonC7 = new System.Windows.Forms.Button();
			this.buttonC8 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.labelB = new System.Windows.Forms.Label();
			this.labelG = new System.Windows.Forms.Label();
			this.labelR = new System.Windows.Forms.Label();
			this.ucColorA1 = new DCUserControl.UCColorA();
			this.ucScrollA = new DCUserControl.UCScrollA();
			this.ucScrollAB = new DCUserControl.UCScrollA();
			this.ucScrollAG = new DCUserControl.UCScrollA();
			this.ucScrollAR = new DCUserControl.UCScrollA();
			base.SuspendLayout();
			this.buttonPower.BackColor = Color.Transparent;
			this.buttonPower.BackgroundImage = Resources.Alogout默认;
			this.buttonPower.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonPower.FlatAppearance.BorderSize = 0;
			this.buttonPower.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonPower.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonPower.FlatStyle = FlatStyle.Flat;
			this.buttonPower.Location = new Point(1212, 24);
			this.buttonPower.Margin = new Padding(0);
			this.buttonPower.Name = "buttonPower";
			this.buttonPower.Size = new Size(40, 40);
			this.buttonPower.TabIndex = 136;
			this.buttonPower.UseVisualStyleBackColor = false;
			this.buttonPower.Click += new EventHandler(this.buttonPower_Click);
			this.buttonPower.MouseEnter += new EventHandler(this.buttonPower_MouseEnter);
			this.buttonPower.MouseLeave += new EventHandler(this.buttonPower_MouseLeave);
			this.buttonDGJH.BackColor = Color.Transparent;
			this.buttonDGJH.BackgroundImage = Resources.D1灯光聚合a;
			this.buttonDGJH.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonDGJH.FlatAppearance.BorderSize = 0;
			this.buttonDGJH.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonDGJH.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonDGJH.FlatStyle = FlatStyle.Flat;
			this.buttonDGJH.Location = new Point(210, 718);
			this.buttonDGJH.Margin = new Padding(0);
			this.buttonDGJH.Name = "buttonDGJH";
			this.buttonDGJH.Size = new Size(93, 33);
			this.buttonDGJH.TabIndex = 137;
			this.buttonDGJH.UseVisualStyleBackColor = false;
			this.buttonDGJH.Click += new EventHandler(this.buttonDGJH_Click);
			this.buttonWBSR.BackColor = Color.Transparent;
			this.buttonWBSR.BackgroundImage = Resources.D1外部输出;
			this.buttonWBSR.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonWBSR.FlatAppearance.BorderSize = 0;
			this.buttonWBSR.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonWBSR.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonWBSR.FlatStyle = FlatStyle.Flat;
			this.buttonWBSR.Location = new Point(349, 718);
			this.buttonWBSR.Margin = new Padding(0);
			this.buttonWBSR.Name = "buttonWBSR";
			this.buttonWBSR.Size = new Size(93, 33);
			this.buttonWBSR.TabIndex = 138;
			this.buttonWBSR.UseVisualStyleBackColor = false;
			this.buttonWBSR.Click += new EventHandler(this.buttonWBSR_Click);
			this.button1.BackColor = Color.Transparent;
			this.button1.BackgroundImage = Resources.D2灯光1;
			this.button1.BackgroundImageLayout = ImageLayout.Stretch;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.button1.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.button1.FlatStyle = FlatStyle.Flat;
			this.button1.Location = new Point(630, 119);
			this.button1.Margin = new Padding(0);
			this.button1.Name = "button1";
			this.button1.Size = new Size(93, 62);
			this.button1.TabIndex = 139;
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.button2.BackColor = Color.Transparent;
			this.button2.BackgroundImage = Resources.D2灯光2a;
			this.button2.BackgroundImageLayout = ImageLayout.Stretch;
			this.button2.FlatAppearance.BorderSize = 0;
			this.button2.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.button2.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.button2.FlatStyle = FlatStyle.Flat;
			this.button2.Location = new Point(733, 119);
			this.button2.Margin = new Padding(0);
			this.button2.Name = "button2";
			this.button2.Size = new Size(93, 62);
			this.button2.TabIndex = 140;
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new EventHandler(this.button2_Click);
			this.button3.BackColor = Color.Transparent;
			this.button3.BackgroundImage = Resources.D2灯光3;
			this.button3.BackgroundImageLayout = ImageLayout.Stretch;
			this.button3.FlatAppearance.BorderSize = 0;
			this.button3.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.button3.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.button3.FlatStyle = FlatStyle.Flat;
			this.button3.Location = new Point(836, 119);
			this.button3.Margin = new Padding(0);
			this.button3.Name = "button3";
			this.button3.Size = new Size(93, 62);
			this.button3.TabIndex = 141;
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new EventHandler(this.button3_Click);
			this.button4.BackColor = Color.Transparent;
			this.button4.BackgroundImage = Resources.D2灯光4;
			this.button4.BackgroundImageLayout = ImageLayout.Stretch;
			this.button4.FlatAppearance.BorderSize = 0;
			this.button4.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.button4.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.button4.FlatStyle = FlatStyle.Flat;
			this.button4.Location = new Point(939, 119);
			this.button4.Margin = new Padding(0);
			this.button4.Name = "button4";
			this.button4.Size = new Size(93, 62);
			this.button4.TabIndex = 142;
			this.button4.UseVisualStyleBackColor = false;
			this.button4.Click += new EventHandler(this.button4_Click);
			this.button5.BackColor = Color.Transparent;
			this.button5.BackgroundImage = Resources.D2灯光5;
			this.button5.BackgroundImageLayout = ImageLayout.Stretch;
			this.button5.FlatAppearance.BorderSize = 0;
			this.button5.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.button5.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.button5.FlatStyle = FlatStyle.Flat;
			this.button5.Location = new Point(1042, 119);
			this.button5.Margin = new Padding(0);
			this.button5.Name = "button5";
			this.button5.Size = new Size(93, 62);
			this.button5.TabIndex = 143;
			this.button5.UseVisualStyleBackColor = false;
			this.button5.Click += new EventHandler(this.button5_Click);
			this.button6.BackColor = Color.Transparent;
			this.button6.BackgroundImage = Resources.D2灯光6;
			this.button6.BackgroundImageLayout = ImageLayout.Stretch;
			this.button6.FlatAppearance.BorderSize = 0;
			this.button6.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.button6.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.button6.FlatStyle = FlatStyle.Flat;
			this.button6.Location = new Point(1145, 119);
			this.button6.Margin = new Padding(0);
			this.button6.Name = "button6";
			this.button6.Size = new Size(93, 62);
			this.button6.TabIndex = 144;
			this.button6.UseVisualStyleBackColor = false;
			this.button6.Click += new EventHandler(this.button6_Click);
			this.button7.BackColor = Color.Transparent;
			this.button7.BackgroundImage = Resources.D2灯光7;
			this.button7.BackgroundImageLayout = ImageLayout.Stretch;
			this.button7.FlatAppearance.BorderSize = 0;
			this.button7.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.button7.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.button7.FlatStyle = FlatStyle.Flat;
			this.button7.Location = new Point(630, 191);
			this.button7.Margin = new Padding(0);
			this.button7.Name = "button7";
			this.button7.Size = new Size(93, 62);
			this.button7.TabIndex = 145;
			this.button7.UseVisualStyleBackColor = false;
			this.button7.Click += new EventHandler(this.button7_Click);
			this.button8.BackColor = Color.Transparent;
			this.button8.BackgroundImage = Resources.D2灯光8;
			this.button8.BackgroundImageLayout = ImageLayout.Stretch;
			this.button8.FlatAppearance.BorderSize = 0;
			this.button8.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.button8.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.button8.FlatStyle = FlatStyle.Flat;
			this.button8.Location = new Point(733, 191);
			this.button8.Margin = new Padding(0);
			this.button8.Name = "button8";
			this.button8.Size = new Size(93, 62);
			this.button8.TabIndex = 146;
			this.button8.UseVisualStyleBackColor = false;
			this.button8.Click += new EventHandler(this.button8_Click);
			this.button9.BackColor = Color.Transparent;
			this.button9.BackgroundImage = Resources.D2灯光9;
			this.button9.BackgroundImageLayout = ImageLayout.Stretch;
			this.button9.FlatAppearance.BorderSize = 0;
			this.button9.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.button9.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.button9.FlatStyle = FlatStyle.Flat;
			this.button9.Location = new Point(836, 191);
			this.button9.Margin = new Padding(0);
			this.button9.Name = "button9";
			this.button9.Size = new Size(93, 62);
			this.button9.TabIndex = 147;
			this.button9.UseVisualStyleBackColor = false;
			this.button9.Click += new EventHandler(this.button9_Click);
			this.button10.BackColor = Color.Transparent;
			this.button10.BackgroundImage = Resources.D2灯光10;
			this.button10.BackgroundImageLayout = ImageLayout.Stretch;
			this.button10.FlatAppearance.BorderSize = 0;
			this.button10.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.button10.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.button10.FlatStyle = FlatStyle.Flat;
			this.button10.Location = new Point(939, 191);
			this.button10.Margin = new Padding(0);
			this.button10.Name = "button10";
			this.button10.Size = new Size(93, 62);
			this.button10.TabIndex = 148;
			this.button10.UseVisualStyleBackColor = false;
			this.button10.Click += new EventHandler(this.button10_Click);
			this.button11.BackColor = Color.Transparent;
			this.button11.BackgroundImage = Resources.D2灯光11;
			this.button11.BackgroundImageLayout = ImageLayout.Stretch;
			this.button11.FlatAppearance.BorderSize = 0;
			this.button11.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.button11.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.button11.FlatStyle = FlatStyle.Flat;
			this.button11.Location = new Point(1042, 191);
			this.button11.Margin = new Padding(0);
			this.button11.Name = "button11";
			this.button11.Size = new Size(93, 62);
			this.button11.TabIndex = 149;
			this.button11.UseVisualStyleBackColor = false;
			this.button11.Click += new EventHandler(this.button11_Click);
			this.button12.BackColor = Color.Transparent;
			this.button12.BackgroundImage = Resources.D2灯光12;
			this.button12.BackgroundImageLayout = ImageLayout.Stretch;
			this.button12.FlatAppearance.BorderSize = 0;
			this.button12.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.button12.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.button12.FlatStyle = FlatStyle.Flat;
			this.button12.Location = new Point(1145, 191);
			this.button12.Margin = new Padding(0);
			this.button12.Name = "button12";
			this.button12.Size = new Size(93, 62);
			this.button12.TabIndex = 150;
			this.button12.UseVisualStyleBackColor = false;
			this.button12.Click += new EventHandler(this.button12_Click);
			this.buttonDGX1.BackColor = Color.Transparent;
			this.buttonDGX1.BackgroundImage = Resources.D3灯光秀1;
			this.buttonDGX1.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonDGX1.FlatAppearance.BorderSize = 0;
			this.buttonDGX1.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonDGX1.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonDGX1.FlatStyle = FlatStyle.Flat;
			this.buttonDGX1.Location = new Point(630, 263);
			this.buttonDGX1.Margin = new Padding(0);
			this.buttonDGX1.Name = "buttonDGX1";
			this.buttonDGX1.Size = new Size(198, 60);
			this.buttonDGX1.TabIndex = 151;
			this.buttonDGX1.UseVisualStyleBackColor = false;
			this.buttonDGX1.Click += new EventHandler(this.buttonDGX1_Click);
			this.buttonDGX2.BackColor = Color.Transparent;
			this.buttonDGX2.BackgroundImage = Resources.D3灯光秀2;
			this.buttonDGX2.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonDGX2.FlatAppearance.BorderSize = 0;
			this.buttonDGX2.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonDGX2.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonDGX2.FlatStyle = FlatStyle.Flat;
			this.buttonDGX2.Location = new Point(836, 263);
			this.buttonDGX2.Margin = new Padding(0);
			this.buttonDGX2.Name = "buttonDGX2";
			this.buttonDGX2.Size = new Size(198, 60);
			this.buttonDGX2.TabIndex = 152;
			this.buttonDGX2.UseVisualStyleBackColor = false;
			this.buttonDGX2.Click += new EventHandler(this.buttonDGX2_Click);
			this.buttonDGX3.BackColor = Color.Transparent;
			this.buttonDGX3.BackgroundImage = Resources.D3灯光秀3;
			this.buttonDGX3.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonDGX3.FlatAppearance.BorderSize = 0;
			this.buttonDGX3.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonDGX3.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonDGX3.FlatStyle = FlatStyle.Flat;
			this.buttonDGX3.Location = new Point(1042, 263);
			this.buttonDGX3.Margin = new Padding(0);
			this.buttonDGX3.Name = "buttonDGX3";
			this.buttonDGX3.Size = new Size(198, 60);
			this.buttonDGX3.TabIndex = 153;
			this.buttonDGX3.UseVisualStyleBackColor = false;
			this.buttonDGX3.Click += new EventHandler(this.buttonDGX3_Click);
			this.buttonTK0.BackColor = Color.Transparent;
			this.buttonTK0.BackgroundImage = Resources.D1头盔1;
			this.buttonTK0.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonTK0.FlatAppearance.BorderSize = 0;
			this.buttonTK0.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonTK0.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonTK0.FlatStyle = FlatStyle.Flat;
			this.buttonTK0.Location = new Point(201, 154);
			this.buttonTK0.Margin = new Padding(0);
			this.buttonTK0.Name = "buttonTK0";
			this.buttonTK0.Size = new Size(28, 541);
			this.buttonTK0.TabIndex = 154;
			this.buttonTK0.UseVisualStyleBackColor = false;
			this.buttonTK0.Click += new EventHandler(this.buttonTK0_Click);
			this.buttonTK1.BackColor = Color.Transparent;
			this.buttonTK1.BackgroundImage = Resources.D1头盔2;
			this.buttonTK1.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonTK1.FlatAppearance.BorderSize = 0;
			this.buttonTK1.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonTK1.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonTK1.FlatStyle = FlatStyle.Flat;
			this.buttonTK1.Location = new Point(256, 157);
			this.buttonTK1.Margin = new Padding(0);
			this.buttonTK1.Name = "buttonTK1";
			this.buttonTK1.Size = new Size(28, 541);
			this.buttonTK1.TabIndex = 155;
			this.buttonTK1.UseVisualStyleBackColor = false;
			this.buttonTK1.Click += new EventHandler(this.buttonTK1_Click);
			this.buttonTK2.BackColor = Color.Transparent;
			this.buttonTK2.BackgroundImage = Resources.D1头盔3;
			this.buttonTK2.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonTK2.FlatAppearance.BorderSize = 0;
			this.buttonTK2.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonTK2.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonTK2.FlatStyle = FlatStyle.Flat;
			this.buttonTK2.Location = new Point(311, 150);
			this.buttonTK2.Margin = new Padding(0);
			this.buttonTK2.Name = "buttonTK2";
			this.buttonTK2.Size = new Size(29, 492);
			this.buttonTK2.TabIndex = 156;
			this.buttonTK2.UseVisualStyleBackColor = false;
			this.buttonTK2.Click += new EventHandler(this.buttonTK2_Click);
			this.buttonTK3.BackColor = Color.Transparent;
			this.buttonTK3.BackgroundImage = Resources.D1头盔2;
			this.buttonTK3.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonTK3.FlatAppearance.BorderSize = 0;
			this.buttonTK3.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonTK3.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonTK3.FlatStyle = FlatStyle.Flat;
			this.buttonTK3.Location = new Point(367, 157);
			this.buttonTK3.Margin = new Padding(0);
			this.buttonTK3.Name = "buttonTK3";
			this.buttonTK3.Size = new Size(28, 541);
			this.buttonTK3.TabIndex = 157;
			this.buttonTK3.UseVisualStyleBackColor = false;
			this.buttonTK3.Click += new EventHandler(this.buttonTK3_Click);
			this.buttonTK4.BackColor = Color.Transparent;
			this.buttonTK4.BackgroundImage = Resources.D1头盔1;
			this.buttonTK4.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonTK4.FlatAppearance.BorderSize = 0;
			this.buttonTK4.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonTK4.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonTK4.FlatStyle = FlatStyle.Flat;
			this.buttonTK4.Location = new Point(423, 154);
			this.buttonTK4.Margin = new Padding(0);
			this.buttonTK4.Name = "buttonTK4";
			this.buttonTK4.Size = new Size(28, 541);
			this.buttonTK4.TabIndex = 158;
			this.buttonTK4.UseVisualStyleBackColor = false;
			this.buttonTK4.Click += new EventHandler(this.buttonTK4_Click);
			this.buttonKJMS.BackColor = Color.Transparent;
			this.buttonKJMS.BackgroundImage = Resources.D4开机a;
			this.buttonKJMS.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonKJMS.FlatAppearance.BorderSize = 0;
			this.buttonKJMS.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonKJMS.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonKJMS.FlatStyle = FlatStyle.Flat;
			this.buttonKJMS.Location = new Point(641, 696);
			this.buttonKJMS.Margin = new Padding(0);
			this.buttonKJMS.Name = "buttonKJMS";
			this.buttonKJMS.Size = new Size(112, 50);
			this.buttonKJMS.TabIndex = 159;
			this.buttonKJMS.UseVisualStyleBackColor = false;
			this.buttonKJMS.Click += new EventHandler(this.buttonKJMS_Click);
			this.buttonKJMS.MouseDown += new MouseEventHandler(this.SaveButtonMouseDown);
			this.buttonKJMS.MouseMove += new MouseEventHandler(this.SaveButtonMouseMove);
			this.buttonKJMS.MouseUp += new MouseEventHandler(this.SaveButtonMouseUp);
			this.buttonMS1.BackColor = Color.Transparent;
			this.buttonMS1.BackgroundImage = Resources.D4模式1a;
			this.buttonMS1.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonMS1.FlatAppearance.BorderSize = 0;
			this.buttonMS1.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonMS1.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonMS1.FlatStyle = FlatStyle.Flat;
			this.buttonMS1.Location = new Point(760, 696);
			this.buttonMS1.Margin = new Padding(0);
			this.buttonMS1.Name = "buttonMS1";
			this.buttonMS1.Size = new Size(112, 50);
			this.buttonMS1.TabIndex = 160;
			this.buttonMS1.UseVisualStyleBackColor = false;
			this.buttonMS1.Click += new EventHandler(this.buttonMS1_Click);
			this.buttonMS1.MouseDown += new MouseEventHandler(this.SaveButtonMouseDown);
			this.buttonMS1.MouseMove += new MouseEventHandler(this.SaveButtonMouseMove);
			this.buttonMS1.MouseUp += new MouseEventHandler(this.SaveButtonMouseUp);
			this.buttonMS2.BackColor = Color.Transparent;
			this.buttonMS2.BackgroundImage = Resources.D4模式2;
			this.buttonMS2.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonMS2.FlatAppearance.BorderSize = 0;
			this.buttonMS2.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonMS2.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonMS2.FlatStyle = FlatStyle.Flat;
			this.buttonMS2.Location = new Point(879, 696);
			this.buttonMS2.Margin = new Padding(0);
			this.buttonMS2.Name = "buttonMS2";
			this.buttonMS2.Size = new Size(112, 50);
			this.buttonMS2.TabIndex = 161;
			this.buttonMS2.UseVisualStyleBackColor = false;
			this.buttonMS2.Click += new EventHandler(this.buttonMS2_Click);
			this.buttonMS2.MouseDown += new MouseEventHandler(this.SaveButtonMouseDown);
			this.buttonMS2.MouseMove += new MouseEventHandler(this.SaveButtonMouseMove);
			this.buttonMS2.MouseUp += new MouseEventHandler(this.SaveButtonMouseUp);
			this.buttonMS3.BackColor = Color.Transparent;
			this.buttonMS3.BackgroundImage = Resources.D4模式3;
			this.buttonMS3.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonMS3.FlatAppearance.BorderSize = 0;
			this.buttonMS3.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonMS3.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonMS3.FlatStyle = FlatStyle.Flat;
			this.buttonMS3.Location = new Point(997, 696);
			this.buttonMS3.Margin = new Padding(0);
			this.buttonMS3.Name = "buttonMS3";
			this.buttonMS3.Size = new Size(112, 50);
			this.buttonMS3.TabIndex = 162;
			this.buttonMS3.UseVisualStyleBackColor = false;
			this.buttonMS3.Click += new EventHandler(this.buttonMS3_Click);
			this.buttonMS3.MouseDown += new MouseEventHandler(this.SaveButtonMouseDown);
			this.buttonMS3.MouseMove += new MouseEventHandler(this.SaveButtonMouseMove);
			this.buttonMS3.MouseUp += new MouseEventHandler(this.SaveButtonMouseUp);
			this.buttonMS4.BackColor = Color.Transparent;
			this.buttonMS4.BackgroundImage = Resources.D4模式4;
			this.buttonMS4.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonMS4.FlatAppearance.BorderSize = 0;
			this.buttonMS4.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonMS4.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonMS4.FlatStyle = FlatStyle.Flat;
			this.buttonMS4.Location = new Point(1116, 696);
			this.buttonMS4.Margin = new Padding(0);
			this.buttonMS4.Name = "buttonMS4";
			this.buttonMS4.Size = new Size(112, 50);
			this.buttonMS4.TabIndex = 163;
			this.buttonMS4.UseVisualStyleBackColor = false;
			this.buttonMS4.Click += new EventHandler(this.buttonMS4_Click);
			this.buttonMS4.MouseDown += new MouseEventHandler(this.SaveButtonMouseDown);
			this.buttonMS4.MouseMove += new MouseEventHandler(this.SaveButtonMouseMove);
			this.buttonMS4.MouseUp += new MouseEventHandler(this.SaveButtonMouseUp);
			this.buttonC1.BackColor = Color.Transparent;
			this.buttonC1.BackgroundImage = Resources.D3红;
			this.buttonC1.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonC1.FlatAppearance.BorderSize = 0;
			this.buttonC1.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonC1.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonC1.FlatStyle = FlatStyle.Flat;
			this.buttonC1.Location = new Point(941, 484);
			this.buttonC1.Margin = new Padding(0);
			this.buttonC1.Name = "buttonC1";
			this.buttonC1.Size = new Size(24, 24);
			this.buttonC1.TabIndex = 164;
			this.buttonC1.UseVisualStyleBackColor = false;
			this.buttonC1.Click += new EventHandler(this.buttonC1_Click);
			this.buttonC2.BackColor = Color.Transparent;
			this.buttonC2.BackgroundImage = Resources.D3橙;
			this.buttonC2.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonC2.FlatAppearance.BorderSize = 0;
			this.buttonC2.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonC2.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonC2.FlatStyle = FlatStyle.Flat;
			this.buttonC2.Location = new Point(975, 484);
			this.buttonC2.Margin = new Padding(0);
			this.buttonC2.Name = "buttonC2";
			this.buttonC2.Size = new Size(24, 24);
			this.buttonC2.TabIndex = 165;
			this.buttonC2.UseVisualStyleBackColor = false;
			this.buttonC2.Click += new EventHandler(this.buttonC2_Click);
			this.buttonC3.BackColor = Color.Transparent;
			this.buttonC3.BackgroundImage = Resources.D3黄;
			this.buttonC3.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonC3.FlatAppearance.BorderSize = 0;
			this.buttonC3.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonC3.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonC3.FlatStyle = FlatStyle.Flat;
			this.buttonC3.Location = new Point(1010, 484);
			this.buttonC3.Margin = new Padding(0);
			this.buttonC3.Name = "buttonC3";
			this.buttonC3.Size = new Size(24, 24);
			this.buttonC3.TabIndex = 166;
			this.buttonC3.UseVisualStyleBackColor = false;
			this.buttonC3.Click += new EventHandler(this.buttonC3_Click);
			this.buttonC4.BackColor = Color.Transparent;
			this.buttonC4.BackgroundImage = Resources.D3绿;
			this.buttonC4.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonC4.FlatAppearance.BorderSize = 0;
			this.buttonC4.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonC4.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonC4.FlatStyle = FlatStyle.Flat;
			this.buttonC4.Location = new Point(1044, 484);
			this.buttonC4.Margin = new Padding(0);
			this.buttonC4.Name = "buttonC4";
			this.buttonC4.Size = new Size(24, 24);
			this.buttonC4.TabIndex = 167;
			this.buttonC4.UseVisualStyleBackColor = false;
			this.buttonC4.Click += new EventHandler(this.buttonC4_Click);
			this.buttonC5.BackColor = Color.Transparent;
			this.buttonC5.BackgroundImage = Resources.D3湖;
			this.buttonC5.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonC5.FlatAppearance.BorderSize = 0;
			this.buttonC5.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonC5.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonC5.FlatStyle = FlatStyle.Flat;
			this.buttonC5.Location = new Point(1079, 484);
			this.buttonC5.Margin = new Padding(0);
			this.buttonC5.Name = "buttonC5";
			this.buttonC5.Size = new Size(24, 24);
			this.buttonC5.TabIndex = 168;
			this.buttonC5.UseVisualStyleBackColor = false;
			this.buttonC5.Click += new EventHandler(this.buttonC5_Click);
			this.buttonC6.BackColor = Color.Transparent;
			this.buttonC6.BackgroundImage = Resources.D3蓝;
			this.buttonC6.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonC6.FlatAppearance.BorderSize = 0;
			this.buttonC6.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonC6.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonC6.FlatStyle = FlatStyle.Flat;
			this.buttonC6.Location = new Point(1113, 484);
			this.buttonC6.Margin = new Padding(0);
			this.buttonC6.Name = "buttonC6";
			this.buttonC6.Size = new Size(24, 24);
			this.buttonC6.TabIndex = 169;
			this.buttonC6.UseVisualStyleBackColor = false;
			this.buttonC6.Click += new EventHandler(this.buttonC6_Click);
			this.buttonC7.BackColor = Color.Transparent;
			this.buttonC7.BackgroundImage = Resources.D3紫;
			this.buttonC7.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonC7.FlatAppearance.BorderSize = 0;
			this.buttonC7.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonC7.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonC7.FlatStyle = FlatStyle.Flat;
			this.buttonC7.Location = new Point(1148, 484);
			this.buttonC7.Margin = new Padding(0);
			this.buttonC7.Name = "buttonC7";
			this.buttonC7.Size = new Size(24, 24);
			this.buttonC7.TabIndex = 170;
			this.buttonC7.UseVisualStyleBackColor = false;
			this.buttonC7.Click += new EventHandler(this.buttonC7_Click);
			this.buttonC8.BackColor = Color.Transparent;
			this.buttonC8.BackgroundImage = Resources.D3白;
			this.buttonC8.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonC8.FlatAppearance.BorderSize = 0;
			this.buttonC8.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonC8.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonC8.FlatStyle = FlatStyle.Flat;
			this.buttonC8.Location = new Point(1182, 484);
			this.buttonC8.Margin = new Padding(0);
			this.buttonC8.Name = "buttonC8";
			this.buttonC8.Size = new Size(24, 24);
			this.buttonC8.TabIndex = 171;
			this.buttonC8.UseVisualStyleBackColor = false;
			this.buttonC8.Click += new EventHandler(this.buttonC8_Click);
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label1.ForeColor = Color.Orange;
			this.label1.Location = new Point(538, 26);
			this.label1.Name = "label1";
			this.label1.Size = new Size(119, 37);
			this.label1.TabIndex = 172;
			this.label1.Text = "保存模式成功";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			this.label1.Visible = false;
			this.labelB.BackColor = Color.Transparent;
			this.labelB.FlatStyle = FlatStyle.Flat;
			this.labelB.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.labelB.ForeColor = Color.White;
			this.labelB.Location = new Point(963, 430);
			this.labelB.Margin = new Padding(0);
			this.labelB.Name = "labelB";
			this.labelB.Size = new Size(47, 24);
			this.labelB.TabIndex = 179;
			this.labelB.Text = "0";
			this.labelB.TextAlign = ContentAlignment.MiddleLeft;
			this.labelG.BackColor = Color.Transparent;
			this.labelG.FlatStyle = FlatStyle.Flat;
			this.labelG.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.labelG.ForeColor = Color.White;
			this.labelG.Location = new Point(963, 400);
			this.labelG.Margin = new Padding(0);
			this.labelG.Name = "labelG";
			this.labelG.Size = new Size(47, 24);
			this.labelG.TabIndex = 178;
			this.labelG.Text = "0";
			this.labelG.TextAlign = ContentAlignment.MiddleLeft;
			this.labelR.BackColor = Color.Transparent;
			this.labelR.FlatStyle = FlatStyle.Flat;
			this.labelR.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.labelR.ForeColor = Color.White;
			this.labelR.Location = new Point(963, 370);
			this.labelR.Margin = new Padding(0);
			this.labelR.Name = "labelR";
			this.labelR.Size = new Size(47, 24);
			this.labelR.TabIndex = 177;
			this.labelR.Text = "255";
			this.labelR.TextAlign = ContentAlignment.MiddleLeft;
			this.ucColorA1.BackColor = Color.Transparent;
			this.ucColorA1.BackgroundImage = Resources.D3旋钮;
			this.ucColorA1.BackgroundImageLayout = ImageLayout.Center;
			this.ucColorA1.Location = new Point(658, 374);
			this.ucColorA1.Margin = new Padding(0);
			this.ucColorA1.Name = "ucColorA1";
			this.ucColorA1.Size = new Size(216, 216);
			this.ucColorA1.TabIndex = 180;
			this.ucScrollA.BackColor = Color.Transparent;
			this.ucScrollA.BackgroundImageLayout = ImageLayout.None;
			this.ucScrollA.Location = new Point(1016, 577);
			this.ucScrollA.Margin = new Padding(0);
			this.ucScrollA.Name = "ucScrollA";
			this.ucScrollA.Size = new Size(190, 20);
			this.ucScrollA.TabIndex = 176;
			this.ucScrollAB.BackColor = Color.Transparent;
			this.ucScrollAB.BackgroundImageLayout = ImageLayout.None;
			this.ucScrollAB.Location = new Point(1016, 432);
			this.ucScrollAB.Margin = new Padding(0);
			this.ucScrollAB.Name = "ucScrollAB";
			this.ucScrollAB.Size = new Size(190, 20);
			this.ucScrollAB.TabIndex = 175;
			this.ucScrollAG.BackColor = Color.Transparent;
			this.ucScrollAG.BackgroundImageLayout = ImageLayout.None;
			this.ucScrollAG.Location = new Point(1016, 403);
			this.ucScrollAG.Margin = new Padding(0);
			this.ucScrollAG.Name = "ucScrollAG";
			this.ucScrollAG.Size = new Size(190, 20);
			this.ucScrollAG.TabIndex = 174;
			this.ucScrollAR.BackColor = Color.Transparent;
			this.ucScrollAR.BackgroundImageLayout = ImageLayout.None;
			this.ucScrollAR.Location = new Point(1016, 373);
			this.ucScrollAR.Margin = new Padding(0);
			this.ucScrollAR.Name = "ucScrollAR";
			this.ucScrollAR.Size = new Size(190, 20);
			this.ucScrollAR.TabIndex = 173;
			base.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackColor = Color.White;
			this.BackgroundImage = Resources.D0KVMA灯控;
			this.BackgroundImageLayout = ImageLayout.None;
			base.ClientSize = new Size(1274, 800);
			base.Controls.Add(this.ucColorA1);
			base.Controls.Add(this.labelB);
			base.Controls.Add(this.labelG);
			base.Controls.Add(this.labelR);
			base.Controls.Add(this.ucScrollA);
			base.Controls.Add(this.ucScrollAB);
			base.Controls.Add(this.ucScrollAG);
			base.Controls.Add(this.ucScrollAR);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.buttonC8);
			base.Controls.Add(this.buttonC7);
			base.Controls.Add(this.buttonC6);
			base.Controls.Add(this.buttonC5);
			base.Controls.Add(this.buttonC4);
			base.Controls.Add(this.buttonC3);
			base.Controls.Add(this.buttonC2);
			base.Controls.Add(this.buttonC1);
			base.Controls.Add(this.buttonMS4);
			base.Controls.Add(this.buttonMS3);
			base.Controls.Add(this.buttonMS2);
			base.Controls.Add(this.buttonMS1);
			base.Controls.Add(this.buttonKJMS);
			base.Controls.Add(this.buttonTK4);
			base.Controls.Add(this.buttonTK3);
			base.Controls.Add(this.buttonTK2);
			base.Controls.Add(this.buttonTK1);
			base.Controls.Add(this.buttonTK0);
			base.Controls.Add(this.buttonDGX3);
			base.Controls.Add(this.buttonDGX2);
			base.Controls.Add(this.buttonDGX1);
			base.Controls.Add(this.button12);
			base.Controls.Add(this.button11);
			base.Controls.Add(this.button10);
			base.Controls.Add(this.button9);
			base.Controls.Add(this.button8);
			base.Controls.Add(this.button7);
			base.Controls.Add(this.button6);
			base.Controls.Add(this.button5);
			base.Controls.Add(this.button4);
			base.Controls.Add(this.button3);
			base.Controls.Add(this.button2);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.buttonWBSR);
			base.Controls.Add(this.buttonDGJH);
			base.Controls.Add(this.buttonPower);
			this.DoubleBuffered = true;
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Location = new Point(180, 0);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormKVMALED6";
			this.Text = "FormKVMALED6";
			base.MouseDown += new MouseEventHandler(this.FormKVMALED6_MouseDown);
			base.MouseMove += new MouseEventHandler(this.FormKVMALED6_MouseMove);
			base.MouseUp += new MouseEventHandler(this.FormKVMALED6_MouseUp);
			base.ResumeLayout(false);
		}
	}
}
