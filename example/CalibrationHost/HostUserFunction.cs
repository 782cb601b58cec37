/*
 * Connects the screen to the simulated transmitter. ReadParameters and WriteParameters answer
 * nothing at once: each queues its device call on the window's UI thread, and about 100 ms later
 * hands the result to the screen through SetDataToCustomScreen. A read is handed on as a list, and
 * a write as the string "true" or "false". GetParameters and SetParameters call the device
 * directly and return its result. Dialogs cast the interface enums straight onto MessageBox,
 * because their numeric values match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomScreenInterface;

namespace CalibrationHost
{
    /// <summary>
    /// The host's services for the screen. Reads and writes go to the device and are answered
    /// later, on the UI thread, through SetDataToCustomScreen.
    /// </summary>
    public class HostUserFunction : IUserFunction
    {
        private readonly Form window;
        private readonly ICustomScreen screen;
        private readonly WeighingDevice.Transmitter device;

        public HostUserFunction(Form window, ICustomScreen screen, WeighingDevice.Transmitter device)
        {
            this.window = window;
            this.screen = screen;
            this.device = device;
        }

        public void ReadParameters(List<string> parameterIDs, out List<IParameter> parameters)
        {
            // The out list stays empty, and the device's answer reaches the screen later through
            // SetDataToCustomScreen.
            parameters = new List<IParameter>();
            // The IDs are copied so that the deferred read still asks for the same IDs even if the
            // caller changes its list afterwards.
            List<string> asked = new List<string>(parameterIDs);
            AnswerLater(delegate
            {
                List<IParameter> read = device.Read(asked);
                Console.WriteLine("read " + string.Join(" ", asked) + " -> " + Describe(read));
                return read;
            });
        }

        public void WriteParameters(List<IParameter> parameters)
        {
            AnswerLater(delegate
            {
                // Write's result is turned into a string, which is the form in which a write
                // answer reaches the screen.
                string result = device.Write(parameters) ? "true" : "false";
                Console.WriteLine("write " + Describe(parameters) + " -> " + result);
                return result;
            });
        }

        public void GetParameters(List<string> parameterIDs, out List<IParameter> parameters)
        {
            parameters = device.Read(parameterIDs);
        }

        public bool SetParameters(List<IParameter> parameters)
        {
            return device.Write(parameters);
        }

        public void ShowConfirmationDialog(PrivateDialogMessageType type, string title, string message, PrivateDialogMessageButtons buttons, PrivateDialogMessageDefault defaultButton, ref int result)
        {
            Console.WriteLine("dialog " + title + ": " + message);
            // The cast back to int gives the clicked button in DialogResult numbering.
            result = (int)MessageBox.Show(window, message, title, (MessageBoxButtons)buttons, (MessageBoxIcon)type, (MessageBoxDefaultButton)defaultButton);
            Console.WriteLine("dialog answer " + (DialogResult)result);
        }

        public void CloseCustomScreen()
        {
            Console.WriteLine("close");
            window.Close();
        }

        public void ExecuteDTMFunction(string functionID, string mode)
        {
            Console.WriteLine("ExecuteDTMFunction " + functionID + " " + mode);
        }

        /// <summary>
        /// Calls the device on the UI thread (the screen may call from a worker thread) and hands
        /// its answer to the screen after a short delay.
        /// </summary>
        private void AnswerLater(Func<object> deviceCall)
        {
            // BeginInvoke needs the form's window handle, so the screen's first call must come
            // after the form has loaded.
            window.BeginInvoke((MethodInvoker)delegate
            {
                object answer = deviceCall();
                // The WinForms timer ticks on the UI thread, so SetDataToCustomScreen runs there
                // as well.
                Timer delay = new Timer() { Interval = 100 };
                delay.Tick += delegate
                {
                    // Disposing the timer stops it, so each answer is delivered only once.
                    delay.Dispose();
                    screen.SetDataToCustomScreen(answer);
                };
                delay.Start();
            });
        }

        private static string Describe(List<IParameter> parameters)
        {
            // This builds log text such as "P_MaxCapacity_ID=4000" for each parameter, joined by
            // spaces.
            return string.Join(" ", parameters.Select(p => p.ParameterID + "=" + p.ParameterCurrentValue));
        }
    }
}
