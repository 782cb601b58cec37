/*
 * Checks the calibration controls and screen against their expected rules. The control tests build
 * a PTK control with an empty DeviceParameter, pass a second parameter to UpdateUI, and assert
 * what the control shows or writes back. The screen and command tests drive TestHost. It shows the
 * screen in a form and records every read, write and dialog. It hands the device's answers to the
 * screen only while Settle pumps messages, and Click, SelectMode and Open call Settle before the
 * test asserts. Command checks compare the values written to register 50001, in order, through
 * Commands.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalibrationControlLib.ControlLibrary;
using WeighingDevice;
using Xunit;

namespace CalibrationControlLib.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        #region Controls

        /// <summary>
        /// Each row gives the choices, IsEditable, current value, the expected items joined by |
        /// and the expected shown text. The first row expects value 1 to pick kg from the paired
        /// lists. Empty or null choices expect the items 1|2|3 from the limits 1 to 3. The editable
        /// row expects oz to be added to the items. Unequal list lengths expect no items.
        /// </summary>
        [Theory]
        [InlineData("{g:kg:t}{0:1:2}", "false", "1", "g|kg|t", "kg")]
        [InlineData("", "false", "2", "1|2|3", "2")]
        [InlineData(null, "false", "2", "1|2|3", "2")]
        [InlineData("{g:kg}{0:1}", "true", "oz", "g|kg|oz", "oz")]
        [InlineData("{h--m:s}{0:1}", "false", "0", "h:m|s", "h:m")]
        [InlineData("{g:kg}{0}", "false", "0", "", "")]
        public void ComboBox_BuildsItsChoices(string choices, string editable, string value, string items, string shown)
        {
            using (Form window = new Form())
            {
                PTKComboBox combo = new PTKComboBox() { Parameter = new DeviceParameter() };
                window.Controls.Add(combo);
                // Showing the window gives the combo a window handle before UpdateUI fills its
                // items and text.
                window.Show();
                combo.UpdateUI(new DeviceParameter() { ParameterChoices = choices, IsEditable = editable, ParameterCurrentValue = value, ParameterLowLimit = "1", ParameterHighLimit = "3" });
                // GetItemText turns each item into its displayed text, so the check compares what
                // the user would see.
                Assert.Equal(items, string.Join("|", combo.Items.Cast<object>().Select(combo.GetItemText)));
                Assert.Equal(shown, combo.Text);
            }
        }

        [Fact]
        public void ComboBox_PadsTheValueToTheLowLimitOnWrite()
        {
            using (Form window = new Form())
            {
                PTKComboBox combo = new PTKComboBox() { Parameter = new DeviceParameter() };
                window.Controls.Add(combo);
                window.Show();
                combo.UpdateUI(new DeviceParameter() { ParameterChoices = "{a:b}{7:8}", ParameterCurrentValue = "7", ParameterLowLimit = "4", ParameterHighLimit = "4" });
                combo.UpdateParameter();
                // The low limit of 4 sets the width, so "7" is expected with three leading spaces.
                Assert.Equal("   7", combo.Parameter.ParameterCurrentValue);
            }
        }

        [Fact]
        public void NumericUpDown_TakesLimitsBeyondAnInt()
        {
            PTKNumericUpDown box = new PTKNumericUpDown() { Parameter = new DeviceParameter() };
            // 4294967295 is above int.MaxValue (2147483647), so this expects the limit to be taken
            // without overflow and the value to stay 5000.
            box.UpdateUI(new DeviceParameter() { ParameterCurrentValue = "5000", ParameterLowLimit = "0", ParameterHighLimit = "4294967295" });
            Assert.Equal(5000, box.Value);
        }

        /// <summary>
        /// With limits 0 to 10, a float of 10 passes, while 10.5 and a non-number fail. An
        /// 11-character string and an empty string are expected to be rejected.
        /// </summary>
        [Theory]
        [InlineData("float", "10", true)]
        [InlineData("float", "10.5", false)]
        [InlineData("float", "ten", false)]
        [InlineData("String", "abcdefghijk", false)]
        [InlineData("string", "", false)]
        public void TextBox_ChecksTheLimits(string type, string text, bool accepted)
        {
            PTKTextBox box = new PTKTextBox() { Parameter = new DeviceParameter() { ParameterDefaultDataType = type, ParameterLowLimit = "0", ParameterHighLimit = "10" } };
            box.Text = text;
            Assert.Equal(accepted, box.CheckLimits());
        }

        [Fact]
        public void TextBox_RevertsARejectedEntryOnLeavingAndPadsOnWrite()
        {
            PTKTextBox box = new PTKTextBox() { Parameter = new DeviceParameter() };
            box.UpdateUI(new DeviceParameter() { ParameterDefaultDataType = "float", ParameterCurrentValue = "5", ParameterLowLimit = "0", ParameterHighLimit = "10" });
            box.Text = "50";
            // OnLostFocus is protected, so reflection calls it to act as leaving the box without
            // needing real focus. The rejected 50 is then expected to revert to the last value, 5.
            typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
            Assert.Equal("5", box.Text);
            box.Parameter.ParameterLowLimit = box.Parameter.ParameterHighLimit = "3";
            box.UpdateParameter();
            // The limits of 3 set the width, so "5" is expected with two leading spaces.
            Assert.Equal("  5", box.Parameter.ParameterCurrentValue);
        }

        #endregion

        #region Screen

        [Fact]
        public void LegalSwitch_TrueInAnyCaseLocksTheScreen()
        {
            using (TestHost host = new TestHost())
            {
                // The value is set before Open, so the first reads already see the upper-case
                // TRUE.
                host.SetDevice("60009", "TRUE");
                host.Open();
                Assert.True(host.Find<TextBox>("calibFunctionDisabledLbl").Visible);
            }
        }

        [Fact]
        public void NoAnswerLater_DisablesTheScreenInsteadOfClosing()
        {
            using (TestHost host = new TestHost().Open())
            {
                host.SelectMode(4);
                host.Click("startButton");
                // The drop happens after a command has started, so the next click gets no answer.
                host.Device.Connected = false;
                host.Click("homeButton");
                Assert.Equal(new[] { "Error: Error in connecting to device" }, host.Dialogs);
                Assert.False(host.Closed);
                Assert.True(host.Find<TextBox>("calibFunctionDisabledLbl").Visible);
            }
        }

        [Fact]
        public void Disconnect_DuringTheFirstReadKeepsTheScreenEnabled()
        {
            using (TestHost host = new TestHost())
            {
                // UserFunction is set without Settle, so the first read is still unanswered when
                // the connection drops.
                host.Screen.UserFunction = host;
                host.Screen.ConnectionStatusChanged(false);
                Assert.True(host.Screen.Enabled);
            }
        }

        [Fact]
        public void RefusedWrite_SecondButtonResendsTheOtherReenablesApply()
        {
            using (TestHost host = new TestHost().Open())
            {
                // With RefuseWrites, every write is answered "false". The queued No and Yes answer
                // the two failure dialogs in that order. The test expects eight writes in all and
                // Apply enabled again.
                host.RefuseWrites = true;
                host.Answers.Enqueue(DialogResult.No);
                host.Answers.Enqueue(DialogResult.Yes);
                host.Find<NumericUpDown>("tbMaxcapacity").Value = 4000;
                host.Click("applyButton");
                Assert.Equal(2, host.Dialogs.Count(d => d == "Parameter Write Failure: Error in updating the parameter values"));
                Assert.Equal(8, host.Writes.Count);
                Assert.True(host.Find<Button>("applyButton").Enabled);
            }
        }

        #endregion

        #region Commands

        [Fact]
        public void FailedAcquisition_ShowsTheErrorLineAndOffersRestart()
        {
            using (TestHost host = new TestHost().Open())
            {
                host.SelectMode(3);
                host.Click("applyButton");
                host.Click("startButton");
                // These three values answer the next three reads of the response register in
                // order, before any device value.
                host.Responses.Enqueue("0");
                host.Responses.Enqueue("1");
                host.Responses.Enqueue("3");
                host.Click("applyButton");
                Assert.Equal("Error : Command execution failed :(", host.Find<Label>("LInfoEndOfCalib").Text);
                Assert.EndsWith("Error", host.Find<RichTextBox>("tbInfoGuideCalib").Lines.Last());
                Assert.False(host.Find<Button>("applyButton").Enabled);
                host.Click("startButton");
                // The restart is expected to send 214 and 217 again after the failed run's 214,
                // 217, 0, 218.
                Assert.Equal(new[] { "214", "217", "0", "218", "214", "217" }, host.Commands());
                Assert.Equal("Next", host.Find<Button>("applyButton").Text);
            }
        }

        [Fact]
        public void RefusedCommandWrite_IsTriedThreeTimesThenFails()
        {
            using (TestHost host = new TestHost().Open())
            {
                host.SelectMode(4);
                host.Click("startButton");
                // Only writing 216 to 50001 is refused. Each of the three attempts is expected to
                // follow a write of 0.
                host.RefusedWrite = "50001=216";
                host.Click("applyButton");
                Assert.Equal(new[] { "0", "216", "0", "216", "0", "216" }, host.Commands());
                Assert.Equal("Error : Command execution failed :(", host.Find<Label>("LInfoEndOfCalib").Text);
            }
        }

        #endregion
    }
}
