/*
 * Hosts the calibration screen as a WinForms user control and relays parameter traffic between the
 * device plugin (IUserFunction) and the screen's controls. On construction it builds a
 * GlobalDataProvider, lays out the initiator, procedure and navigator views it supplies, and
 * registers the common parameters; assigning UserFunction moves the shared calibration state to
 * the screen-load state. Reads and writes are passed to the user function. Incoming data enters
 * through SetDataToCustomScreen, which scales values up for display and then updates matching
 * controls, routes factory or response readings elsewhere, or reports a write result. Values are
 * divided by the same factor before writing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using CustomScreenInterface;
using CalibrationControlLib.Helper;

namespace CalibrationControlLib
{
    public partial class ParentCalibrationControl : UserControl, ICustomScreen
    {
        /// <summary>
        /// Parameter Identifiers
        /// </summary>
        private List<string> parametersIDs = new List<string>();


        /// <summary>
        /// User function of Custom Control
        /// </summary>
        private IUserFunction userFunction; 

        /// <summary>
        /// This is required for multithreaded operation 
        /// </summary>
         private BackgroundWorker communicator = new BackgroundWorker();

        //Keeping track of last read and write commands.
         /// <summary>
         /// SendResult reads currentWritingParameters to route the next write response. Each new
         /// request overwrites the previous one.
         /// </summary>
         private object currentWritingParameters;
         /// <summary>
         /// Set to the ID list of each ReadParameters call that reaches the plugin; each new read
         /// replaces the previous list.
         /// </summary>
         private object currentReadingParameters;

        /// <summary>
        /// Parent user control for this project
        /// </summary>
        public ParentCalibrationControl()
        {

             
            // Must run first, because the panels filled below are created here.
            InitializeComponent();

            communicator.DoWork += new DoWorkEventHandler(CommunicatorDoWork);
            communicator.RunWorkerCompleted += new RunWorkerCompletedEventHandler(communicatorRunWorkerCompleted);

            //Global data provider - Stores application specific data
            //User control registers with GlobalDataProvider before loading controls.
            GlobalDataProvider globaldataProvider = new GlobalDataProvider();
            // Assigned before InitializeGlobalData receives this control, so the provider is
            // already reachable through GlobaldataProvider during that call.
            this.GlobaldataProvider = globaldataProvider ;
            globaldataProvider.globalData.InitializeGlobalData(this);

            //Layouting the UI
            this.mainPanel.Controls.Add(globaldataProvider.globalData.Initiator);
            this.mainPanel.Controls.Add(globaldataProvider.globalData.CalibrationProcedure);
            globaldataProvider.globalData.CalibrationProcedure.Dock = DockStyle.Fill;
            this.navigationPanel.Controls.Add(globaldataProvider.globalData.Navigator);
            
            //Register Common parameters (always added)
            globaldataProvider.globalData.AddCommonParameters();
        }

        /// <summary>
        /// Runs when the worker finishes, whether it read, wrote or failed, and hides the
        /// initiator's progress message in every case.
        /// </summary>
        void communicatorRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            (GlobaldataProvider as GlobalDataProvider).globalData.Initiator.DisplayProgressMessage(false, "");
        }

        /// <summary>
        /// Reads take priority: when the unwrapped argument is an ID list, the plugin's result
        /// becomes e.Result and the method returns; otherwise the argument is tried as a parameter
        /// list to write, and any other type does neither.
        /// </summary>
        void CommunicatorDoWork(object sender, DoWorkEventArgs e)
        {
            // The real argument is nested one level down, inside e.Argument as another
            // DoWorkEventArgs; if e.Argument is not one, this line throws and BackgroundWorker
            // reports the exception through RunWorkerCompletedEventArgs.Error.
            List<string> readParameterIDs = (e.Argument as DoWorkEventArgs).Argument as List<string>;

            if (readParameterIDs != null)
            {
                List<IParameter> parameters = new List<IParameter>();
                UserFunction.ReadParameters(readParameterIDs, out parameters);
                e.Result = parameters;
                return;
            }

            List<IParameter> writeParameters = (e.Argument as DoWorkEventArgs).Argument as List<IParameter>;

            if (writeParameters != null)
            {
                userFunction.WriteParameters(writeParameters);
            }
        }

        #region..uiInit..

        /// <summary>
        /// Initializes calibration screen in single fashion.
        /// </summary>
        private void InitiaizeCalibrationScreen()
        {
            (GlobaldataProvider as GlobalDataProvider).globalData.CurrentCalibrationState = CalibrationStates.InitialStateWithCalibrationScreenLoad;
        }

        #endregion ..uiInit..

        #region IUserFunction members

        /// <summary>
        /// Requesting for parameter reading through plugin
        /// </summary>
        /// <param name="parameterIDs"></param>
        /// <returns></returns>
        public List<IParameter> ReadParameters(List<string> parameterIDs)
        {
            // Returns null on every path: the read is handed to the plugin, and the out list it
            // fills is not returned. A null or empty ID list and a missing user function all
            // return null without calling the plugin, and exceptions from the plugin are caught.
            if (UserFunction != null)
            {
                DisplayMesage("Inside Read Parameters in Parent Calibration Screen");
                try
                {
                    if (parameterIDs != null && parameterIDs.Count > 0)
                    {
                        if (parameterIDs != null)
                        {
                            List<IParameter> parameters = new List<IParameter>();
                            // Recorded before the plugin call, so the field holds these IDs even
                            // if that call throws.
                            currentReadingParameters = parameterIDs;
                            UserFunction.ReadParameters(parameterIDs, out parameters);
                            return null;
                        }
                        else
                        {
                            return null;
                        }

                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception exp)
                {
                    DisplayMesage("Error in ReadPaarmeters with exception message:" +exp.Message);
                    return null;

                }
            }
            else
            {
                DisplayMesage("User function instance is null");
                return null;
            }
        }

        /// <summary>
        /// Update the parameters with scaling
        /// </summary>
        /// <param name="parameters">Parameters list</param>
        private void UpdateWithScaling(List<IParameter> parameters)
        {
            // A field that fails to parse is left unchanged, and a parameter whose scaling fails
            // to parse keeps all its values. Example: scaling "0.001" with current value "2500"
            // gives "2.500"; with NumberStyles.Any and the invariant culture, "1,000" parses as
            // 1000.
            try
            {
                DisplayMesage("Inside UpdateWithScaling");
                // Values are rewritten in place on the caller's objects. A decimal overflow is
                // caught below and ends the loop, leaving earlier parameters scaled and later ones
                // unscaled.
                foreach (IParameter parameter in parameters)
                {

                    decimal scaling, curValue, lLimit, hLimit, defaultLimit;
                    if (decimal.TryParse(parameter.ParameterUnitScaling, NumberStyles.Any, CultureInfo.InvariantCulture, out scaling))
                    {
                        if (decimal.TryParse(parameter.ParameterDefaultValue, NumberStyles.Any, CultureInfo.InvariantCulture, out defaultLimit))
                        {
                            parameter.ParameterDefaultValue = (defaultLimit * scaling).ToString(CultureInfo.InvariantCulture);
                        }

                        if (decimal.TryParse(parameter.ParameterLowLimit, NumberStyles.Any, CultureInfo.InvariantCulture, out lLimit))
                        {
                            parameter.ParameterLowLimit = (lLimit * scaling).ToString(CultureInfo.InvariantCulture);
                        }

                        if (decimal.TryParse(parameter.ParameterHighLimit, NumberStyles.Any, CultureInfo.InvariantCulture, out hLimit))
                        {
                            parameter.ParameterHighLimit = (hLimit * scaling).ToString(CultureInfo.InvariantCulture);
                        }

                        if (decimal.TryParse(parameter.ParameterCurrentValue, NumberStyles.Any, CultureInfo.InvariantCulture, out curValue))
                        {
                            parameter.ParameterCurrentValue = (curValue * scaling).ToString(CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                DisplayMesage("Error in UpdateWithScaling with exception:" + exp.Message);

            }
        }

        /// <summary>
        /// Gets the parameters from the parent form
        /// </summary>
        /// <param name="parameterIDs">parameter ID</param>
        /// <returns>List of parameter</returns>
        public List<IParameter> GetParameters(List<string> parameterIDs)
        {
            // Unlike ReadParameters, this returns the list the plugin fills; without a user
            // function it returns null.
            if (UserFunction != null)
            {
                List<IParameter> parameters = new List<IParameter>();
                UserFunction.GetParameters(parameterIDs, out parameters);
                return parameters;
            }
            return null;
        }

        /// <summary>
        /// Writes the parameters
        /// </summary>
        /// <param name="parameters">list of parameters</param>
        /// <returns>true or false</returns>
        public bool WriteParameters(List<IParameter> parameters)
        {

            if (UserFunction != null)
            {
                // Scaling back happens in place, so afterwards the caller's objects hold device
                // units. Example: "2.5" with scaling "0.001" becomes "2500". A
                // DivideByZeroException from a zero scaling propagates out of this method.
                ScaleBack(parameters);

                // Set after scaling back, so the stored list holds the divided values.
                currentWritingParameters = parameters;

                UserFunction.WriteParameters(parameters);
                
                // True reports only that a user function existed and the call returned without
                // throwing.
                return true;

            }
            return false;
        }

        /// <summary>
        /// Scales the parameters.
        /// </summary>
        /// <param name="parameters"></param>
        private void ScaleBack(List<IParameter> parameters)
        {
            foreach (IParameter parameter in parameters)
            {

                decimal scaling, curValue;
                // Only the current value is divided; the default and limits, which were multiplied
                // on read, stay in display units.
                if (decimal.TryParse(parameter.ParameterUnitScaling, NumberStyles.Any, CultureInfo.InvariantCulture, out scaling))
                {
                    if (decimal.TryParse(parameter.ParameterCurrentValue, NumberStyles.Any, CultureInfo.InvariantCulture, out curValue))
                    {
                        parameter.ParameterCurrentValue = (curValue / scaling).ToString(CultureInfo.InvariantCulture);
                    }
                }
            }
          
        }

        /// <summary>
        /// Sets the parameters
        /// </summary>
        /// <param name="parameters">list of parameters</param>
        /// <returns>true or false</returns>
        public bool SetParameters(List<IParameter> parameters)
        {
            // Short-circuits, so without a user function the plugin is not called and the result
            // is false.
            return (UserFunction != null) && UserFunction.SetParameters(parameters);
        }

        /// <summary>
        /// Updates the parameters
        /// </summary>
        /// <param name="parameters"> list of parameters</param>
        public void UpdateParameters(List<IParameter> parameters)
        {
            try
            {

                // An empty list is treated as a failed connection: an error dialog is shown, then
                // CloseCustomScreen is called if the screen is still loading, or the state drops
                // to disabled otherwise. Execution then continues to the checks below. A null list
                // throws on Count and ends in the catch block.
                if (parameters.Count == 0)
                {
                    int result=0;

                    userFunction.ShowConfirmationDialog(PrivateDialogMessageType.Error, "Error", "Error in connecting to device",PrivateDialogMessageButtons.OK,PrivateDialogMessageDefault.Default,ref result);

                    if ((GlobaldataProvider as GlobalDataProvider).globalData.CurrentCalibrationState == CalibrationStates.InitialStateWithCalibrationScreenLoad)
                    {                        
                       UserFunction.CloseCustomScreen();
                    }
                    else
                    {
                        (GlobaldataProvider as GlobalDataProvider).globalData.CurrentCalibrationState = CalibrationStates.CalibrationDisabledState;
                    }
                }

                // While the navigator flags a DTM function as running, the arriving data is not
                // applied: the function is executed with the fixed arguments shown, the flag is
                // cleared so that the next update is processed normally, and the method returns.
                if ((GlobaldataProvider as GlobalDataProvider).globalData.Navigator.IsDTMFunctionExecutionInProgress)
                {
                    UserFunction.ExecuteDTMFunction("1002", "online");
                    (GlobaldataProvider as GlobalDataProvider).globalData.Navigator.IsDTMFunctionExecutionInProgress = false;
                    return;
                }


                DisplayDebugInfo("Inside Update Parameters");
                //Populate helper if its a factory settings read
                if (parameters != null && parameters.Count == 1)
                {
                    // A single-parameter reply with one of the two special IDs bypasses the
                    // controls: the factory ID goes to the navigator's read result and the
                    // response ID to the provider's handlers, and both return before any control
                    // is updated.
                    if((parameters[0].ParameterID == Resources.P_Fact_Param_ID)||(parameters[0].ParameterID==Resources.ResponseParameterID))
                    {
                        if(parameters[0].ParameterID==Resources.P_Fact_Param_ID)
                            (GlobaldataProvider as GlobalDataProvider).globalData.Navigator.GetReadResult(parameters);
                        else
                            (GlobaldataProvider as GlobalDataProvider).SendResultsToHandlers(parameters);

                        return;
                    }
                }

                // Apply Values to controls of custom screen control
                (GlobaldataProvider as GlobalDataProvider).globalData.Initiator.UpdateCommonParameters(parameters);

                // Every control whose attached parameter ID equals the incoming ID is updated, so
                // several controls can share one parameter. A control with no parameter throws
                // here, and the catch skips the remaining updates.
                foreach (IParameter parameter in parameters)
                {
                    foreach (ICustomControl control in (GlobaldataProvider as GlobalDataProvider).globalData.Collection.ControlList)
                    {
                        if (control.Parameter.ParameterID == parameter.ParameterID)
                        {                            
                            control.UpdateUI(parameter);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                DisplayMesage("Error in UpdateParameters function with exception:" + exp.Message);

            }
        }

        private void DisplayDebugInfo(string message)
        {
        }

        /// <summary>
        /// Gets the list of all parameter ID.
        /// </summary>
        /// <returns></returns>
        public List<String> GetAllParameterIDList()
        {
            // IDs are listed in collection order, duplicates included.
            List<string> outputlist = new List<string>();

            foreach (IParameter parameter in (GlobaldataProvider as GlobalDataProvider).globalData.Collection.ParameterList)
            {
                outputlist.Add(parameter.ParameterID);
            }

            return outputlist;
        }

        /// <summary>
        /// Gets all parameters on the Custom screen.
        /// </summary>
        /// <returns></returns>
        public List<IParameter> GetCurrentScreenParameters()
        {
            // A new list is returned, so callers can add or remove entries without changing the
            // collection; the parameter objects themselves are shared.
            return new List<IParameter>((GlobaldataProvider as GlobalDataProvider).globalData.Collection.ParameterList);
        }

        /// <summary>
        /// Request to apply values to controls, when new data is received
        /// </summary>
        /// <param name="obj"></param>
        public void SetDataToCustomScreen(object obj)
        {
            if (obj == null)
                return;

            List<IParameter> parameters = obj as List<IParameter>;
            // A parameter list is a read result, scaled up for display and then applied. Any other
            // object is taken as a write reply string, where only "true" in any letter case counts
            // as success; a non-string object leaves retVal null, and the Equals call throws.
            if (parameters != null)
            {
                UpdateWithScaling(parameters);
                UpdateParameters(parameters);
            }
            else
            {
                //specific case - write response
                string retVal = obj as string;

                if (retVal.Equals("true", StringComparison.InvariantCultureIgnoreCase))
                {
                    SendResult(true);
                }
                else
                {
                    SendResult(false);
                }

            }
        }

        /// <summary>
        /// Update the UI with Parameter Writing Result.
        /// </summary>
        /// <param name="isSuccessful"></param>
        private void SendResult(bool isSuccessful)
        {
            List<IParameter> parameters = currentWritingParameters as List<IParameter>;
            // Only a write of exactly one parameter carrying the command ID goes to the provider's
            // handlers; every other write, including a batch that contains the command ID, updates
            // the initiator's write result.
            if (parameters != null && parameters.Count == 1 && parameters[0].ParameterID == Resources.CommandParameterID)
            {
                (GlobaldataProvider as GlobalDataProvider).SendResultsToHandlers(isSuccessful);
            }
            else
            {
                (GlobaldataProvider as GlobalDataProvider).globalData.Initiator.UpdateWriteResult(isSuccessful);
            }
        }

        /// <summary>
        /// Implementations for User function interface
        /// </summary>
        public IUserFunction UserFunction
        {
            get
            {
                return userFunction;
            }
            // Assigning a user function, even null, resets the shared state to screen-load, which
            // changes how empty reads and disconnects are handled.
            set
            {
                userFunction = value;
                InitiaizeCalibrationScreen();
            }
        }

        /// <summary>
        /// Updates the control on connection status change
        /// </summary>
        /// <param name="isConnected"></param>
        public void ConnectionStatusChanged(bool isConnected)
        {
            // A disconnect during screen load changes nothing; after that, a disconnect resets the
            // state and disables the whole control. Reconnecting re-enables the control but does
            // not restore the earlier state.
            if(!isConnected)
            {
                if ((GlobaldataProvider as GlobalDataProvider).globalData.CurrentCalibrationState != CalibrationStates.InitialStateWithCalibrationScreenLoad)
                {
                    (GlobaldataProvider as GlobalDataProvider).globalData.CurrentCalibrationState = CalibrationStates.InitialStateWithNoCalibrationSelection;
                    this.Enabled = false;
                }
            } 
            else
            {
                if (!this.Enabled)
                {
                    this.Enabled = true;
                }
            }
            
        }

        #endregion IUserFunction members

        #region IUserFunction

        /// <summary>
        /// Returns the globaldataprovider supporting the IDTM Device plugin
        /// </summary>
        public object GlobaldataProvider
        {
            // Typed as object; every use in this class casts it with as, so a value of another
            // type makes those casts yield null.
            get;
            set;
        }

        #endregion IUserFunction

        
        #region ImplementationsNotRequired

        /// <summary>
        /// Displays the message
        /// </summary>
        /// <param name="msg">message text</param>
        private void DisplayMesage(string msg)
        {
        }

          
        #endregion ImplementationsNotRequired
    }
}
