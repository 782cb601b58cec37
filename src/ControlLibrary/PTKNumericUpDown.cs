/*
 * Presents a parameter as a numeric spinner whose range and starting value come from the
 * parameter's limits and current value. A caller attaches the parameter, which registers it and
 * this control in the shared global collection, then calls UpdateUI to load range and value.
 * UpdateParameter later writes the spinner's value back as invariant-culture text and clears the
 * dirty flag.
 */
using System;
using System.Windows.Forms;
using CustomScreenInterface;
using CalibrationControlLib.Helper;

namespace CalibrationControlLib.ControlLibrary
{
    internal class PTKNumericUpDown : NumericUpDown, ICustomControl
    {
        private bool isDirtyFlag;
        public IParameter Parameter { get; set; }

        public PTKNumericUpDown()
            : base()
        {
            LostFocus += new EventHandler(PTKNumericUpDown_LostFocus);
        }

        #region Event Handlers

        /// <summary>
        /// Puts the current Value back as text if the user left the box blank.
        /// </summary>
        private void PTKNumericUpDown_LostFocus(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.Text))
            {
                this.Text = this.Value.ToString();
            }
        }
        #endregion


        #region Methods
        /// <summary>
        /// Always true; this member and the next three have fixed results or empty bodies.
        /// </summary>
        public bool CheckLimits()
        {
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

        /// <summary>
        /// globalDataProvider must be set beforehand, since both registrations go through it.
        /// </summary>
        public void ExposeAsPTKControl()
        {
            globalDataProvider.globalData.Collection.AddParameterToParameterList(this.Parameter);
            globalDataProvider.globalData.Collection.AddControlToControlList(this);
        }

        public void AttachParameterToControl(IParameter parameter)
        {
            Parameter = parameter;
            ExposeAsPTKControl();
        }

        public void UpdateUI(IParameter parameter)
        {
            // Parameter must already be attached before its Initialize takes the incoming data.
            this.Parameter.Initialize(parameter);
            UpdateNumericUpDown();
            IsInitialized = true;
            
        }

        private void UpdateNumericUpDown()
        {
            DisplayMessage("Inside UpdateNumericUpDown of PTKNumericUpDown");
            try
            {
                // Limits are parsed with invariant culture and any number style. If either parse
                // fails, the outer catch stops the update and leaves any limit not yet assigned as
                // it was.
                this.Maximum = decimal.Parse(Parameter.ParameterHighLimit, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                this.Minimum = decimal.Parse(Parameter.ParameterLowLimit, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                try
                {
                    // A current value that isn't integer text, or lies outside the new range so
                    // the Value setter throws, falls back to Minimum; with limits 0 to 10, a
                    // current value of 15 shows 0.
                    this.Value = int.Parse(Parameter.ParameterCurrentValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    this.Value = this.Minimum;
                }

            }
            catch (Exception e)
            {
                DisplayMessage("Erro Inside UpdateNumericUpDown of PTKNumericUpDown:" + e.Message);
            }
        }
        #endregion
        /// <summary>
        /// Property is Used to get the GlobalData which was passed from Calibration Screen.
        /// </summary>
        public GlobalDataProvider globalDataProvider { get; set; }

        public bool IsInDirtyState
        {
            get { return isDirtyFlag; }
            set { this.isDirtyFlag = value; }
        }

        public bool IsInitialized
        {
            get;
            set;
        }

        public void UpdateParameter()
        {
            Parameter.ParameterCurrentValue = Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            IsInDirtyState = false;
        }

        private void DisplayMessage(string str)
        {
        }
    }

}
