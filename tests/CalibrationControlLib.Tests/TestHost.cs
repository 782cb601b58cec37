using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CustomScreenInterface;
using WeighingDevice;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalibrationControlLib.Tests
{
    /// <summary>
    /// The tests' own host: a shown window with the screen, whose reads and writes the device
    /// stand-in answers later, on the test thread, while Settle pumps messages.
    /// </summary>
    class TestHost : IUserFunction, IDisposable
    {
        public readonly Transmitter Device = new Transmitter("WeighingDevice.txt");
        public readonly ParentCalibrationControl Screen = new ParentCalibrationControl();
        public readonly Form Window = new Form() { Width = 1000, Height = 700 };
        public readonly List<string> Reads = new List<string>();
        public readonly List<string> Writes = new List<string>();
        public readonly List<string> Dialogs = new List<string>();
        public readonly List<string> Functions = new List<string>();

        /// <summary>
        /// Answers to the coming dialogs; with none left, OK or No.
        /// </summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

        /// <summary>
        /// Values that the coming reads of the response register give instead of the device's.
        /// </summary>
        public readonly Queue<string> Responses = new Queue<string>();

        public bool RefuseWrites;

        /// <summary>
        /// A write, as ID=value, that the device refuses while it takes the others.
        /// </summary>
        public string RefusedWrite;

        /// <summary>
        /// Answers as soon as the window's message loop runs, as a prompt host does, instead of
        /// one at a time from Settle.
        /// </summary>
        public bool AnswerAtOnce;
        public bool Closed;
        private int answered;
        private readonly ConcurrentQueue<Func<object>> answers = new ConcurrentQueue<Func<object>>();

        public TestHost()
        {
            Screen.Dock = DockStyle.Fill;
            Window.Controls.Add(Screen);
            Window.Show();
        }

        /// <summary>
        /// Hands the screen to the host as the host program does, and waits for the first reads.
        /// </summary>
        public TestHost Open()
        {
            Screen.UserFunction = this;
            Settle();
            return this;
        }

        /// <summary>
        /// Sets a value in the device, as another program or the device itself would.
        /// </summary>
        public void SetDevice(string parameterID, string value)
        {
            Device.Write(new List<IParameter>() { new DeviceParameter() { ParameterID = parameterID, ParameterCurrentValue = value } });
        }

        /// <summary>
        /// Chooses a calibration mode in the mode selector.
        /// </summary>
        public void SelectMode(int index)
        {
            Find<ComboBox>("cbCalibrationModes").SelectedIndex = index;
            Settle();
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Screen.Controls.Find(name, true).Single();
        }

        public void Click(string button)
        {
            Find<Button>(button).PerformClick();
            Settle();
        }

        /// <summary>
        /// The command codes written to the command register, in order.
        /// </summary>
        public List<string> Commands()
        {
            return Writes.Where(w => w.StartsWith("50001=")).Select(w => w.Substring(6)).ToList();
        }

        /// <summary>
        /// Pumps messages and hands the answers to the screen until nothing has happened for a
        /// second (longer than the command handler's polling pause).
        /// </summary>
        public void Settle()
        {
            Stopwatch total = Stopwatch.StartNew();
            Stopwatch quiet = Stopwatch.StartNew();
            while (quiet.ElapsedMilliseconds < 1000)
            {
                Assert.True(total.ElapsedMilliseconds < 30000, "the screen did not settle");
                int before = answered;
                Application.DoEvents();
                if (answered != before)
                {
                    quiet.Restart();
                }
                Func<object> answer;
                if (answers.TryDequeue(out answer))
                {
                    Screen.SetDataToCustomScreen(answer());
                    quiet.Restart();
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
        }

        public void ReadParameters(List<string> parameterIDs, out List<IParameter> parameters)
        {
            parameters = new List<IParameter>();
            List<string> asked = new List<string>(parameterIDs);
            lock (Reads)
            {
                Reads.Add(string.Join(" ", asked));
            }
            Answer(delegate
            {
                List<IParameter> read = Device.Read(asked);
                if (asked.SequenceEqual(new[] { Transmitter.ResponseID }) && Responses.Count > 0 && read.Count == 1)
                {
                    read[0].ParameterCurrentValue = Responses.Dequeue();
                }
                return read;
            });
        }

        public void WriteParameters(List<IParameter> parameters)
        {
            Writes.AddRange(parameters.Select(p => p.ParameterID + "=" + p.ParameterCurrentValue));
            bool written = !RefuseWrites && !parameters.Any(p => p.ParameterID + "=" + p.ParameterCurrentValue == RefusedWrite) && Device.Write(parameters);
            Answer(() => written ? "true" : "false");
        }

        private void Answer(Func<object> answer)
        {
            if (AnswerAtOnce)
            {
                Window.BeginInvoke((MethodInvoker)delegate
                {
                    answered++;
                    Screen.SetDataToCustomScreen(answer());
                });
            }
            else
            {
                answers.Enqueue(answer);
            }
        }

        public void GetParameters(List<string> parameterIDs, out List<IParameter> parameters)
        {
            parameters = Device.Read(parameterIDs);
        }

        public bool SetParameters(List<IParameter> parameters)
        {
            return Device.Write(parameters);
        }

        public void ShowConfirmationDialog(PrivateDialogMessageType type, string title, string message, PrivateDialogMessageButtons buttons, PrivateDialogMessageDefault defaultButton, ref int result)
        {
            Dialogs.Add(title + ": " + message);
            result = (int)(Answers.Count > 0 ? Answers.Dequeue() : buttons == PrivateDialogMessageButtons.YesNo ? DialogResult.No : DialogResult.OK);
        }

        public void CloseCustomScreen()
        {
            Closed = true;
        }

        public void ExecuteDTMFunction(string functionID, string mode)
        {
            Functions.Add(functionID + " " + mode);
        }

        public void Dispose()
        {
            Window.Dispose();
        }
    }
}
