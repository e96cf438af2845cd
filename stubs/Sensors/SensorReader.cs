// Stand-in for the hardware sensors (not a real monitoring library): the readings are read
// afresh from Data/Sensors.txt, one "device|kind|name|value" a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SensorLibrary
{
    public class Sensor
    {
        public string Device;
        public string Kind;
        public string Name;
        public int Value;
    }

    public static class SensorReader
    {
        public static List<Sensor> Read()
        {
            List<Sensor> sensors = new List<Sensor>();
            foreach (string line in File.ReadAllLines(Application.StartupPath + "/Data/Sensors.txt"))
            {
                string[] part = line.Split('|');
                if (line.StartsWith("#") || part.Length != 4)
                    continue;
                sensors.Add(new Sensor { Device = part[0].Trim(), Kind = part[1].Trim(), Name = part[2].Trim(), Value = Convert.ToInt32(part[3].Trim()) });
            }
            return sensors;
        }
    }
}
