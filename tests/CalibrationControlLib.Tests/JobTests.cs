/*
 * Each test opens the calibration screen in a TestHost over the simulated transmitter and works it
 * through its controls by name. It then checks the controls, the device values and what the host
 * recorded: dialogs, reads, writes, command codes and close requests. In every expected command
 * list, each code other than 0 and 214 comes right after a 0 or a 214. The measured results trace
 * back to Transmitter.RunCommand: codes 216 and 218 set the factory measurement to 0. Codes 219
 * and 228 copy calibration load 1 into it, 220 load 2 and 221 load 3.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomScreenInterface;
using WeighingDevice;
using Xunit;

namespace CalibrationControlLib.Tests
{
    /// <summary>
    /// One test a job of ../shared/jobs.md, run through the screen as the host program runs it.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void OpenScreen_ReadsTheSwitchThenFillsTheFields()
        {
            using (TestHost host = new TestHost().Open())
            {
                // The switch 60009 is the first and only ID of the first read. The later values,
                // such as a capacity of 3000 and a load 1 of 1000, come from the transmitter's
                // data file.
                Assert.Equal("60009", host.Reads[0]);
                Assert.Equal(3000, host.Find<NumericUpDown>("tbMaxcapacity").Value);
                Assert.Equal("kg", host.Find<ComboBox>("cbUnit").Text);
                Assert.Equal("2.000", host.Find<TextBox>("tbSensorSensitivity").Text);
                Assert.Equal(1000, host.Find<NumericUpDown>("tbCalibLoad1").Value);
                Assert.True(host.Find<ComboBox>("cbCalibrationModes").Visible);
                Assert.Equal("Ok", host.Find<Button>("startButton").Text);
            }
        }

        [Fact]
        public void LegalSwitchOn_ShowsOnlyTheNoticeAndCancel()
        {
            using (TestHost host = new TestHost())
            {
                // The switch is set before Open, so the read made at opening already sees 1.
                host.SetDevice("60009", "1");
                host.Open();
                Assert.True(host.Find<TextBox>("calibFunctionDisabledLbl").Visible);
                Assert.False(host.Find<GroupBox>("gbScalingParameters").Visible);
                Assert.False(host.Find<Control>("CalibrationProcedure").Visible);
                Assert.True(host.Find<Button>("cancelButton").Visible);
                Assert.False(host.Find<Button>("startButton").Visible || host.Find<Button>("applyButton").Visible || host.Find<Button>("homeButton").Visible);
            }
        }

        [Fact]
        public void NoAnswerAtLoad_ReportsAndAsksTheHostToClose()
        {
            using (TestHost host = new TestHost())
            {
                // A disconnected transmitter answers every read with an empty list, so the read at
                // opening gets nothing back. The screen then shows one error dialog and calls
                // CloseCustomScreen.
                host.Device.Connected = false;
                host.Open();
                Assert.Equal(new[] { "Error: Error in connecting to device" }, host.Dialogs);
                Assert.True(host.Closed);
            }
        }

        [Fact]
        public void ScalingChanged_ApplyWritesTheFourParameters()
        {
            using (TestHost host = new TestHost().Open())
            {
                // 4000 must lie inside the capacity limits, or Transmitter.Write refuses the whole
                // write and the read-back stays at the old value. The screen also writes the scale
                // interval and the decimal point along with the two changed values.
                host.Find<NumericUpDown>("tbMaxcapacity").Value = 4000;
                host.Find<ComboBox>("cbUnit").SelectedIndex = 2;
                Assert.True(host.Find<Button>("applyButton").Enabled);
                host.Click("applyButton");
                Assert.Equal(new[] { "P_MaxCapacity_ID=4000", "P_Unit_ID=2", "P_ScaleInterval_ID=1", "P_DecimalPointPosition_ID=0" }, host.Writes);
                Assert.Empty(host.Dialogs);
                Assert.Equal("4000", host.Device.Read(new[] { "P_MaxCapacity_ID" }.ToList())[0].ParameterCurrentValue);
            }
        }

        [Fact]
        public void TheoreticalCalibration_SendsScalingThenStoreAndReadsBack()
        {
            using (TestHost host = new TestHost().Open())
            {
                host.SelectMode(1);
                host.Find<CheckBox>("checkBoxSensorSensit").Checked = true;
                Assert.False(host.Find<CheckBox>("checkBoxZeroSensit").Enabled);
                Assert.True(host.Find<TextBox>("tbSensorSensitivity").Enabled);
                // A sensitivity entered as 2.5 is written as 2500, that is, multiplied by 1000.
                host.Find<TextBox>("tbSensorSensitivity").Text = "2.5";
                host.Click("applyButton");
                Assert.Contains("P_SensorSensitivity_ID=2500", host.Writes);
                // The queued answers, OK and then Yes, are used in order by the dialogs that Start
                // raises.
                host.Answers.Enqueue(DialogResult.OK);
                host.Answers.Enqueue(DialogResult.Yes);
                host.Click("startButton");
                // Each code follows a reset to 0. After the store code 222, the screen reads back
                // the user calibration values and calls host function 1002 in online mode.
                Assert.Equal(new[] { "0", "215", "0", "222" }, host.Commands());
                Assert.Equal(new[] { "Theoretical Calibration: Theoretical calibration successfully completed", "Save To Memory: Saved In Memory" }, host.Dialogs);
                Assert.StartsWith("P_UserCalibrationZero_ID", host.Reads.Last());
                Assert.Equal(new[] { "1002 online" }, host.Functions);
            }
        }

        [Fact]
        public void SpanAdjustment_MeasuresLoad1AndSaves()
        {
            using (TestHost host = new TestHost().Open())
            {
                // Code 228 copies P_CalibrationLoad1_ID, here 1000, into the factory measurement,
                // and the screen shows that value as the segment 1 result.
                host.SelectMode(2);
                host.Click("applyButton");
                host.Click("startButton");
                Assert.Contains("Adjustment will start with load equivalent to 1000", host.Find<RichTextBox>("tbInfoGuideCalib").Text);
                host.Click("applyButton");
                Assert.Equal("1000", host.Find<TextBox>("tbSeg1CalibResult").Text);
                host.Click("startButton");
                Assert.Equal(new[] { "214", "0", "228", "0", "222" }, host.Commands());
                Assert.Equal("Span Adjustment: Span Adjustment Successfully Completed", host.Dialogs[0]);
                // A further Start after saving writes the cancel code 214 and resets the
                // procedure: Apply reads Next again and the result field is cleared.
                host.Click("startButton");
                Assert.Equal("214", host.Commands().Last());
                Assert.Equal("Next", host.Find<Button>("applyButton").Text);
                Assert.Equal("", host.Find<TextBox>("tbSeg1CalibResult").Text);
            }
        }

        [Fact]
        public void PhysicalCalibration_AcquiresZeroAndEachSegment()
        {
            using (TestHost host = new TestHost().Open())
            {
                host.SelectMode(3);
                // Two segments enable load 2 but not load 3. The three Apply clicks acquire zero
                // (218 gives 0), segment 1 (219 gives load 1, 1000) and segment 2 (220 gives load
                // 2, 2000).
                host.Find<NumericUpDown>("tbNbofSegments").Value = 2;
                Assert.True(host.Find<NumericUpDown>("tbCalibLoad2").Enabled);
                Assert.False(host.Find<NumericUpDown>("tbCalibLoad3").Enabled);
                host.Click("applyButton");
                host.Click("startButton");
                host.Click("applyButton");
                host.Click("applyButton");
                host.Click("applyButton");
                Assert.Equal("0", host.Find<TextBox>("tbZeroCalibResult").Text);
                Assert.Equal("1000", host.Find<TextBox>("tbSeg1CalibResult").Text);
                Assert.Equal("2000", host.Find<TextBox>("tbSeg2CalibResult").Text);
                Assert.Equal("Save in memory", host.Find<Button>("startButton").Text);
                host.Click("startButton");
                Assert.Equal(new[] { "214", "217", "0", "218", "0", "219", "0", "220", "0", "222" }, host.Commands());
                Assert.Equal("Physical Calibration: physical Calibration Done", host.Dialogs[0]);
            }
        }

        [Fact]
        public void ZeroAdjustment_MeasuresZeroAndSaves()
        {
            using (TestHost host = new TestHost().Open())
            {
                // The factory measurement starts at 7, so a result of 0 shows that code 216
                // replaced it.
                host.SetDevice("PFParameterID", "7");
                host.SelectMode(4);
                host.Click("startButton");
                host.Click("applyButton");
                Assert.Equal("0", host.Find<TextBox>("tbZeroCalibResult").Text);
                host.Click("startButton");
                Assert.Equal(new[] { "0", "216", "0", "222" }, host.Commands());
                Assert.Equal("Zero Adjustment: Zero performed Successfully ..........", host.Dialogs[0]);
            }
        }

        [Fact]
        public void HomeCancelsAndReturns_CancelClosesTheScreen()
        {
            using (TestHost host = new TestHost().Open())
            {
                host.SelectMode(4);
                host.Click("startButton");
                // Home writes only the cancel code 214 and returns to the scaling view with mode
                // index 0.
                host.Click("homeButton");
                Assert.Equal(new[] { "214" }, host.Commands());
                Assert.True(host.Find<GroupBox>("gbScalingParameters").Visible);
                Assert.Equal(0, host.Find<ComboBox>("cbCalibrationModes").SelectedIndex);
                Assert.False(host.Find<Button>("homeButton").Visible);
                host.Click("cancelButton");
                Assert.True(host.Closed);
            }
        }

        [Fact]
        public void ConnectionStatus_DisablesAndEnablesTheScreen()
        {
            using (TestHost host = new TestHost().Open())
            {
                host.SelectMode(2);
                // Losing the connection disables the screen and sets the mode back to index 0.
                host.Screen.ConnectionStatusChanged(false);
                Assert.False(host.Screen.Enabled);
                Assert.Equal(0, host.Find<ComboBox>("cbCalibrationModes").SelectedIndex);
                host.Screen.ConnectionStatusChanged(true);
                Assert.True(host.Screen.Enabled);
            }
        }
    

        [Fact]
        public void HostCalls_AnswerFromTheScreenAndTheDevice()
        {
            using (TestHost host = new TestHost().Open())
            {
                // Both lists hold the same IDs in the same order. SetParameters goes straight to
                // Transmitter.Write, and GetParameters reads the stored 5000 back for
                // UpdateParameters to show.
                Assert.Contains("P_CalibrationLoad3_ID", host.Screen.GetAllParameterIDList());
                Assert.Equal(host.Screen.GetAllParameterIDList(), host.Screen.GetCurrentScreenParameters().Select(p => p.ParameterID));
                Assert.True(host.Screen.SetParameters(new List<IParameter>() { new DeviceParameter() { ParameterID = "P_MaxCapacity_ID", ParameterCurrentValue = "5000" } }));
                host.Screen.UpdateParameters(host.Screen.GetParameters(new List<string>() { "P_MaxCapacity_ID" }));
                Assert.Equal(5000, host.Find<NumericUpDown>("tbMaxcapacity").Value);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CommandHandler_CancelsFirstPollsAndHandsTheResultOn(bool answerAtOnce)
        {
            using (TestHost host = new TestHost().Open())
            {
                // The theory runs once with answers given at once and once with them deferred, so
                // the command handler must work either way.
                host.AnswerAtOnce = answerAtOnce;
                host.SelectMode(3);
                host.Click("applyButton");
                // With response values 1 (executing) and then 0 queued, the handler must write 214
                // before 217. It must also read the response register 50002 four times in all
                // before Apply reads Next.
                host.Responses.Enqueue("1");
                host.Responses.Enqueue("0");
                host.Click("startButton");
                Assert.Equal(new[] { "214", "217" }, host.Commands());
                Assert.Equal(4, host.Reads.Count(r => r == "50002"));
                Assert.Equal("Next", host.Find<Button>("applyButton").Text);
            }
        }
    }
}
