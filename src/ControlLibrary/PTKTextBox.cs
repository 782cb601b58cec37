/*
 * A WinForms text box bound to one parameter, which checks its text against that parameter's
 * limits and writes the accepted text back. Enter is turned into a Tab keystroke so focus moves
 * on, and on losing focus, text that fails CheckLimits is replaced by the last accepted text.
 * AttachParameterToControl must run first: it stores the parameter and registers parameter and
 * control in the shared collection reached through globalDataProvider, which must already be set.
 * UpdateUI then loads the parameter's value into the box, and UpdateParameter copies the text
 * back, space-padded when both limits are one equal integer.
 */
using CalibrationControlLib.Helper;
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace CalibrationControlLib.ControlLibrary
{
    class PTKTextBox : System.Windows.Forms.TextBox, CustomScreenInterface.ICustomControl
    {

        public PTKTextBox()
            : base()
        {
            // SendKeys.SendWait injects a Tab, so Enter moves focus to the next control and the
            // LostFocus check below runs.
            this.KeyDown += new KeyEventHandler(PTKTextBox_KeyDown);
            this.TextChanged += new EventHandler(PTKTextBox_TextChanged);
            this.LostFocus += new EventHandler(PTKTextBox_LostFocus);
        }

        /// <summary>
        /// Text that fails CheckLimits is replaced by previousText; text that passes becomes the
        /// new fallback. Empty text always fails, so clearing the box brings back the last accepted
        /// value.
        /// </summary>
        void PTKTextBox_LostFocus(object sender, EventArgs e)
        {
            if (!CheckLimits())
            {
                this.Text = this.previousText;
            }
            else
            {
                this.previousText = Text;
            }
        }

        /// <summary>
        /// Last accepted text, set by UpdateUI and by each LostFocus that passes CheckLimits.
        /// </summary>
        private string previousText;
        void PTKTextBox_TextChanged(object sender, EventArgs e)
        {
        }
        void PTKTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SendKeys.SendWait("{Tab}");
        }

        #region ICustomControl Members

        public CalibrationControlLib.Helper.GlobalDataProvider globalDataProvider { get; set; }

        public CustomScreenInterface.IParameter Parameter
        {
            get;
            set;
        }

        /// <summary>
        /// Empty text fails, and with no parameter bound every non-empty text passes. For text-type
        /// parameters the limits must both parse as integers, and then only the high limit counts,
        /// as a maximum length: with high limit "8", "ABCDEFGHI" (9 characters) fails. For other
        /// types the text must parse as a double inside the inclusive range: with limits "0" and
        /// "100", "100" passes while "100.5" and "abc" fail. If either limit fails to parse, the
        /// text passes.
        /// </summary>
        public bool CheckLimits()
        {
            if (string.IsNullOrEmpty(this.Text))
                return false;
            bool limitmatch = true;
            if (this.Parameter == null)
                return limitmatch;
            var isNummeric = this.IsNumeric(this.Parameter);
            if (!isNummeric)
            {
                int lowLimit, highLimit;
                if (int.TryParse(this.Parameter.ParameterLowLimit, NumberStyles.Any, CultureInfo.InvariantCulture, out lowLimit) &&
                    int.TryParse(this.Parameter.ParameterHighLimit, NumberStyles.Any, CultureInfo.InvariantCulture, out highLimit))
                {
                    if (this.Text.Length > highLimit)
                        return false;
                }
            }
            else
            {
                double lowLimit, highLimit;
                if (double.TryParse(this.Parameter.ParameterLowLimit, NumberStyles.Any, CultureInfo.InvariantCulture, out lowLimit) &&
                    double.TryParse(this.Parameter.ParameterHighLimit, NumberStyles.Any, CultureInfo.InvariantCulture, out highLimit))
                {
                    double enteredValue;
                    if (double.TryParse(this.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out enteredValue))
                    {
                        if (enteredValue > highLimit || enteredValue < lowLimit)
                            limitmatch = false;
                    }
                    else
                    {
                        return false;
                    }


                }
            }
            return limitmatch;
        }

        /// <summary>
        /// Checking text box number type parameters
        /// </summary>
        private bool IsNumeric(CustomScreenInterface.IParameter Parameter)
        {
            // The type name is compared in lower case, so "String" also counts as text; any other
            // name, including one not recognised here, is treated as numeric.
            var strType = Parameter.ParameterDefaultDataType.ToLower();
            if (strType == "string" || strType == "wstring" || strType == "bitstring")
                return false;

            return true;
        }

        public bool DisplayConfirmationMessage()
        {
            return true;
        }

        public void GetScaledValue()
        {
        }
        public void RevertBackToPreviousValue()
        {
        }
        #endregion


        #region ICustomControl Members

        /// <summary>
        /// Both lists are reached through globalDataProvider.globalData.Collection, so the provider
        /// and its global data must exist before this call.
        /// </summary>
        public void ExposeAsPTKControl()
        {
            this.globalDataProvider.globalData.Collection.AddParameterToParameterList(this.Parameter);
            this.globalDataProvider.globalData.Collection.AddControlToControlList(this);
        }

        public void AttachParameterToControl(CustomScreenInterface.IParameter parameter)
        {
            this.Parameter = parameter;
            ExposeAsPTKControl();
        }

        /// <summary>
        /// The argument is copied into the already bound Parameter, not stored in its place, so
        /// AttachParameterToControl must have run first; the shown value also becomes the LostFocus
        /// fallback.
        /// </summary>
        public void UpdateUI(CustomScreenInterface.IParameter parameter)
        {
            this.Parameter.Initialize(parameter);
            this.Text = this.Parameter.ParameterCurrentValue;
            this.previousText = this.Text;
            IsInitialized = true;
        }

        public bool IsInDirtyState
        {
            get;
            set;
        }

        public bool IsInitialized { get; set; }
        public void UpdateParameter()
        {
            // The text is written as it stands without a CheckLimits call, and the dirty flag is
            // cleared afterwards.
            this.Parameter.ParameterCurrentValue = this.ModifyText(this.Text);
            IsInDirtyState = false;
        }

        /// <summary>
        /// Pads only when both limits parse as integers, are equal and the text is shorter than
        /// that length: with limits "6" and "6", "AB" becomes four spaces followed by "AB". In all
        /// other cases the text is returned unchanged.
        /// </summary>
        private string ModifyText(string text)
        {
            var stringLength = text.Length;
            int lowLimit, highLimit;
            if (int.TryParse(this.Parameter.ParameterLowLimit, NumberStyles.Any, CultureInfo.InvariantCulture, out lowLimit) &&
                int.TryParse(this.Parameter.ParameterHighLimit, NumberStyles.Any, CultureInfo.InvariantCulture, out highLimit) &&
                lowLimit == highLimit && stringLength < lowLimit)
            {
                var count = lowLimit - stringLength;
                StringBuilder modifiedText = new StringBuilder();
                for (var i = 0; i < count; i++)
                {
                    modifiedText.Append(" ");
                }
                modifiedText.Append(text);
                return modifiedText.ToString();
            }
            return text;
        }

        #endregion
    }
}
