using System.Linq;
using System.Windows.Forms;
using CustomScreenInterface;
using CalibrationControlLib.Helper;

namespace CalibrationControlLib.ControlLibrary
{
    /// <summary>
    /// Wrapper class for Standard label control
    /// </summary>
    class PTKLabel : Label, ICustomControl
    {
        /// <summary>
        /// Reference for global data provider
        /// </summary>
        public GlobalDataProvider globalDataProvider { get; set; }

        /// <summary>
        /// Physical parameter attached to the control
        /// </summary>
        public IParameter Parameter { get; set; }

        /// <summary>
        /// Indicates whether this control is in dirty state
        /// </summary>
        public bool IsInDirtyState
        {
            get;
            set;
        }

        public PTKLabel()
            : base()
        {
            
        }
        /// <summary>
        /// Check whether the entered value satisfies the limit of DTM parameter
        /// </summary>
        /// <returns></returns>
        public bool CheckLimits()
        {
            // Always true, so a label never blocks a write on limits.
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
            // Parameter must already be set and globalDataProvider assigned. The parameter is
            // registered before the control.
            globalDataProvider.globalData.Collection.AddParameterToParameterList(this.Parameter);
            globalDataProvider.globalData.Collection.AddControlToControlList(this);
        }

        /// <summary>
        /// Attach parameter element to the control
        /// </summary>
        /// <param name="parameter">paremeter to be attached to this control</param>
        public void AttachParameterToControl(IParameter parameter)
        {
            // Assigned before ExposeAsPTKControl; otherwise the parameter list would receive the
            // previous value of Parameter.
            this.Parameter = parameter;
            this.ExposeAsPTKControl();
        }

        /// <summary>
        /// Update the UI of the item with the Parameter
        /// </summary>
        /// <param name="parameter">Paremeter whose valus applied to this control</param>
        public void UpdateUI(IParameter parameter)
        {
            // Copies the values into the held Parameter instead of replacing it, so the registered
            // object keeps its identity. Text is not changed here.
            this.Parameter.Initialize(parameter);
            this.IsInitialized = true;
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
            // The dirty flag is cleared only after the value is stored.
            this.Parameter.ParameterCurrentValue = this.Text;
            this.IsInDirtyState = false;
        }

    }
}
