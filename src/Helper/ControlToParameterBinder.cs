using System.Collections.Generic;
using System.Linq;
using CustomScreenInterface;
using System.Windows.Forms;

namespace CalibrationControlLib.Helper
{
    /// <summary>
    /// Binds Control to Each other
    /// </summary>
    internal class ControlToParameterBinder
    {
        CustomScreenInterface.ICustomScreen parentControl;
        GlobalDataProvider globalDataProvider;

        public ControlToParameterBinder(CustomScreenInterface.ICustomScreen parentcontrol)
        {
            this.parentControl = parentcontrol;
            // Read once here, so the parent must have its provider assigned before the binder is
            // created. The value is null if the provider is not a GlobalDataProvider.
            this.globalDataProvider = parentControl.GlobaldataProvider as GlobalDataProvider;
        }

        /// <summary>
        /// Bind the UI control to Parameter
        /// </summary>
        /// <param name="ptkControl"></param>
        /// <param name="parameter"></param>
        public void BindControlToParameter(ICustomControl ptkControl,IParameter parameter)
        {
            // Only assigns the parameter. Unlike AttachParameterToControl, neither the control nor
            // the parameter is registered.
            ptkControl.Parameter = parameter;
        }

        /// <summary>
        /// Apply the values got from the device.
        /// </summary>
        /// <param name="parameters"></param>
        internal void ApplyValueToControls(List<IParameter> parameters)
        {
            // Matches by ParameterID against every registered control. No scaling is applied here,
            // so values arrive as passed in.
            foreach (IParameter parameter in parameters)
            {
                foreach (ICustomControl control in globalDataProvider.globalData.Collection.ControlList)
                {
                    if (control.Parameter.ParameterID == parameter.ParameterID)
                    {
                        control.UpdateUI(parameter);
                    }
                }
            }
        }
    }
}
