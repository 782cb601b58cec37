/*
 * Holds the shared state of a calibration screen and the helper objects its parts reach through
 * one another. InitializeGlobalData must run first: it builds the binder, parameter collection,
 * command handler, messages, data provider, initiator, navigator and procedure for the given
 * screen. Setting CurrentCalibrationState pushes the change to initiator, navigator and procedure,
 * and setting IsProgressMessageDisplaying enables or disables the navigator, so both setters need
 * those objects to exist. DataProvider maps command and response enumeration values to fixed code
 * strings, with an empty string for any value it does not list.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CustomScreenInterface;

namespace CalibrationControlLib.Helper
{
    class GlobalData
    {
        /// <summary>
        /// Backing field for IsProgressMessageDisplaying, whose setter also updates the navigator.
        /// </summary>
        bool isProgressMessageDisplaying;
        CalibrationStates currentCalibrationState;
        /// <summary>
        /// Set only together with isReadingParameters through SetCommunicationState, so the object
        /// and the read flag stay paired.
        /// </summary>
        internal object CurrentParametersForCommununication
        {
            get;
            set;
        }
        internal bool isReadingParameters
        {
            get;
            set;
        }

        public bool IsCalibrationinProgress
        {
            get;
            set;
        }

        public bool IsProgressMessageDisplaying
        {
            get
            {
                return isProgressMessageDisplaying;
            }
            // True disables the navigator and false enables it again; Navigator must already be
            // created.
            set
            {
                isProgressMessageDisplaying = value;
                Navigator.Enabled = !value;
            }
        }
        internal void SetCommunicationState(bool isreading, object communicationParameters)
        {
            CurrentParametersForCommununication = communicationParameters;
            isReadingParameters = isreading;
        }

        public CalibrationStates CurrentCalibrationState
        {
            get
            {
                return currentCalibrationState;
            }
            // The value is stored before the three ChangeState calls so each of them can read the
            // new state; assigning the same state again still notifies all three.
            set
            {
                currentCalibrationState = value;
                this.Initiator.ChangeState();
                this.Navigator.ChangeState();
                this.CalibrationProcedure.ChangeState();
            }
        }

        public CalibrationControlLib.CalibrationInitiator Initiator
        {
            get;
            set;
        }

        public NavigationControl Navigator
        {
            get;
            set;
        }

        public CalibrationProcedure CalibrationProcedure
        {
            get;
            set;
        }

        public CustomScreenInterface.ICustomScreen MainScreen
        {
            get;
            set;
        }

        public DataProvider DataProvider
        {
            get;
            set;
        }

        public CalibrationMessages CalibrationMessage
        {
            get;
            set;
        }
        public CommandHandler CommandHandler
        {
            get;
            set;
        }

        public ParameterCollection Collection
        {
            get;
            set;
        }

        public ControlToParameterBinder ControlParameterBinder
        {
            get;
            set;
        }

        public void InitializeGlobalData(CustomScreenInterface.ICustomScreen mainScreen)
        {
            // A failure partway is passed on with its cause, instead of leaving the later
            // properties null.
            try
            {
                this.MainScreen = mainScreen;
                // The order matters: CalibrationProcedure is built last because it takes the
                // Navigator and Initiator created just before it, and the collection is reset as
                // soon as it exists.
                this.ControlParameterBinder = new ControlToParameterBinder(mainScreen);
                this.Collection = new ParameterCollection(mainScreen);
                this.Collection.ResetParameterCollection();
                this.CommandHandler = new CommandHandler(mainScreen);
                this.CalibrationMessage = new CalibrationMessages(mainScreen);
                this.DataProvider = new DataProvider();
                CalibrationControlLib.CalibrationInitiator calibInitiator = new CalibrationControlLib.CalibrationInitiator(mainScreen);
                // Anchoring on all four sides makes the initiator stretch with the control that
                // hosts it.
                calibInitiator.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                this.Initiator = calibInitiator;
                this.Navigator = new NavigationControl(mainScreen);
                this.CalibrationProcedure = new CalibrationProcedure(this.Navigator, this.Initiator, mainScreen);

            }
            catch (Exception exp)
            {
                throw new InvalidOperationException("Error in initializing the calibration screen", exp);
            }
        }

        /// <summary>
        /// Initializes Response and command Control Parameters for Command and Response Handling
        /// </summary>
        public void AddCommonParameters()
        {
            this.Collection.AddParameterToParameterList(new Parameter(this.MainScreen) { ParameterID = Resources.CommandParameterID });
            this.Collection.AddParameterToParameterList(new Parameter(this.MainScreen) { ParameterID = Resources.ResponseParameterID });
            this.Collection.AddParameterToParameterList(new Parameter(this.MainScreen) { ParameterID = Resources.Param_Legal_Sealing_Switch_ID });
        }
    }


    class DataProvider
    {
        /// <summary>
        /// Every key maps to an identical value.
        /// </summary>
        Dictionary<string, string> calibrationMode = new Dictionary<string, string>() { 
            {"","" },
            { "Theoretical Calibration", "Theoretical Calibration" }, 
            { "Span adjustment" , "Span adjustment" }, 
            { "Physical Calibration" , "Physical Calibration" },
            { "Zero adjustment",  "Zero adjustment" } };

        /// <summary>
        /// The same dictionary instance is returned each time, so a change made by one caller is
        /// seen by all later readers.
        /// </summary>
        internal Dictionary<string, string> CalibrationMode
        {
            get
            {
                return this.calibrationMode;
            }
        }
        /// <summary>
        /// Each listed command maps to a fixed code string, for example ResetCommand to "0"; any
        /// value not listed falls through the switch and yields string.Empty.
        /// </summary>
        internal string CommandDataProvider(CommandEnumeration cmd)
        {
            string value = string.Empty;
            switch (cmd)
            {
                case CommandEnumeration.CalibrationZeroAcquisitionCommand:
                    value = "218";
                    break;
                case CommandEnumeration.Segment1AcquisitionCommand:
                    value = "219";
                    break;
                case CommandEnumeration.Segment2AcquisitionCommand:
                    value = "220";
                    break;
                case CommandEnumeration.Segment3AcquisitionCommand:
                    value = "221";
                    break;
                case CommandEnumeration.SpanAdjustmentCommand:
                    value = "228";
                    break;
                case CommandEnumeration.TheoriticalScalingCommand:
                    value = "215";
                    break;
                case CommandEnumeration.TheoriticalZeroCommand:
                    value = "227";
                    break;
                case CommandEnumeration.StoreCalibrationCommand:
                    value = "222";
                    break;
                case CommandEnumeration.ZeroAdjustmentCommand:
                    value = "216";
                    break;
                case CommandEnumeration.ResetCommand:
                    value = "0";
                    break;
                case CommandEnumeration.StartPhysicalCalibrationCommand:
                    value = "217";
                    break;
                case CommandEnumeration.CancelCommand:
                    value = "214";
                    break;
            }
            return value;
        }
        /// <summary>
        /// Each listed response state maps to a fixed code string, for example UnderExecutionState
        /// to "1"; any unlisted value yields string.Empty.
        /// </summary>
        internal string ResponseDataProvider(ResponseEnumeration res)
        {
            string value = string.Empty;
            switch (res)
            {
                case ResponseEnumeration.ErrorState:
                    value = "3";
                    break;
                case ResponseEnumeration.ExecutionCompletedState:
                    value = "2";
                    break;
                case ResponseEnumeration.ResetState:
                    value = "0";
                    break;
                case ResponseEnumeration.UnderExecutionState:
                    value = "1";
                    break;
            }
            return value;
        }
    }
}
