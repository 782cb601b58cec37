using System;
using System.Collections.Generic;

using System.Windows.Forms;
using CustomScreenInterface;
using CalibrationControlLib.Helper;

namespace CalibrationControlLib
{
    /// <summary>
    /// Holds the parameters and controls of the calibration screen in use. Both lists reject
    /// duplicates: parameters by ParameterID, controls by reference equality.
    /// </summary>
    internal class ParameterCollection
    {
        #region Properties
        public List<IParameter> ParameterList
        {
            get { return parameterList; }
        }
        #endregion
        #region Member Variables
        private List<IParameter> parameterList = new List<IParameter>();
        private List<ICustomControl> controlList = new List<ICustomControl>();
        private GlobalDataProvider globalDataProvider;
        #endregion

        public ParameterCollection(ICustomScreen parentControl)
        {
            // The cast yields null if the provider is not a GlobalDataProvider, and GetParameter
            // would then throw when it needs a placeholder.
            globalDataProvider = parentControl.GlobaldataProvider as GlobalDataProvider;
        }




        #region Properties
        /// <summary>
        /// List of Controls to be updated (To be written back to PTK on clicking Set Button)
        /// </summary>
        public List<ICustomControl> ControlList
        {
            get { return controlList; }
        }
        #endregion





        #region Methods
        /// <summary>
        /// Adds the parameter to the ParameterList if a parameter with the same ID does not exist already
        /// </summary>
        public void AddParameterToParameterList(IParameter parameter)
        {
            bool found = false;
            foreach (IParameter param in ParameterList)
            {
                // The first match wins, so after this check each ParameterID occurs at most once
                // in the list.
                if (param.ParameterID == parameter.ParameterID)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                ParameterList.Add(parameter);
            }
            
        }

        /// <summary>
        /// Adds the control to the Controllist if it does not exist already
        /// </summary>
        public void AddControlToControlList(ICustomControl ptkcontrol)
        {
            if (!ControlList.Contains(ptkcontrol))
            {
                ControlList.Add(ptkcontrol);
            }
        }

        /// <summary>
        /// Retrieves the parameter object from the list. If the ParamID is not found, it creates a dummy ParamID and returns it
        /// </summary>
        public IParameter GetParameter(string parameterid)
        {
            foreach (IParameter param in ParameterList)
            {
                if (param.ParameterID == parameterid)
                {
                    return param;
                }
            }
            // Initialize below adds the placeholder to ParameterList, so a later call for the same
            // ID returns this object.
            IParameter newparam = new Parameter(globalDataProvider.globalData.MainScreen);
            // Every field except the ID is set to an empty string.
            newparam.Initialize(parameterid, "", "", "", "", "", "", "", "", "", "", "", "", "");
            return newparam;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Keeps the input order and keeps duplicates; an empty input gives an empty list.
        /// </summary>
        internal List<string> GetIDsFromParameterList(List<IParameter> parameters)
        {
            List<string> paramids = new List<string>();
            foreach (IParameter param in parameters)
            {
                paramids.Add(param.ParameterID);
            }
            return paramids;
        }

        /// <summary>
        /// Gets the Parameter object from the Parameter List for the given id
        /// </summary>
        internal IParameter GetParameterFromID(string id)
        {
            // Unlike GetParameter, an unknown ID gives null here, so callers must check for null
            // before use.
            foreach (IParameter param in ParameterList)
            {
                if (param.ParameterID == id)
				{
					return param;
				}
            }
            return null;
        }
		#endregion

        #region Methods
        /// <summary>
        /// Clears Default parameter and control Collections 
        /// </summary>
        internal void ResetParameterCollection()
        {
            // Both lists are cleared together so that no control stays registered without its
            // parameters.
            parameterList.Clear();
            controlList.Clear();
        }
        #endregion
    }
}
