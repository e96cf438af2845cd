// Stand-in for the USB LCD and the KVMA LED controller (not the maker's UsbLibrary):
// the LCD's report comes from Data/UsbLcd.txt, and every packet sent is logged to Data/UsbDevice.log.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace UsbLibrary
{
    public class UsbHidPort
    {
        public int fbl = 50;
        public int m = 1;
        public int count = 0;
        public int ysl = 95;
        public int pm = 1;

        public static UsbHidPort OpenLcd()
        {
            UsbHidPort port = new UsbHidPort();
            foreach (string line in File.ReadAllLines(Application.StartupPath + "/Data/UsbLcd.txt"))
            {
                string[] pair = line.Split('=');
                if (line.StartsWith("#") || pair.Length != 2)
                    continue;
                int val = Convert.ToInt32(pair[1].Trim());
                switch (pair[0].Trim())
                {
                    case "fbl": port.fbl = val; break;
                    case "m": port.m = val; break;
                    case "count": port.count = val; break;
                    case "ysl": port.ysl = val; break;
                    case "pm": port.pm = val; break;
                }
            }
            return port;
        }

        public static void Send(string device, int index, byte[] data, int length)
        {
            StringBuilder line = new StringBuilder(device + " " + index + " " + length + " ");
            for (int i = 0; data != null && i < Math.Min(16, Math.Min(length, data.Length)); i++)
                line.Append(data[i].ToString("x2"));
            File.AppendAllText(Application.StartupPath + "/Data/UsbDevice.log", line + Environment.NewLine);
        }
    }
}
