using System;
using System.Linq;
using System.Windows.Forms;
using CustomScreenInterface;
using CalibrationControlLib.Helper;

namespace CalibrationControlLib.ControlLibrary
{
    /// <summary>
    /// Wrapper class - Standard Checkbox Control
    /// </summary>
    class PTKCheckBox : CheckBox, ICustomControl
    {
        /// <summary>
        /// Reference for global data provider
        /// </summary>
        public GlobalDataProvider globalDataProvider { get; set; }

        public PTKCheckBox()
            : base()
        {

        }

        /// <summary>
        /// Physical Parameter
        /// </summary>
        public IParameter Parameter { get; set; }

        /// <summary>
        /// Check whether the entered value satisfies the limit of DTM parameter
        /// </summary>
        /// <returns></returns>
        public bool CheckLimits()
        {
            // Always true, so a checkbox never blocks a write on limits.
            return true;
        }
        /// <summary>
        /// When the value is changed by application(auto) a confirmation is displayed to the user
        /// </summary>
        /// <returns></returns>
        public bool DisplayConfirmationMessage()
        {
            return true;

        }
        /// <summary>
        /// Apply scaling factor to the value obtained from IDTM plugin
        /// </summary>
        public void GetScaledValue()
        {

        }
        /// <summary>
        /// Set the ontrol to its previous value
        /// </summary>
        public void RevertBackToPreviousValue()
        {

        }

        /// <summary>
        /// Register the control (both the parameter and the control) with the global data provider
        /// </summary>

        public void ExposeAsPTKControl()
        {
            // globalDataProvider must be assigned before this runs. The parameter is registered
            // first, then the control.
            globalDataProvider.globalData.Collection.AddParameterToParameterList(this.Parameter);
            globalDataProvider.globalData.Collection.AddControlToControlList(this);
        }

        /// <summary>
        /// Attach parameter element to the control
        /// </summary>
        /// <param name="parameter">paremeter to be attached to this control</param>
        public void AttachParameterToControl(IParameter parameter)
        {
            // Assigned before ExposeAsPTKControl so the new parameter, not the previous one, is
            // registered.
            this.Parameter = parameter;
            this.ExposeAsPTKControl();
        }

        /// <summary>
        /// Update the UI of the item with the Parameter
        /// </summary>
        /// <param name="parameter">Paremeter whose valus applied to this control</param>
        public void UpdateUI(IParameter parameter)
        {
            this.Parameter.Initialize(parameter);
            // Any current value containing "true" in any case checks the box, for example "True"
            // or "TRUE". Other text, such as "1", unchecks it. A null current value throws.
            if (this.Parameter.ParameterCurrentValue.ToLower().Contains("true"))
            {
                this.Checked = true;
            }
            else
            {
                this.Checked = false;
            }
            this.IsInitialized = true;
        }

        /// <summary>
        /// Indicates whether the item changed hence in dirty state
        /// </summary>
        /// 
        public bool IsInDirtyState
        {
            get;
            set;
        }

        /// <summary>
        /// Indicated if this iteme has already been initialized
        /// </summary>
        public bool IsInitialized
        {
            get;
            set;
        }

        /// <summary>
        /// Update parameter with control value
        /// </summary>
        public void UpdateParameter()
        {
            if (this.Checked)
            {
                // Writes "True"/"False", which UpdateUI reads back to the same checked state.
                this.Parameter.ParameterCurrentValue = "True";
            }
            else
            {
                this.Parameter.ParameterCurrentValue = "False";
            }
            // Cleared only after the value has been stored in the parameter.
            this.IsInDirtyState = false;
        }

    }
}
