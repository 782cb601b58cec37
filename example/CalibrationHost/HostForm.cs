using System;
using System.Windows.Forms;
using CalibrationControlLib;

namespace CalibrationHost
{
    /// <summary>
    /// The host's window: the calibration screen and a "Connected" check box for the device.
    /// </summary>
    public class HostForm : Form
    {
        private readonly ParentCalibrationControl screen = new ParentCalibrationControl();
        private readonly CheckBox connected = new CheckBox();
        private readonly WeighingDevice.Transmitter device;

        public HostForm(WeighingDevice.Transmitter device)
        {
            this.device = device;
            Text = "Calibration";
            ClientSize = new System.Drawing.Size(1000, 700);
            screen.Dock = DockStyle.Fill;
            connected.Text = "Connected";
            connected.Checked = true;
            connected.Dock = DockStyle.Top;
            connected.CheckedChanged += ConnectedChanged;
            Controls.Add(screen);
            Controls.Add(connected);
            // The screen starts its first read when UserFunction is set, so it needs a window
            // handle to answer on.
            Load += delegate { screen.UserFunction = new HostUserFunction(this, screen, device); };
        }

        private void ConnectedChanged(object sender, EventArgs e)
        {
            Console.WriteLine("connected " + connected.Checked);
            device.Connected = connected.Checked;
            screen.ConnectionStatusChanged(connected.Checked);
        }
    }
}
