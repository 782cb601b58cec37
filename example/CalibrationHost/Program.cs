using System;
using System.IO;
using System.Windows.Forms;

namespace CalibrationHost
{
    /// <summary>
    /// Example host: shows the calibration screen against the stand-in weighing transmitter.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Takes the device data file as its one argument; WeighingDevice.txt beside the program
        /// otherwise.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WeighingDevice.txt");
            Application.EnableVisualStyles();
            Application.Run(new HostForm(new WeighingDevice.Transmitter(dataFile)));
        }
    }
}
