/*
 * Drives the navigation bar of a calibration screen: four buttons and a progress picture whose
 * captions, visibility and enabled flags follow a shared calibration state held in
 * globalDataProvider.globalData.CurrentCalibrationState. ButtonClicked turns a click into a new
 * state or a device command, and ChangeState maps the current state to a handler that relabels the
 * buttons and, for some states, sends the next command through WriteParameters or
 * SendSingleCommand. Each command records its step in commandState before SendCommand hands it to
 * the command handler. GetCommandExecutionResult and GetReadResult later use that field to pick
 * the follow-up: chaining a store command, reading the factory measurement, rebuilding the prompt
 * list or showing a result dialog. After a successful store, InitiateTransferToFRDCommand can
 * reread a fixed set of parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;


namespace CalibrationControlLib
{
    public partial class NavigationControl : UserControl,Helper.ICalibrationStateManager
    {
        #region Enums

        /// <summary>
        /// Tracks which command or read is outstanding so the result callbacks can pick the
        /// follow-up step. It is kept in commandState, apart from the calibration state, because
        /// one calibration state can issue several commands in a row, such as a theoretical command
        /// followed by its store command.
        /// </summary>
        public enum CommandState
        {
            /// <summary>
            /// Set by PerformTheoriticalCalibration for both the scaling and the zero command; on
            /// success GetCommandExecutionResult moves on to
            /// SendingTheoriticalStoreCalibrationCommand and sends the store command.
            /// </summary>
            SendingTheoriticalScalingCommand,
            SendingTheoriticalStoreCalibrationCommand,
            SendingSpanAdjustmentCommand,
            /// <summary>
            /// Value written when a command chain ends or fails. GetCommandExecutionResult has no
            /// case for it, so a command result arriving in this state changes nothing.
            /// </summary>
            NoCommandInProgress,
            /// <summary>
            /// Set after a successful span adjustment command; GetReadResult then shows the factory
            /// measurement and the success result.
            /// </summary>
            ReadingFactMeasurementWithSpanAdjustment,
            SendingSpanAdjustmentStoreCalibrationCommand,
            SendingStartPhysicalCalibrationCommand,
            SendingPhysicalCalibrationZeroAcquisitionCommand,
            /// <summary>
            /// These four values are set after the physical zero or a segment acquisition succeeds
            /// and a factory measurement read is issued; GetReadResult uses them to choose between
            /// the final success text and an empty result text.
            /// </summary>
            ReadingFactMeasurementAfterPhyCalibZeroAdjustment,
            ReadingFactMeasurementAfterPhyCalibSeg1,
            ReadingFactMeasurementAfterPhyCalibSeg2,
            ReadingFactMeasurementAfterPhyCalibSeg3,
            SendingPhyCalibSegment1AcqCommand,
            SendingPhyCalibSegment2AcqCommand,
            SendingPhyCalibSegment3AcqCommand,
            SendingPhyCalibSaveCommand,
            SendingZeroAdjustmentCommand,
            ReadingFactMeasurementAfterZeroAdjustment,
            SendingZeroAdjustmentSaveCommand,
	    /// <summary>
	    /// Set when Start or Restart begins span adjustment. The command actually sent in this step
	    /// is CancelCommand, and only its success moves the state to
	    /// SpanAdjustmentWithStartClicked.
	    /// </summary>
	    SendingSpanAdjustmentStartCommand,
	    /// <summary>
	    /// Set by the Home button; a successful result puts the calibration state back to
	    /// InitialStateWithNoCalibrationSelection.
	    /// </summary>
	    sendingCancelCommand,  
        }
        #endregion Enums

        #region Fields
        /// <summary>
        /// Outstanding command step. Until the first assignment it holds the enum's first member,
        /// SendingTheoriticalScalingCommand, because an unassigned enum field is zero.
        /// </summary>
        NavigationControl.CommandState commandState;
        /// <summary>
        /// Signature matching Dispose(bool), used by Dispose to re-enter itself on the control's
        /// own thread through Invoke.
        /// </summary>
        private delegate void DisposeInvoker(bool isDispose);

        /// <summary>
        /// Screen that hosts this control; it is read only in the constructor to obtain the data
        /// provider.
        /// </summary>
        CustomScreenInterface.ICustomScreen parentControl;
        /// <summary>
        /// Shared state reached through globalData: current calibration state, initiator and
        /// procedure views, command handler, parameter collection and main screen. It comes from an
        /// as cast, so a provider of another type leaves it null and the first access throws
        /// NullReferenceException.
        /// </summary>
        Helper.GlobalDataProvider globalDataProvider;
        #endregion Fields

        #region Properties

        /// <summary>
        /// Set to true just before the post-save parameter read in InitiateTransferToFRDCommand; no
        /// code in this class sets it back to false.
        /// </summary>
        public bool IsDTMFunctionExecutionInProgress{set;get;}
        
        #endregion Properties
        /// <summary>
        /// StartButton is relabelled Start, Save Memory or Restart by ChangeStartButtonState,
        /// ChangeSaveButtonState and ChangeRestartButtonState. ButtonClicked compares its Text with
        /// the Restart resource to tell these cases apart, so the caption doubles as state.
        /// </summary>
        public Button StartButton
        {
            get { return startButton; }
        }
        /// <summary>
        /// ApplyButton is relabelled Apply, Retry or Next by ChangeApplyButtonState,
        /// ChangeRetryButtonState and ChangeNextButtonState; every click on it goes through the
        /// same apply branch of ButtonClicked, whatever the caption.
        /// </summary>
        public Button ApplyButton
        {
            get { return applyButton; }
        }
        /// <summary>
        /// Home is shown or hidden together with the cancel button by ChangeHomeButtonState; after
        /// that method runs one of the two is visible and the other hidden.
        /// </summary>
        public Button HomeButton
        {
            get { return homeButton; }
        }
        /// <summary>
        /// Progress picture hidden by the screen-load and disabled handlers and toggled by
        /// ChangeProgressUpdateState.
        /// </summary>
        public PictureBox ProgressImage
        {
            get { return pictureBox; }
        }
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public NavigationControl(CustomScreenInterface.ICustomScreen parentcontrol)
        {
            // The provider is fetched before InitializeComponent, so it is ready as soon as the
            // control exists; parentcontrol must not be null or the property access throws.
            parentControl = parentcontrol;
            globalDataProvider = parentControl.GlobaldataProvider as Helper.GlobalDataProvider;
            InitializeComponent();
            // Must follow InitializeComponent: the buttons are created there, and subscribing
            // earlier would dereference null fields.
            InitializeEventHandlers();
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// All four buttons share ButtonClicked, which tells them apart by comparing sender with
        /// each field, so the subscriptions must target these exact instances.
        /// </summary>
        private void InitializeEventHandlers()
        {
            StartButton.Click += ButtonClicked;
            applyButton.Click += ButtonClicked;
            homeButton.Click += ButtonClicked;
            
            cancelButton.Click += ButtonClicked;
        }
        /// <summary>
        /// Turns a click into a new CurrentCalibrationState or a command send, based on which
        /// button fired and the current state. Apply acts as Apply, Next or Retry; Start acts as
        /// Start, Save Memory or Restart depending on its Text; Home cancels the running command;
        /// the cancel button closes the custom screen. Most branches only assign the state and
        /// leave relabelling to the matching handler in ChangeState.
        /// </summary>
        private void ButtonClicked(object sender, EventArgs e)
        {
            if (sender == applyButton)
            {
                // The state is read once, so the switch works on that value even when a case
                // assigns a new one.
                Helper.CalibrationStates state = globalDataProvider.globalData.CurrentCalibrationState;
                switch (state)
                {
                    // A click while calibration is disabled moves the screen back to its load
                    // state.
                    case Helper.CalibrationStates.CalibrationDisabledState:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.InitialStateWithCalibrationScreenLoad;
                        break;
                    // Each of these states' handlers hides or disables ApplyButton, so a click
                    // arriving here is dropped.
                    case Helper.CalibrationStates.InitialStateWithCalibrationScreenLoad:
                    case Helper.CalibrationStates.InitialStateWithNoCalibrationSelection:
                    case Helper.CalibrationStates.InitialStateWithTheoriticalCalibrationSelection:
                    case Helper.CalibrationStates.TheoriticalCalibrationWithApplyClicked:
                    case Helper.CalibrationStates.TheoriticalCalibrationWithStartClicked:
                    case Helper.CalibrationStates.SpanAdjustmentWithApplyClicked:
                    case Helper.CalibrationStates.SpanAdjustmentWithNextClicked:
                    case Helper.CalibrationStates.SpanAdjustmentWithSaveClicked:
                    case Helper.CalibrationStates.PhysicalCalibrationWithApplyClicked:
                    case Helper.CalibrationStates.PhysicalCalibrationWithNext4Clicked:
                    case Helper.CalibrationStates.PhysicalCalibrationWithSaveClicked:
                        break;
                    // Edited scale parameters are written through the initiator, Apply is disabled
                    // at once, and the state returns to no selection, whose handler keeps Apply
                    // disabled.
                    case Helper.CalibrationStates.InitialStateWithScaleparameterChanged:
                        globalDataProvider.globalData.Initiator.WriteParameters();
                        applyButton.Enabled = false;
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.InitialStateWithNoCalibrationSelection;
                        break;

                    // Apply confirms an edited sensitivity; the target state's handler enables
                    // Start.
                    case Helper.CalibrationStates.TheoriticalCalibrationWithSensitivityChanged:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.TheoriticalCalibrationWithApplyClicked;
                        break;
                    // An edited first calibration load and a fresh span selection both lead to the
                    // applied state, where Start becomes enabled.
                    case Helper.CalibrationStates.SpanAdjustmentWithCalibLoad1Changed:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.SpanAdjustmentWithApplyClicked;
                        break;
                    case Helper.CalibrationStates.InitialStateWithSpanAdjustmentSelection:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.SpanAdjustmentWithApplyClicked;
                        break;
                    // Here the apply button reads Next; the target state's handler calls
                    // WriteParameters, which sends the span adjustment command.
                    case Helper.CalibrationStates.SpanAdjustmentWithStartClicked:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.SpanAdjustmentWithNextClicked;
                        
                        break;
                    // Both the physical selection and a changed value end in the applied state;
                    // its handler calls WriteParameters, but SendSingleCommand has no case for
                    // PhysicalCalibrationWithApplyClicked, so nothing is sent yet.
                    case Helper.CalibrationStates.InitialStateWithPhysicalCalibrationSelection:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithApplyClicked;
                        break;
                    case Helper.CalibrationStates.PhysicalCalibrationWithValueChanged:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithApplyClicked;
                        break;
                    // Next walks the physical sequence one state per click: StartClicked to Next1
                    // (zero acquisition), Next1 to Next2 (segment 1), Next2 to Next3 (segment 2),
                    // Next3 to Next4 (segment 3). Each target handler calls WriteParameters, which
                    // sends the matching acquisition command.
                    case Helper.CalibrationStates.PhysicalCalibrationWithStartClicked:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithNext1Clicked;
                        break;
                    case Helper.CalibrationStates.PhysicalCalibrationWithNext1Clicked:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithNext2Clicked;
                        break;
                    case Helper.CalibrationStates.PhysicalCalibrationWithNext2Clicked:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithNext3Clicked;
                        break;
                    case Helper.CalibrationStates.PhysicalCalibrationWithNext3Clicked:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithNext4Clicked;
                        break;
                    // Apply during zero adjustment writes the initiator's parameters, disables
                    // Apply and reassigns the same state, so the state value does not change.
                    case Helper.CalibrationStates.InitialStateWithZeroAdjustmentSelection:
                        globalDataProvider.globalData.Initiator.WriteParameters();
                        applyButton.Enabled = false;
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.InitialStateWithZeroAdjustmentSelection;
                        break;
                    // Next during zero adjustment moves to the state whose handler sends
                    // ZeroAdjustmentCommand.
                    case Helper.CalibrationStates.ZeroAdjustmentWithStartClicked:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.ZeroAdjustmentWithNextClicked;
                        break;
                }
            }
            else if (sender == StartButton)
            {
                switch (globalDataProvider.globalData.CurrentCalibrationState)
                {
                    // Each of these states' handlers hides StartButton or leaves it disabled, so a
                    // click arriving here is dropped.
                    case Helper.CalibrationStates.TheoriticalCalibrationWithStartClicked:
                    case Helper.CalibrationStates.InitialStateWithSpanAdjustmentSelection:
                    case Helper.CalibrationStates.SpanAdjustmentWithCalibLoad1Changed:
                    case Helper.CalibrationStates.SpanAdjustmentWithStartClicked:
                    case Helper.CalibrationStates.InitialStateWithPhysicalCalibrationSelection:
                    case Helper.CalibrationStates.PhysicalCalibrationWithStartClicked:
                    case Helper.CalibrationStates.ZeroAdjustmentWithStartClicked:

                        break;

                    // Start after Apply; the target handler disables the buttons and runs
                    // PerformTheoriticalCalibration through WriteParameters.
                    case Helper.CalibrationStates.TheoriticalCalibrationWithApplyClicked:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.TheoriticalCalibrationWithStartClicked;
                        break;

                    // Span adjustment begins by sending CancelCommand with commandState
                    // SendingSpanAdjustmentStartCommand. Only a successful result moves to
                    // SpanAdjustmentWithStartClicked, so a failed cancel leaves the state
                    // unchanged and shows a warning.
                    case Helper.CalibrationStates.SpanAdjustmentWithApplyClicked:
                        globalDataProvider.globalData.Initiator.DisplayProgressMessage(true, "Initializing Span Adjustment ...");
                        commandState = NavigationControl.CommandState.SendingSpanAdjustmentStartCommand;
                        // CancelCommand, not the span command, is sent here; the span command goes
                        // out later from the SpanAdjustmentWithNextClicked handler.
                        SendCommand(Helper.CommandEnumeration.CancelCommand);
                        break;
                    // In this state StartButton reads Restart (set by
                    // SpanAdjustmentWithSaveClicked), so the click clears the prompt list and
                    // restarts span adjustment through the same cancel-first path.
                    case Helper.CalibrationStates.SpanAdjustmentWithSaveClicked:
                        globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>());
                        globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, "Initializing Span Adjustment ...");
                        commandState = NavigationControl.CommandState.SendingSpanAdjustmentStartCommand;
                        SendCommand(Helper.CommandEnumeration.CancelCommand);
                        break;
                    // After Next, StartButton reads Save Memory from the handler, or Restart when
                    // the span command failed. Restart repeats the cancel-first start; Save Memory
                    // moves to the save state and sends the store command from here, because the
                    // save state's handler only relabels buttons.
                    case Helper.CalibrationStates.SpanAdjustmentWithNextClicked:
			if(StartButton.Text == Resources.ParentCalibrationControl_Button1ClickHandler_Restart)
			{
			    globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, "Initializing Span Adjustment ...");
                            commandState = NavigationControl.CommandState.SendingSpanAdjustmentStartCommand;
                            SendCommand(Helper.CommandEnumeration.CancelCommand);
			}
		        else
			{
			    // The state is assigned before SendSingleCommand because that method switches on
			    // the current state; in the opposite order it would send the span command again
			    // instead of the store command.
			    globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.SpanAdjustmentWithSaveClicked;
                            SendSingleCommand();
			}
                        break;

                    // First Start of a physical calibration: progress is shown in both the
                    // procedure and initiator views, then StartPhysicalCalibrationCommand is sent.
                    // Its result sets PhysicalCalibrationWithStartClicked, or returns to the
                    // applied state on failure.
                    case Helper.CalibrationStates.PhysicalCalibrationWithApplyClicked:
                        commandState = NavigationControl.CommandState.SendingStartPhysicalCalibrationCommand;
                        globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.Phy_calib_Start_Msg);
                        globalDataProvider.globalData.Initiator.DisplayProgressMessage(true, Resources.Phy_calib_Start_Msg);
                        SendCommand(Helper.CommandEnumeration.StartPhysicalCalibrationCommand);
                        break;
                    // A value changed after selection; Start here behaves like Apply and moves to
                    // the applied state.
                    case Helper.CalibrationStates.PhysicalCalibrationWithValueChanged:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithApplyClicked;
                        break;
                    // In Next1 to Next3 StartButton reads Restart unless the segment count ends
                    // the sequence early and the handler shows Save Memory. Restart reissues the
                    // physical start command from the beginning; Save Memory moves to
                    // PhysicalCalibrationWithSaveClicked, whose handler sends the store command.
                    // Example: with one segment selected the Next2 handler shows Save Memory, so
                    // this click saves after segment 1.
                    case Helper.CalibrationStates.PhysicalCalibrationWithNext1Clicked:
                    case Helper.CalibrationStates.PhysicalCalibrationWithNext2Clicked:
                    case Helper.CalibrationStates.PhysicalCalibrationWithNext3Clicked:
			if(StartButton.Text == Resources.ParentCalibrationControl_Button1ClickHandler_Restart)
			{
			     globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>());
                             commandState = NavigationControl.CommandState.SendingStartPhysicalCalibrationCommand;
                             globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.Phy_calib_Start_Msg);
                             globalDataProvider.globalData.Initiator.DisplayProgressMessage(true, Resources.Phy_calib_Start_Msg);
                             SendCommand(Helper.CommandEnumeration.StartPhysicalCalibrationCommand);
                             
			}
			else
			{
				globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithSaveClicked;
			}
                        break;
                    // Next4 always shows Save Memory from its handler, but a failed segment 3
                    // acquisition relabels StartButton to Restart, so the same Text test is
                    // needed.
                    case Helper.CalibrationStates.PhysicalCalibrationWithNext4Clicked:
			if(StartButton.Text == Resources.ParentCalibrationControl_Button1ClickHandler_Restart)
			{
			     globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>());
                             commandState = NavigationControl.CommandState.SendingStartPhysicalCalibrationCommand;
                             globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.Phy_calib_Start_Msg);
                             globalDataProvider.globalData.Initiator.DisplayProgressMessage(true, Resources.Phy_calib_Start_Msg);
                             SendCommand(Helper.CommandEnumeration.StartPhysicalCalibrationCommand);
			}
			else
			{
				globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithSaveClicked;
			}
                        
                        break;
                    // In the saved state StartButton reads Restart, so the click clears the
                    // prompts and restarts physical calibration from its start command.
                    case Helper.CalibrationStates.PhysicalCalibrationWithSaveClicked:
                        globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>());
                        commandState = NavigationControl.CommandState.SendingStartPhysicalCalibrationCommand;
                        globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.Phy_calib_Start_Msg);
                        globalDataProvider.globalData.Initiator.DisplayProgressMessage(true, Resources.Phy_calib_Start_Msg);
                        SendCommand(Helper.CommandEnumeration.StartPhysicalCalibrationCommand);
                        
                        break;

                    // Start moves straight to the started state without a command; its handler
                    // calls SendSingleCommand, which has no case for
                    // ZeroAdjustmentWithStartClicked.
                    case Helper.CalibrationStates.InitialStateWithZeroAdjustmentSelection:
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.ZeroAdjustmentWithStartClicked;
                        break;
                    case Helper.CalibrationStates.ZeroAdjustmentWithNextClicked:
                        // Restart returns to the started state to repeat the adjustment; any other
                        // caption is Save Memory.
                        if (StartButton.Text == Resources.ParentCalibrationControl_Button1ClickHandler_Restart)
                        {
                            globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.ZeroAdjustmentWithStartClicked;
                        }
                        else
                        {
                            // The state handler sends the store command.
                            globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.ZeroAdjustmentWithSaveClicked;
                        }
                        break;
                    case Helper.CalibrationStates.ZeroAdjustmentWithSaveClicked:
                        // After a save, Restart begins again from the started state; with any
                        // other caption the button is only re-shown as an enabled Restart, with no
                        // state change.
                        if (StartButton.Text == Resources.ParentCalibrationControl_Button1ClickHandler_Restart)
                        {
                            globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.ZeroAdjustmentWithStartClicked;
                        }
                        else
                        {
                            ChangeRestartButtonState(true, true);
                        }
                        break;
                }
            }
            else if (sender == HomeButton)
            {
		// Home cancels whatever is running: prompts are cleared, CancelCommand goes out with
		// commandState sendingCancelCommand, and the state is set to no selection right away
		// instead of waiting for the result; a successful result assigns the same state again.
		globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>());
                commandState = NavigationControl.CommandState.sendingCancelCommand;
                globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.Cancel_Cmd_Msg);
                globalDataProvider.globalData.Initiator.DisplayProgressMessage(true, Resources.Cancel_Cmd_Msg);
                SendCommand(Helper.CommandEnumeration.CancelCommand);
                globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.InitialStateWithNoCalibrationSelection;
                 
            }
	    else if(sender == cancelButton)
	    	{
                    // The cancel button is visible exactly when Home is hidden (see
                    // ChangeHomeButtonState); it closes the hosting custom screen without sending
                    // any command.
                    globalDataProvider.globalData.MainScreen.UserFunction.CloseCustomScreen();
    	    	}

        }
        /// <summary>
        /// Maps the current calibration state to one handler that sets captions, visibility and
        /// enabled flags. Several handlers then send the next command through WriteParameters or
        /// SendSingleCommand, so calling ChangeState is also what advances the device sequence.
        /// ButtonClicked and the result callbacks mostly assign the state and rely on this method
        /// to act on it.
        /// </summary>
        internal void ChangeState()
        {
            Helper.CalibrationStates state = globalDataProvider.globalData.CurrentCalibrationState;
            switch (state)
            {
                case Helper.CalibrationStates.CalibrationDisabledState:
                    CalibrationDisabledState();
                    break;
                case Helper.CalibrationStates.InitialStateWithCalibrationScreenLoad:
                    InitialStateWithCalibrationScreenLoad();
                    break;
                case Helper.CalibrationStates.InitialStateWithNoCalibrationSelection:
                    InitializeStateWithNoCalibration();
                    break;
                case Helper.CalibrationStates.InitialStateWithScaleparameterChanged:
                    InitialStateWithScaleparameterChanged();
                    break;
                case Helper.CalibrationStates.InitialStateWithTheoriticalCalibrationSelection:
                    InitialStateWithTheoriticalCalibrationSelection();
                    break;
                case Helper.CalibrationStates.TheoriticalCalibrationWithSensitivityChanged:
                    TheoriticalCalibrationWithSensitivityChanged();
                    break;
                case Helper.CalibrationStates.TheoriticalCalibrationWithApplyClicked:
                    TheoriticalCalibrationWithApplyClicked();
                    break;
                case Helper.CalibrationStates.TheoriticalCalibrationWithStartClicked:
                    TheoriticalCalibrationWithStartClicked();
                    break;
                case Helper.CalibrationStates.InitialStateWithSpanAdjustmentSelection:
                    InitialStateWithSpanAdjustmentSelection();
                    break;
                case Helper.CalibrationStates.SpanAdjustmentWithCalibLoad1Changed:
                    SpanAdjustmentWithCalibLoad1Changed();
                    break;
                case Helper.CalibrationStates.SpanAdjustmentWithApplyClicked:
                    SpanAdjustmentWithApplyClicked();
                    break;
                case Helper.CalibrationStates.SpanAdjustmentWithNextClicked:
                    SpanAdjustmentWithNextClicked();

                    break;
                case Helper.CalibrationStates.SpanAdjustmentWithStartClicked:
                    SpanAdjustmentWithStartClicked();
                    break;
                case Helper.CalibrationStates.SpanAdjustmentWithSaveClicked:
                    SpanAdjustmentWithSaveClicked();
                    break;
                case Helper.CalibrationStates.InitialStateWithPhysicalCalibrationSelection:
                    InitialStateWithPhysicalCalibrationSelection();
                    break;
                case Helper.CalibrationStates.PhysicalCalibrationWithValueChanged:
                    PhysicalCalibrationWithValueChanged();
                    break;
                case Helper.CalibrationStates.PhysicalCalibrationWithApplyClicked:
                    PhysicalCalibrationWithApplyClicked();
                    break;
                case Helper.CalibrationStates.PhysicalCalibrationWithStartClicked:
                    PhysicalCalibrationWithStartClicked();
                    break;
                case Helper.CalibrationStates.PhysicalCalibrationWithNext1Clicked:
                    PhysicalCalibrationWithNext1Clicked();
                    break;
                case Helper.CalibrationStates.PhysicalCalibrationWithNext2Clicked:
                    PhysicalCalibrationWithNext2Clicked();
                    break;
                case Helper.CalibrationStates.PhysicalCalibrationWithNext3Clicked:
                    PhysicalCalibrationWithNext3Clicked();
                    break;
                case Helper.CalibrationStates.PhysicalCalibrationWithNext4Clicked:
                    PhysicalCalibrationWithNext4Clicked();
                    break;
                case Helper.CalibrationStates.PhysicalCalibrationWithSaveClicked:
                    PhysicalCalibrationWithSaveClicked();
                    break;
                case Helper.CalibrationStates.InitialStateWithZeroAdjustmentSelection:
                    InitialStateWithZeroAdjustmentSelection();
                    break;
                case Helper.CalibrationStates.ZeroAdjustmentWithStartClicked:
                    ZeroAdjustmentWithStartClicked();
                    break;
                case Helper.CalibrationStates.ZeroAdjustmentWithNextClicked:
                    ZeroAdjustmentWithNextClicked();
                    break;
                case Helper.CalibrationStates.ZeroAdjustmentWithSaveClicked:
                    ZeroAdjustmentWithSaveClicked();
                    break;
                // A state without a case here leaves the buttons untouched.
                default:
                    break;
            }
        }
        /// <summary>
        /// Screen just loaded: Apply, Home and Start hidden, cancel button shown, progress picture
        /// hidden. ChangeRetryButtonState and ChangeSaveButtonState receive isVisible false, so
        /// their captions are not applied.
        /// </summary>
        private void InitialStateWithCalibrationScreenLoad()
        {
            ChangeRetryButtonState(false, true);
            ChangeHomeButtonState(false, false);
            ChangeSaveButtonState(false, false);
            pictureBox.Visible = false;
        }
        /// <summary>
        /// Disabled calibration gets the same layout as the load state, leaving the cancel button
        /// as the only visible navigation control.
        /// </summary>
        private void CalibrationDisabledState()
        {
            
            ChangeRetryButtonState(false, true);
            ChangeHomeButtonState(false, false);
            ChangeSaveButtonState(false, false);
            pictureBox.Visible = false;
        }
        /// <summary>
        /// Shows ApplyButton with the Retry caption. When isVisible is false the button is only
        /// hidden; isEnabled and the caption are ignored, so the previous caption stays until
        /// another caption method runs.
        /// </summary>
        internal void ChangeRetryButtonState(bool isVisible, bool isEnabled)
        {
            if (isVisible)
            {
                ApplyButton.Visible = true;
                ApplyButton.Enabled = isEnabled;
                ApplyButton.Text = Resources.ParentCalibrationControl_ParentCalibrationControl_Retry;
            }
            else
            {
                ApplyButton.Visible = false;
            }
        }

        /// <summary>
        /// No method chosen: cancel button shown, Start and Apply visible but disabled, progress
        /// picture hidden.
        /// </summary>
        public void InitializeStateWithNoCalibration()
        {
            ChangeHomeButtonState(false, false);
            ChangeStartButtonState(true, false);
            ChangeApplyButtonState(true, false);
            ChangeProgressUpdateState(false);
        }

        /// <summary>
        /// Edited scale parameters enable only Apply; ButtonClicked then writes them through the
        /// initiator.
        /// </summary>
        public void InitialStateWithScaleparameterChanged()
        {
            ChangeHomeButtonState(false, false);
            ChangeStartButtonState(true, false);
            ChangeApplyButtonState(true, true);
            ChangeProgressUpdateState(false);
        }

        /// <summary>
        /// Theoretical method chosen but nothing edited yet: Start and Apply disabled; the progress
        /// picture is left as it was.
        /// </summary>
        public void InitialStateWithTheoriticalCalibrationSelection()
        {
            ChangeHomeButtonState(false, false);
            ChangeStartButtonState(true, false);
            ChangeApplyButtonState(true, false);
            
        }

        /// <summary>
        /// An edited sensitivity enables Apply so it is confirmed before Start is offered.
        /// </summary>
        public void TheoriticalCalibrationWithSensitivityChanged()
        {
            ChangeHomeButtonState(false, false);
            ChangeStartButtonState(true, false);
            ChangeApplyButtonState(true, true);
        }

        /// <summary>
        /// After Apply, Start is the only enabled action.
        /// </summary>
        public void TheoriticalCalibrationWithApplyClicked()
        {
            ChangeHomeButtonState(false, false);
            ChangeStartButtonState(true, true);
            ChangeApplyButtonState(true, false);
        }

        /// <summary>
        /// Start and Apply are disabled before WriteParameters sends the theoretical command, so
        /// neither can be clicked again while it runs; Home stays hidden and the cancel button
        /// visible.
        /// </summary>
        public void TheoriticalCalibrationWithStartClicked()
        {
            ChangeHomeButtonState(false, true);
            ChangeStartButtonState(true, false);
            ChangeApplyButtonState(true, false);
            WriteParameters();
        }
        /// <summary>
        /// Only Home and Start are set; ApplyButton keeps the caption, visibility and enabled flag
        /// the previous state gave it.
        /// </summary>
        public void InitialStateWithSpanAdjustmentSelection()
        {
            ChangeHomeButtonState(false, false);
            ChangeStartButtonState(true, false);
            
            
        }

        /// <summary>
        /// An edited first calibration load enables Apply; Start stays disabled until it is
        /// applied.
        /// </summary>
        public void SpanAdjustmentWithCalibLoad1Changed()
        {
           
            ChangeHomeButtonState(false, false);
            ChangeStartButtonState(true, false);
            ChangeApplyButtonState(true, true);
        }

        /// <summary>
        /// After Apply, Start is the only enabled action and launches the cancel-first span start
        /// in ButtonClicked.
        /// </summary>
        public void SpanAdjustmentWithApplyClicked()
        {
            ChangeHomeButtonState(false, false);
            ChangeStartButtonState(true, true);
            ChangeApplyButtonState(true, false);
        }

        /// <summary>
        /// Home appears, StartButton becomes an enabled Save Memory and Next is disabled before
        /// WriteParameters sends SpanAdjustmentCommand; a failed command later relabels StartButton
        /// as Restart.
        /// </summary>
        public void SpanAdjustmentWithNextClicked()
        {
            ChangeHomeButtonState(true, true);
            ChangeSaveButtonState(true, true);
            ChangeNextButtonState(true, false);
            
            WriteParameters();
            
        }

        /// <summary>
        /// Reached after the cancel command succeeds. StartButton is hidden, Next enabled, and the
        /// prompt list replaced with the span start message built from the first calibration load.
        /// </summary>
        public void SpanAdjustmentWithStartClicked()
        {
 	   ChangeHomeButtonState(true, true);
            ChangeRestartButtonState(false, true);
            ChangeNextButtonState(true, true);
	    // The load is formatted with the invariant culture, so a numeric 12.5 becomes "12.5" under
	    // any UI culture.
	    globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { globalDataProvider.globalData.CalibrationMessage.GetSpanAdjustmentStartMesage(globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)) });
	    globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult("", true);
        }

        /// <summary>
        /// After a save StartButton offers Restart and Next stays disabled; the store command was
        /// already sent from ButtonClicked.
        /// </summary>
        public void SpanAdjustmentWithSaveClicked()
        {
            ChangeHomeButtonState(true, true);
            ChangeRestartButtonState(true, true);
            ChangeNextButtonState(true, false);
        }
        /// <summary>
        /// Physical calibration selection enables Apply at once, unlike the span selection.
        /// </summary>
        public void InitialStateWithPhysicalCalibrationSelection()
        {
           ChangeHomeButtonState(false, false);
            ChangeStartButtonState(true, false);
            ChangeApplyButtonState(true, true);
            
        }

        /// <summary>
        /// Same layout as the selection state, so Apply has to be clicked again after a value
        /// changes.
        /// </summary>
        public void PhysicalCalibrationWithValueChanged()
        {
           ChangeHomeButtonState(false, false);
            ChangeStartButtonState(true, false);
            ChangeApplyButtonState(true, true);
            
        }

        /// <summary>
        /// After Apply, Start is enabled. WriteParameters runs here, but SendSingleCommand has no
        /// case for this state, so no command goes out until Start is clicked.
        /// </summary>
        public void PhysicalCalibrationWithApplyClicked()
        {
            ChangeHomeButtonState(false, false);
            ChangeStartButtonState(true, true);
            ChangeApplyButtonState(true, false);
	    WriteParameters();
        }

        /// <summary>
        /// Set after StartPhysicalCalibrationCommand succeeds: Home shown, Restart visible but
        /// disabled, Next enabled so the first Next launches zero acquisition. ChangeState does not
        /// call WriteParameters for this state, so nothing is sent here.
        /// </summary>
        public void PhysicalCalibrationWithStartClicked()
        {
            ChangeHomeButtonState(true, true);
            ChangeRestartButtonState(true, false);
            ChangeNextButtonState(true, true);
        }

        /// <summary>
        /// Restart becomes enabled and Next stays enabled while WriteParameters sends the zero
        /// acquisition command.
        /// </summary>
        public void PhysicalCalibrationWithNext1Clicked()
        {
            ChangeHomeButtonState(true, true);
            ChangeRestartButtonState(true, true);
            ChangeNextButtonState(true, true);
	    WriteParameters();
        }

        /// <summary>
        /// Segment 1 acquisition starts here. The segment count is compared as text: with "1" this
        /// is the last segment, so StartButton turns into Save Memory and Next is disabled; any
        /// other value, such as "3", keeps Restart and Next enabled.
        /// </summary>
        public void PhysicalCalibrationWithNext2Clicked()
        {
	    ChangeHomeButtonState(true, true);
            if(globalDataProvider.globalData.Initiator.GetNumberOfSelectedSegments() == "1")
            {
                ChangeSaveButtonState(true, true);
                ChangeNextButtonState(true, false);
            }
            else
            {
                ChangeRestartButtonState(true, true);
                ChangeNextButtonState(true, true);
            }
            WriteParameters();
        }

        /// <summary>
        /// Segment 2 acquisition starts here; with "2" segments this is the last step and Save
        /// Memory replaces Restart, while any other count keeps Next enabled for segment 3.
        /// </summary>
        public void PhysicalCalibrationWithNext3Clicked()
        {
            ChangeHomeButtonState(true, true);
            if(globalDataProvider.globalData.Initiator.GetNumberOfSelectedSegments() == "2")
	    {
            	ChangeSaveButtonState(true, true);
            	ChangeNextButtonState(true, false);
            }
            else
            {
                ChangeRestartButtonState(true, true);
                ChangeNextButtonState(true, true);
            }
	    WriteParameters();
        }

        /// <summary>
        /// Segment 3 acquisition is the last possible step, so Save Memory is shown and Next
        /// disabled whatever the count.
        /// </summary>
        public void PhysicalCalibrationWithNext4Clicked()
        {
            ChangeHomeButtonState(true, true);
            ChangeSaveButtonState(true, true);
            ChangeNextButtonState(true, false);
	    WriteParameters();
        }

        /// <summary>
        /// WriteParameters sends StoreCalibrationCommand for this state; StartButton already reads
        /// Restart, so the next click restarts the sequence.
        /// </summary>
        public void PhysicalCalibrationWithSaveClicked()
        {
            ChangeHomeButtonState(true, true);
            ChangeRestartButtonState(true, true);
            ChangeNextButtonState(true, false);
	    WriteParameters();
        }

        /// <summary>
        /// Zero adjustment selection enables Start directly; Apply is shown but disabled.
        /// </summary>
        public void InitialStateWithZeroAdjustmentSelection()
        {
            ChangeHomeButtonState(false, false);
            ChangeStartButtonState(true, true);
            ChangeApplyButtonState(true, false);
            
        }

        /// <summary>
        /// StartButton is hidden and Next enabled; SendSingleCommand finds no case for this state,
        /// so the first command goes out only when Next is clicked.
        /// </summary>
        public void ZeroAdjustmentWithStartClicked()
        {
            ChangeHomeButtonState(true, true);
            ChangeStartButtonState(false, true);
            ChangeNextButtonState(true, true);
	    SendSingleCommand();
        }

        /// <summary>
        /// Save Memory is offered and Next disabled while WriteParameters sends
        /// ZeroAdjustmentCommand; a failure relabels StartButton as Restart.
        /// </summary>
        public void ZeroAdjustmentWithNextClicked()
        {
            ChangeHomeButtonState(true, true);
            ChangeSaveButtonState(true, true);
            ChangeNextButtonState(true, false);
            WriteParameters();
        }

        /// <summary>
        /// ApplyButton is hidden (isVisible false) and StartButton becomes Restart while
        /// WriteParameters sends the store command.
        /// </summary>
        public void ZeroAdjustmentWithSaveClicked()
        {
            ChangeHomeButtonState(true, true);
            ChangeRestartButtonState(true, true);
            ChangeNextButtonState(false, true);
            WriteParameters();
        }
        /// <summary>
        /// Picks the command for the current state: theoretical Start runs
        /// PerformTheoriticalCalibration, span Next goes through SendSpanAdjustmentCommand, and
        /// every other state falls to SendSingleCommand, which does nothing for states it has no
        /// case for.
        /// </summary>
        internal void WriteParameters()
        {
            switch (globalDataProvider.globalData.CurrentCalibrationState)
            {
                case CalibrationControlLib.Helper.CalibrationStates.TheoriticalCalibrationWithStartClicked:
                    PerformTheoriticalCalibration();
                    break;
                case CalibrationControlLib.Helper.CalibrationStates.SpanAdjustmentWithNextClicked:
                    SendSpanAdjustmentCommand();
                    break;
                default:
                    SendSingleCommand();
                    break;
            }
        }

        /// <summary>
        /// Thin wrapper; the span case in SendSingleCommand does the work.
        /// </summary>
        private void SendSpanAdjustmentCommand()
        {
            SendSingleCommand();
        }

        /// <summary>
        /// Sends the command that belongs to the current calibration state. The shared command
        /// parameter is looked up once; where a case writes a value into it, the value comes from
        /// CommandDataProvider for the same command enumeration that SendCommand passes to the
        /// handler. Each sending case sets commandState before SendCommand so the result callback
        /// knows which step finished.
        /// </summary>
        private void SendSingleCommand()
        {
            // May be null; the store, span and zero-acquisition cases then send nothing, while the
            // segment and zero-adjustment cases still update the prompts and send, skipping only
            // the parameter value.
            CustomScreenInterface.IParameter commandParameter = globalDataProvider.globalData.Collection.GetParameterFromID(Resources.CommandParameterID);
            switch (globalDataProvider.globalData.CurrentCalibrationState)
            {
                // Unlike the other cases, the span command sets no value on the command parameter
                // before sending.
                case CalibrationControlLib.Helper.CalibrationStates.SpanAdjustmentWithNextClicked:
                    if (commandParameter != null)
                    {
                        commandState = NavigationControl.CommandState.SendingSpanAdjustmentCommand;
                        globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.Span_Adjustment_Progress_Msg);
                        SendCommand(Helper.CommandEnumeration.SpanAdjustmentCommand);
                    }
                    break;
                // Store after span adjustment; the parameter is set to the store command value
                // before sending.
                case CalibrationControlLib.Helper.CalibrationStates.SpanAdjustmentWithSaveClicked:
                    if (commandParameter != null)
                    {
                        commandState = NavigationControl.CommandState.SendingSpanAdjustmentStoreCalibrationCommand;
                        globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.CalibrationProcedure_b_CloseCalib_Click_Memory_saving_in_progress___);
                        commandParameter.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(CalibrationControlLib.Helper.CommandEnumeration.StoreCalibrationCommand);
                        SendCommand(Helper.CommandEnumeration.StoreCalibrationCommand);
                    }
                    break;
                case CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithStartClicked:
                    if (commandParameter != null)
                    {

                    }
                    break;
                // Zero acquisition: the prompt list becomes two lines, the empty-load instruction
                // and the sequence line, to which later steps append OK or Error.
                case CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithNext1Clicked:
                    if (commandParameter != null)
                    {
                        commandState = NavigationControl.CommandState.SendingPhysicalCalibrationZeroAcquisitionCommand;
                        commandParameter.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(CalibrationControlLib.Helper.CommandEnumeration.CalibrationZeroAcquisitionCommand);
                        globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.Phy_Zero_Acquisition_In_Progress);
                        globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_});
                        SendCommand(Helper.CommandEnumeration.CalibrationZeroAcquisitionCommand);
                    }
                    break;
                // Segment 1: the prompt list is rebuilt with the whole history so far, zero step
                // marked OK, then the first load instruction and the segment 1 progress line.
                // Example: with a first load of 5 the third line reads the Deposit_a_Load text,
                // then "5", then the first-segment instruction.
                case CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithNext2Clicked:
                    if (commandParameter != null)
                    {
                        commandParameter.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(CalibrationControlLib.Helper.CommandEnumeration.Segment1AcquisitionCommand);
                    }
                    globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_ + " " + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)+ Resources.CalibrationProcedure_FullPhysicalCalibrationSequence___then_click_Next_button_to_start_the_first_segment_acquisition_ ,
                                                                    Resources.segment_1_acquisition_in_progress});
                    globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.Phy_S1_Acquisition_In_Progress);
                    commandState = NavigationControl.CommandState.SendingPhyCalibSegment1AcqCommand;
                    SendCommand(Helper.CommandEnumeration.Segment1AcquisitionCommand);
                    break;
                // Segment 2 repeats the history with segment 1 marked OK and adds the second load
                // line and the segment 2 progress line, six lines in all.
                case CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithNext3Clicked:
                    if (commandParameter != null)
                    {
                        commandParameter.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(CalibrationControlLib.Helper.CommandEnumeration.Segment2AcquisitionCommand);
                    }
                    globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_+ " " + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)+ Resources.CalibrationProcedure_FullPhysicalCalibrationSequence___then_click_Next_button_to_start_the_first_segment_acquisition_ ,
                                                                    Resources.segment_1_acquisition_in_progress+ Resources.OK ,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad2.Value.ToString(CultureInfo.InvariantCulture)+ Resources.segment_2_start,
                                                                    Resources.segmen_2_in_progress});
                    commandState = NavigationControl.CommandState.SendingPhyCalibSegment2AcqCommand;
                    globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.Phy_S2_Acquisition_In_Progress);
                    SendCommand(Helper.CommandEnumeration.Segment2AcquisitionCommand);
                    break;
                // Segment 3 adds the third load line and its progress line, eight lines in all,
                // with OK appended to each earlier progress line.
                case CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithNext4Clicked:
                    if (commandParameter != null)
                    {
                        commandParameter.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(CalibrationControlLib.Helper.CommandEnumeration.Segment3AcquisitionCommand);
                    }
                    globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_+ " " + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)+ Resources.CalibrationProcedure_FullPhysicalCalibrationSequence___then_click_Next_button_to_start_the_first_segment_acquisition_ ,
                                                                    Resources.segment_1_acquisition_in_progress+ Resources.OK ,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad2.Value.ToString(CultureInfo.InvariantCulture)+ Resources.segment_2_start,
                                                                    Resources.segmen_2_in_progress+ Resources.OK ,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad3.Value.ToString(CultureInfo.InvariantCulture)+ Resources.segment_3_start,
                                                                    Resources.segmen_3_in_progress});
                    commandState = NavigationControl.CommandState.SendingPhyCalibSegment3AcqCommand;
                    globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.Phy_S3_Acquisition_In_Progress);
                    SendCommand(Helper.CommandEnumeration.Segment3AcquisitionCommand);
                    break;
                // Store after physical calibration; commandState SendingPhyCalibSaveCommand routes
                // the result to the success or failure dialog.
                case CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithSaveClicked:
                    if (commandParameter != null)
                    {
                        commandParameter.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(CalibrationControlLib.Helper.CommandEnumeration.StoreCalibrationCommand);
                        globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.CalibrationProcedure_b_CloseCalib_Click_Memory_saving_in_progress___);
                        commandState = NavigationControl.CommandState.SendingPhyCalibSaveCommand;
                        SendCommand(Helper.CommandEnumeration.StoreCalibrationCommand);
                    }
                    break;

                // Zero adjustment shows the same two opening prompt lines as physical zero
                // acquisition before sending ZeroAdjustmentCommand.
                case CalibrationControlLib.Helper.CalibrationStates.ZeroAdjustmentWithNextClicked:
                    if (commandParameter != null)
                    {
                        commandParameter.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(CalibrationControlLib.Helper.CommandEnumeration.ZeroAdjustmentCommand);
                    }
                    globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_});
                    commandState = NavigationControl.CommandState.SendingZeroAdjustmentCommand;
                    globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.Zero_Adjust_In_Progress);
                    SendCommand(Helper.CommandEnumeration.ZeroAdjustmentCommand);
                    break;
                // Store after zero adjustment, sent from the save state's handler.
                case CalibrationControlLib.Helper.CalibrationStates.ZeroAdjustmentWithSaveClicked:
                    if (commandParameter != null)
                    {
                        commandParameter.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(CalibrationControlLib.Helper.CommandEnumeration.StoreCalibrationCommand);
                        globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(true, Resources.CalibrationProcedure_b_CloseCalib_Click_Memory_saving_in_progress___);
                        commandState = NavigationControl.CommandState.SendingZeroAdjustmentSaveCommand;
                        SendCommand(Helper.CommandEnumeration.StoreCalibrationCommand);
                    }
                    break;
            }
        }
        /// <summary>
        /// Result callback for a sent command. It switches on commandState, not on the calibration
        /// state, so the field must still hold the step that issued the command. Success chains to
        /// a factory measurement read, a store command or a state change; failure clears the
        /// progress message and either marks the result failed and offers Restart or shows a
        /// warning. The read branches leave the final reset to GetReadResult.
        /// </summary>
        internal void GetCommandExecutionResult(bool isSuccesful)
        {
            switch (commandState)
            {
                // Result of the cancel sent at span start; the choice returned by the warning
                // dialog is not used.
                case CalibrationControlLib.NavigationControl.CommandState.SendingSpanAdjustmentStartCommand:
                    ClearProgressBar();
                    if (isSuccesful)
                    {
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.SpanAdjustmentWithStartClicked;
                    }
                    else
                    {
                        int choice = 0;
            		        globalDataProvider.globalData.MainScreen.UserFunction.ShowConfirmationDialog(CustomScreenInterface.PrivateDialogMessageType.Warning, "Span Adjustment", "Error in canceling the previous command", CustomScreenInterface.PrivateDialogMessageButtons.Ok, CustomScreenInterface.PrivateDialogMessageDefault.Button1, ref choice);
                    }
                    break;
                // Theoretical scaling or zero command finished. On success the command parameter
                // is set to the store value and the store command follows at once, with
                // commandState switched first so its result lands in the next case.
                case CalibrationControlLib.NavigationControl.CommandState.SendingTheoriticalScalingCommand:
                    if (isSuccesful)
                    {
                        CustomScreenInterface.IParameter thoriticalCalibrationCommand = globalDataProvider.globalData.Collection.GetParameterFromID(Resources.CommandParameterID);
                        thoriticalCalibrationCommand.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(CalibrationControlLib.Helper.CommandEnumeration.StoreCalibrationCommand);
                        commandState = NavigationControl.CommandState.SendingTheoriticalStoreCalibrationCommand;
                        ClearProgressBar();
                        SendStoreCalibrationCommand();
                    }
                    else
                    {
                        ClearProgressBar();
                        int choice = 0;
                        // The chain ends before the dialog is shown, so a result arriving
                        // meanwhile is ignored.
                        commandState = NavigationControl.CommandState.NoCommandInProgress;
                        globalDataProvider.globalData.MainScreen.UserFunction.ShowConfirmationDialog(CustomScreenInterface.PrivateDialogMessageType.Warning, Resources.Title_Theoritical_Calibration_Result, Resources.Msg_Theoritical_Calibration_Fail, CustomScreenInterface.PrivateDialogMessageButtons.Ok, CustomScreenInterface.PrivateDialogMessageDefault.Button1, ref choice);
                    }

                    break;
                // Store after a theoretical command; on success the user is also asked whether to
                // reread the parameters.
                case CalibrationControlLib.NavigationControl.CommandState.SendingTheoriticalStoreCalibrationCommand:
                    commandState = NavigationControl.CommandState.NoCommandInProgress;
                    ClearProgressBar();
                    if (isSuccesful)
                    {
                        int choice = 0;
                        globalDataProvider.globalData.MainScreen.UserFunction.ShowConfirmationDialog(CustomScreenInterface.PrivateDialogMessageType.Warning, Resources.Title_Theoritical_Calibration_Result, Resources.Msg_Theoritical_Calibration_Success, CustomScreenInterface.PrivateDialogMessageButtons.Ok, CustomScreenInterface.PrivateDialogMessageDefault.Button1, ref choice);
                        InitiateTransferToFRDCommand();

                    }
                    else
                    {
                        int choice = 0;
                        globalDataProvider.globalData.MainScreen.UserFunction.ShowConfirmationDialog(CustomScreenInterface.PrivateDialogMessageType.Warning, Resources.Title_Theoritical_Calibration_Result, Resources.Msg_Theoritical_Calibration_Fail, CustomScreenInterface.PrivateDialogMessageButtons.Ok, CustomScreenInterface.PrivateDialogMessageDefault.Button1, ref choice);


                    }

                    break;
                // Span command result: success switches commandState to
                // ReadingFactMeasurementWithSpanAdjustment and reads the factory measurement,
                // leaving the progress message up until GetReadResult clears it.
                case CalibrationControlLib.NavigationControl.CommandState.SendingSpanAdjustmentCommand:
                    if (isSuccesful)
                    {
                        commandState = NavigationControl.CommandState.ReadingFactMeasurementWithSpanAdjustment;
                        ReadFactoryMeasurement();
                    }
                    else
                    {
                        ClearProgressBar();
                        commandState = NavigationControl.CommandState.NoCommandInProgress;

                        // Failure shows the start message plus the segment 1 error, marks the
                        // result failed and turns StartButton into an enabled Restart, which
                        // ButtonClicked handles in SpanAdjustmentWithNextClicked.
                        globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { 
                                                                            globalDataProvider.globalData.CalibrationMessage.GetSpanAdjustmentStartMesage(globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)),
                            globalDataProvider.globalData.CalibrationMessage.GetSpanAdjustmentSegment1ErrorMesage()});
                        globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult(Resources.Msg_Calib_Result_Fail, false);
                        ChangeRestartButtonState(true,true);
                    }
                    break;
                // Span store result: progress cleared and chain ended before either dialog; only
                // success offers the parameter reread.
                case CalibrationControlLib.NavigationControl.CommandState.SendingSpanAdjustmentStoreCalibrationCommand:
                    ClearProgressBar();
                    commandState = NavigationControl.CommandState.NoCommandInProgress;
                    if (isSuccesful)
                    {
                        int choice = 0;
                        globalDataProvider.globalData.MainScreen.UserFunction.ShowConfirmationDialog(CustomScreenInterface.PrivateDialogMessageType.Warning, Resources.Title_Span_Adjustment_Result, Resources.Msg_Span_Adjustment_Success, CustomScreenInterface.PrivateDialogMessageButtons.Ok, CustomScreenInterface.PrivateDialogMessageDefault.Button1, ref choice);
                        InitiateTransferToFRDCommand();
                    }
                    else
                    {
                        int choice = 0;
                        globalDataProvider.globalData.MainScreen.UserFunction.ShowConfirmationDialog(CustomScreenInterface.PrivateDialogMessageType.Warning, Resources.Title_Span_Adjustment_Result, Resources.Msg_Span_Adjustment_Fail, CustomScreenInterface.PrivateDialogMessageButtons.Ok, CustomScreenInterface.PrivateDialogMessageDefault.Button1, ref choice);
                    }
                    break;
                // Physical start result: success advances to the started state; failure shows a
                // warning and returns to the applied state so Start can be clicked again. Either
                // way no command is left outstanding.
                case CalibrationControlLib.NavigationControl.CommandState.SendingStartPhysicalCalibrationCommand:
                    ClearProgressBar();
                    if (isSuccesful)
                    {
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithStartClicked;
                    }
                    else
                    {
                        int choice = 0;
                        globalDataProvider.globalData.MainScreen.UserFunction.ShowConfirmationDialog(CustomScreenInterface.PrivateDialogMessageType.Warning, Resources.Title_Physical_Calibration_Result, Resources.Msg_Physical_Calibration_Start_Fail, CustomScreenInterface.PrivateDialogMessageButtons.Ok, CustomScreenInterface.PrivateDialogMessageDefault.Button1, ref choice);
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.PhysicalCalibrationWithApplyClicked;
                    }
                    commandState = NavigationControl.CommandState.NoCommandInProgress;
                    break;
                case CalibrationControlLib.NavigationControl.CommandState.SendingPhysicalCalibrationZeroAcquisitionCommand:
                    if (isSuccesful)
                    {
                        // Zero acquisition success marks the zero step OK, adds the load 1
                        // instruction and reads the factory measurement.
                        globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_+ " " + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)+ Resources.CalibrationProcedure_FullPhysicalCalibrationSequence___then_click_Next_button_to_start_the_first_segment_acquisition_ });
                        commandState = NavigationControl.CommandState.ReadingFactMeasurementAfterPhyCalibZeroAdjustment;
                        ReadFactoryMeasurement();
                    }
                    else
                    {
                        // Zero acquisition failure appends Error to the sequence line, disables
                        // Next and enables Restart, so restarting is the only way forward.
                        ClearProgressBar();
                        commandState = NavigationControl.CommandState.NoCommandInProgress;
                        globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_+ " " + Resources.Error});
                        globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult(Resources.Msg_Calib_Result_Fail, false);
                        ChangeNextButtonState(true, false);
                        ChangeRestartButtonState(true, true);
                    }
                    break;
                case CalibrationControlLib.NavigationControl.CommandState.SendingPhyCalibSegment1AcqCommand:
                    if (isSuccesful)
                    {
			// Segment 1 success: with one segment selected the list ends at segment 1 OK;
			// otherwise it also shows the load 2 instruction for the next step. Both paths then
			// read the factory measurement.
			if(globalDataProvider.globalData.Initiator.GetNumberOfSelectedSegments() == "1")
                        {
				globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_ + " " + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)+ Resources.CalibrationProcedure_FullPhysicalCalibrationSequence___then_click_Next_button_to_start_the_first_segment_acquisition_ ,
                                                                    Resources.segment_1_acquisition_in_progress + Resources.OK});
			}
			else
			{
                        	globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_+ " " + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)+ Resources.CalibrationProcedure_FullPhysicalCalibrationSequence___then_click_Next_button_to_start_the_first_segment_acquisition_ ,
                                                                    Resources.segment_1_acquisition_in_progress + Resources.OK ,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad2.Value.ToString(CultureInfo.InvariantCulture)+ Resources.segment_2_start});
			}
                        commandState = NavigationControl.CommandState.ReadingFactMeasurementAfterPhyCalibSeg1;
                        ReadFactoryMeasurement();
                    }
                    else
                    {
                        // Segment 1 failure appends Error to the progress line, disables Next and
                        // offers Restart.
                        ClearProgressBar();
                        globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_+ " " + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)+ Resources.CalibrationProcedure_FullPhysicalCalibrationSequence___then_click_Next_button_to_start_the_first_segment_acquisition_ ,
                                                                    Resources.segment_1_acquisition_in_progress  + Resources.Error});
                        globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult(Resources.Msg_Calib_Result_Fail, false);
                        ChangeNextButtonState(true, false);
                        ChangeRestartButtonState(true, true);
                        commandState = NavigationControl.CommandState.NoCommandInProgress;
                    }
                    break;
                case CalibrationControlLib.NavigationControl.CommandState.SendingPhyCalibSegment2AcqCommand:
                    if (isSuccesful)
                    {
			// Segment 2 success: with two segments the list ends at segment 2 OK; otherwise the
			// load 3 instruction is added.
			if(globalDataProvider.globalData.Initiator.GetNumberOfSelectedSegments() == "2")
                        {
				globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_+ " " + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)+ Resources.CalibrationProcedure_FullPhysicalCalibrationSequence___then_click_Next_button_to_start_the_first_segment_acquisition_ ,
                                                                    Resources.segment_1_acquisition_in_progress+ Resources.OK ,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad2.Value.ToString(CultureInfo.InvariantCulture)+ Resources.segment_2_start,
                                                                    Resources.segmen_2_in_progress + Resources.OK });
			}
			else
			{
                        	globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_+ " " + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)+ Resources.CalibrationProcedure_FullPhysicalCalibrationSequence___then_click_Next_button_to_start_the_first_segment_acquisition_ ,
                                                                    Resources.segment_1_acquisition_in_progress+ Resources.OK ,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad2.Value.ToString(CultureInfo.InvariantCulture)+ Resources.segment_2_start,
                                                                    Resources.segmen_2_in_progress + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad3.Value.ToString(CultureInfo.InvariantCulture)+ Resources.segment_3_start});
			}
                        commandState = NavigationControl.CommandState.ReadingFactMeasurementAfterPhyCalibSeg2;
                        ReadFactoryMeasurement();
                    }
                    else
                    {
                        // Segment 2 failure appends Error to the segment 2 progress line and
                        // leaves only Restart enabled.
                        ClearProgressBar();
                        globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_ + " " + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)+ Resources.CalibrationProcedure_FullPhysicalCalibrationSequence___then_click_Next_button_to_start_the_first_segment_acquisition_ ,
                                                                    Resources.segment_1_acquisition_in_progress+ Resources.OK ,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad2.Value.ToString(CultureInfo.InvariantCulture)+ Resources.segment_2_start,
                                                                    Resources.segmen_2_in_progress  +Resources.Error});
                        globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult(Resources.Msg_Calib_Result_Fail, false);
                        ChangeNextButtonState(true, false);
                        ChangeRestartButtonState(true, true);
                        commandState = NavigationControl.CommandState.NoCommandInProgress;
                    }
                    break;
                case CalibrationControlLib.NavigationControl.CommandState.SendingPhyCalibSegment3AcqCommand:
                    if (isSuccesful)
                    {
			// Segment 3 success always ends the list at segment 3 OK before reading the
			// measurement.
			globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_ + " " + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)+ Resources.CalibrationProcedure_FullPhysicalCalibrationSequence___then_click_Next_button_to_start_the_first_segment_acquisition_ ,
                                                                    Resources.segment_1_acquisition_in_progress+ Resources.OK ,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad2.Value.ToString(CultureInfo.InvariantCulture)+ Resources.segment_2_start,
                                                                    Resources.segmen_2_in_progress + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad3.Value.ToString(CultureInfo.InvariantCulture)+ Resources.segment_3_start ,
                                                                    Resources.segmen_3_in_progress+ Resources.OK });
                        commandState = NavigationControl.CommandState.ReadingFactMeasurementAfterPhyCalibSeg3;
                        ReadFactoryMeasurement();
                    }
                    else
                    {
                        // Segment 3 failure appends Error to the last progress line and leaves
                        // only Restart enabled.
                        ClearProgressBar();
                        globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_+ " " + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)+ Resources.CalibrationProcedure_FullPhysicalCalibrationSequence___then_click_Next_button_to_start_the_first_segment_acquisition_ ,
                                                                    Resources.segment_1_acquisition_in_progress+ Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad2.Value.ToString(CultureInfo.InvariantCulture)+ Resources.segment_2_start,
                                                                    Resources.segmen_2_in_progress  + Resources.OK,
                                                                    Resources.Deposit_a_Load+globalDataProvider.globalData.Initiator.tbCalibLoad3.Value.ToString(CultureInfo.InvariantCulture)+ Resources.segment_3_start ,
                                                                    Resources.segmen_3_in_progress + Resources.Error});
                        globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult(Resources.Msg_Calib_Result_Fail, false);
                        ChangeNextButtonState(true, false);
                        ChangeRestartButtonState(true, true);
                        commandState = NavigationControl.CommandState.NoCommandInProgress;
                    }
                    break;
                // Physical store result: a success or failure dialog, then the chain ends; only
                // success offers the parameter reread.
                case CalibrationControlLib.NavigationControl.CommandState.SendingPhyCalibSaveCommand:
                    {
                        ClearProgressBar();
                        if (isSuccesful)
                        {
                            int choice = 0;
                            globalDataProvider.globalData.MainScreen.UserFunction.ShowConfirmationDialog(CustomScreenInterface.PrivateDialogMessageType.Warning, Resources.Title_Physical_Calibration_Result, Resources.Msg_Physical_Calibration_Success, CustomScreenInterface.PrivateDialogMessageButtons.Ok, CustomScreenInterface.PrivateDialogMessageDefault.Button1, ref choice);
                            InitiateTransferToFRDCommand();
                        }
                        else
                        {
                            int choice = 0;
                            globalDataProvider.globalData.MainScreen.UserFunction.ShowConfirmationDialog(CustomScreenInterface.PrivateDialogMessageType.Warning, Resources.Title_Physical_Calibration_Result, Resources.Msg_Physical_Calibration_Fail, CustomScreenInterface.PrivateDialogMessageButtons.Ok, CustomScreenInterface.PrivateDialogMessageDefault.Button1, ref choice);

                        }
                        commandState = NavigationControl.CommandState.NoCommandInProgress;
                    }
                    break;
                case CalibrationControlLib.NavigationControl.CommandState.SendingZeroAdjustmentCommand:
                    // Zero adjustment success marks the sequence line OK and reads the factory
                    // measurement.
                    if (isSuccesful)
                    {
                        globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_+ " " + Resources.OK});
                        commandState = NavigationControl.CommandState.ReadingFactMeasurementAfterZeroAdjustment;
                        ReadFactoryMeasurement();
                    }
                    else
                    {
                        // Zero adjustment failure marks the sequence line Error and offers only
                        // Restart.
                        ClearProgressBar();
                        globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition, 
			                                                            Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_ + " " + Resources.Error});
                        globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult(Resources.Msg_Calib_Result_Fail, false);
                        ChangeNextButtonState(true, false);
                        ChangeRestartButtonState(true, true);
                        commandState = NavigationControl.CommandState.NoCommandInProgress;
                    }
                    break;
                // Zero adjustment store result, handled like the other store results.
                case CalibrationControlLib.NavigationControl.CommandState.SendingZeroAdjustmentSaveCommand:
                    ClearProgressBar();
                    if (isSuccesful)
                    {
                        int choice = 0;
                        globalDataProvider.globalData.MainScreen.UserFunction.ShowConfirmationDialog(CustomScreenInterface.PrivateDialogMessageType.Warning, Resources.Title_Zero_Adjustment_Result, Resources.Msg_Zero_Adjustment_Success, CustomScreenInterface.PrivateDialogMessageButtons.Ok, CustomScreenInterface.PrivateDialogMessageDefault.Button1, ref choice);
                        InitiateTransferToFRDCommand();
                    }
                    else
                    {
                        int choice = 0;
                        globalDataProvider.globalData.MainScreen.UserFunction.ShowConfirmationDialog(CustomScreenInterface.PrivateDialogMessageType.Warning, Resources.Title_Zero_Adjustment_Result, Resources.Msg_Zero_Adjustment_Fail, CustomScreenInterface.PrivateDialogMessageButtons.Ok, CustomScreenInterface.PrivateDialogMessageDefault.Button1, ref choice);
                    }
                    commandState = NavigationControl.CommandState.NoCommandInProgress;
                    break;

		// Cancel from Home: progress cleared and chain ended; success assigns the no-selection
		// state that ButtonClicked already set when Home was clicked.
		case NavigationControl.CommandState.sendingCancelCommand:
                    ClearProgressBar();
                    commandState = NavigationControl.CommandState.NoCommandInProgress;
                    if(isSuccesful)
			{
		        globalDataProvider.globalData.CurrentCalibrationState = CalibrationControlLib.Helper.CalibrationStates.InitialStateWithNoCalibrationSelection;
			}
		    break;
            }
        }
        /// <summary>
        /// After a successful store, asks with a Yes/No dialog whose default is the second button;
        /// only Yes, compared through DialogResult.Yes, flags a function run and rereads the
        /// calibration parameters.
        /// </summary>
        private void InitiateTransferToFRDCommand()
        {
            int choice = 0;
            globalDataProvider.globalData.MainScreen.UserFunction.ShowConfirmationDialog(CustomScreenInterface.PrivateDialogMessageType.Warning, Resources.Title_Save, Resources.Msg_Save, CustomScreenInterface.PrivateDialogMessageButtons.YesNo, CustomScreenInterface.PrivateDialogMessageDefault.Button2, ref choice);
            if(choice == (int)DialogResult.Yes)
            {
                IsDTMFunctionExecutionInProgress = true;
                ReadParametersCustom();
            }
        }
        /// <summary>
        /// Hides the progress message in both the procedure and initiator views, since commands
        /// show it in one or both.
        /// </summary>
        private void ClearProgressBar()
        {
            globalDataProvider.globalData.CalibrationProcedure.DisplayProgressMessage(false, "");
            globalDataProvider.globalData.Initiator.DisplayProgressMessage(false, "");
        }
        /// <summary>
        /// The saving message is shown only in the initiator view, where the theoretical flow shows
        /// its progress too.
        /// </summary>
        private void SendStoreCalibrationCommand()
        {
            globalDataProvider.globalData.Initiator.DisplayProgressMessage(true, Resources.CalibrationProcedure_b_CloseCalib_Click_Memory_saving_in_progress___);
            SendCommand(Helper.CommandEnumeration.StoreCalibrationCommand);
        }
        /// <summary>
        /// Handles the result of a parameter read. Anything other than exactly one P_Fact parameter
        /// is dropped at the top, so a result list with several parameters never reaches the
        /// switch, and inside it each Count test holds.
        /// </summary>
        internal void GetReadResult(List<CustomScreenInterface.IParameter> results)
        {
            // Short-circuit order keeps results[0] from being read on a null or empty list; the ID
            // is compared by string equality with the resource value.
            if (results == null || results.Count != 1 || results[0].ParameterID != Resources.P_Fact_Param_ID)
                return;
            switch (commandState)
            {
                // Span measurement: prompts show the start message and segment 1 success, the
                // measured value goes to SetSegmentResult, and the result is marked successful.
                case CalibrationControlLib.NavigationControl.CommandState.ReadingFactMeasurementWithSpanAdjustment:
                    ClearProgressBar();
                    if (results.Count == 1)
                    {
                        globalDataProvider.globalData.CalibrationProcedure.UpdateUserInformation(new List<string>() { 
						globalDataProvider.globalData.CalibrationMessage.GetSpanAdjustmentStartMesage(globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture)),
						globalDataProvider.globalData.CalibrationMessage.GetSpanAdjustmentSegment1SuccesMesage() });
                        globalDataProvider.globalData.CalibrationProcedure.SetSegmentResult(results[0].ParameterCurrentValue);
                        globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult(Resources.Msg_Calib_Result_Success,true);
                    }
                    else
                    {
                        commandState = NavigationControl.CommandState.NoCommandInProgress;
                    }
                    break;
                // Measurement after physical zero acquisition is shown with an empty result text,
                // because more steps follow.
                case CalibrationControlLib.NavigationControl.CommandState.ReadingFactMeasurementAfterPhyCalibZeroAdjustment:
                    ClearProgressBar();
                    if (results.Count == 1)
                    {
                        globalDataProvider.globalData.CalibrationProcedure.SetSegmentResult(results[0].ParameterCurrentValue);
                        globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult("",true);
                    }
                    commandState = NavigationControl.CommandState.NoCommandInProgress;
                    break;
                // Segment 1 measurement: the success text appears only when one segment was
                // selected; otherwise the result text is empty because more segments follow.
                case CalibrationControlLib.NavigationControl.CommandState.ReadingFactMeasurementAfterPhyCalibSeg1:
                    ClearProgressBar();
                    if (results.Count == 1)
                    {
                        globalDataProvider.globalData.CalibrationProcedure.SetSegmentResult(results[0].ParameterCurrentValue);
                        if (globalDataProvider.globalData.Initiator.GetNumberOfSelectedSegments() == "1")
                        {
                            globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult(Resources.Msg_Calib_Result_Success, true); 
                        }
                        else
                        {
                            globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult("", true);
                        }
                    }
                    commandState = NavigationControl.CommandState.NoCommandInProgress;
                    break;
                // Same rule for segment 2, with a count of "2" marking the last segment.
                case CalibrationControlLib.NavigationControl.CommandState.ReadingFactMeasurementAfterPhyCalibSeg2:
                    ClearProgressBar();
                    if (results.Count == 1)
                    {
                        globalDataProvider.globalData.CalibrationProcedure.SetSegmentResult(results[0].ParameterCurrentValue);
                        if (globalDataProvider.globalData.Initiator.GetNumberOfSelectedSegments() == "2")
                        {
                            globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult(Resources.Msg_Calib_Result_Success, true);
                        }
                        else
                        {
                            globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult("", true);
                        }
                    }
                    commandState = NavigationControl.CommandState.NoCommandInProgress;
                    break;
                // Segment 3 is always the last step, so the success text is shown.
                case CalibrationControlLib.NavigationControl.CommandState.ReadingFactMeasurementAfterPhyCalibSeg3:
                    ClearProgressBar();
                    if (results.Count == 1)
                    {
                        globalDataProvider.globalData.CalibrationProcedure.SetSegmentResult(results[0].ParameterCurrentValue);
                        globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult(Resources.Msg_Calib_Result_Success, true);
                    }
                    commandState = NavigationControl.CommandState.NoCommandInProgress;
                    break;
                // Zero adjustment measurement is the last step before saving, so the success text
                // is shown.
                case CalibrationControlLib.NavigationControl.CommandState.ReadingFactMeasurementAfterZeroAdjustment:
                    ClearProgressBar();
                    if (results.Count == 1)
                    {
                        globalDataProvider.globalData.CalibrationProcedure.SetSegmentResult(results[0].ParameterCurrentValue);
                        globalDataProvider.globalData.CalibrationProcedure.ChangeCalibResult(Resources.Msg_Calib_Result_Success, true);
                    }
                    commandState = NavigationControl.CommandState.NoCommandInProgress;
                    break;
                // These steps wait for a command result, not a read, so a read arriving during
                // them changes nothing.
                case CalibrationControlLib.NavigationControl.CommandState.SendingSpanAdjustmentStoreCalibrationCommand:
                case CalibrationControlLib.NavigationControl.CommandState.SendingStartPhysicalCalibrationCommand:
                case CalibrationControlLib.NavigationControl.CommandState.SendingPhysicalCalibrationZeroAcquisitionCommand:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Requests the single factory measurement parameter; GetReadResult accepts only a reply
        /// carrying exactly this ID.
        /// </summary>
        private void ReadFactoryMeasurement()
        {
            List<string> ParameterIDs = new List<string>();
            ParameterIDs.Add(Resources.P_Fact_Param_ID);
            globalDataProvider.globalData.MainScreen.ReadParameters(ParameterIDs);
        }
        /// <summary>
        /// Theoretical calibration: the sensor sensitivity checkbox selects the scaling command,
        /// otherwise the zero command. Both share commandState SendingTheoriticalScalingCommand, so
        /// one result case chains either of them to the store command. Without a command parameter
        /// nothing is sent and commandState is left unchanged.
        /// </summary>
        private void PerformTheoriticalCalibration()
        {
            CustomScreenInterface.IParameter commandParameter = globalDataProvider.globalData.Collection.GetParameterFromID(Resources.CommandParameterID);
            if (commandParameter != null)
            {
                CalibrationControlLib.Helper.CommandEnumeration command;
                if (globalDataProvider.globalData.Initiator.checkBoxSensorSensit.Checked)
                {
                    command = CalibrationControlLib.Helper.CommandEnumeration.TheoriticalScalingCommand;
                    commandParameter.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(CalibrationControlLib.Helper.CommandEnumeration.TheoriticalScalingCommand);
                    globalDataProvider.globalData.Initiator.DisplayProgressMessage(true, Resources.CalibrationInitiator_b_StartTheoretCalibration_Click_Sensor_theoretical_calibration_in_progress____);
                }
                else
                {
                    command = CalibrationControlLib.Helper.CommandEnumeration.TheoriticalZeroCommand;
                    commandParameter.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(CalibrationControlLib.Helper.CommandEnumeration.TheoriticalZeroCommand);
                    globalDataProvider.globalData.Initiator.DisplayProgressMessage(true, Resources.CalibrationInitiator_b_StartTheoretCalibration_Click_Zero_theoretical_calibration_in_progress____);
                }
                commandState = NavigationControl.CommandState.SendingTheoriticalScalingCommand;
                // commandState is set just before the send so that the result callback sees this
                // step.
                SendCommand(command);
            }
        }
        /// <summary>
        /// Single point through which commands reach the command handler; callers set commandState
        /// first.
        /// </summary>
        private void SendCommand(CalibrationControlLib.Helper.CommandEnumeration command)
        {
            globalDataProvider.globalData.CommandHandler.HandleCommand(command);
        }
        /// <summary>
        /// Apply caption variant of the shared ApplyButton; when hidden, the enabled flag and
        /// caption are left as they were.
        /// </summary>
        internal void ChangeApplyButtonState(bool isVisible, bool isEnabled)
        {
            if (isVisible)
            {
                ApplyButton.Visible = true;
                ApplyButton.Enabled = isEnabled;
                ApplyButton.Text = Resources.ParentCalibrationControl_ParentCalibrationControl_Apply;
            }
            else
            {
                ApplyButton.Visible = false;
            }
            
        }
        
        /// <summary>
        /// Shows or hides the progress picture; the no-selection and scale-changed handlers call it
        /// to hide it.
        /// </summary>
        internal void ChangeProgressUpdateState(bool isVisible)
        {
           
            pictureBox.Visible = isVisible;
        
        }
        /// <summary>
        /// Start caption variant of StartButton; because ButtonClicked's Restart checks read Text,
        /// setting the Start caption ends any Restart behaviour.
        /// </summary>
        internal void ChangeStartButtonState(bool isVisible, bool isEnabled)
        {
            if (isVisible)
            {
                StartButton.Visible = true;
                StartButton.Enabled = isEnabled;
                StartButton.Text = Resources.ParentCalibrationControl_ParentCalibrationControl_Start;
            }
            else
            {
                StartButton.Visible = false;
            }
            
        }
        /// <summary>
        /// Next caption variant of ApplyButton; ButtonClicked does not read this caption, so Next
        /// and Apply clicks share one branch.
        /// </summary>
        internal void ChangeNextButtonState(bool isVisible, bool isEnabled)
        {
            if (isVisible)
            {
                ApplyButton.Visible = true;
                ApplyButton.Enabled = isEnabled;
                ApplyButton.Text = Resources.ParentCalibrationControl_Button2ClickHandler_Next;
            }
            else
            {
                ApplyButton.Visible = false;
            }
        }
        /// <summary>
        /// Save Memory caption variant of StartButton; in the states that test the caption,
        /// anything other than Restart is treated as Save.
        /// </summary>
        internal void ChangeSaveButtonState(bool isVisible, bool isEnabled)
        {
            if (isVisible)
            {
                StartButton.Visible = true;
                StartButton.Enabled = isEnabled;
                StartButton.Text = Resources.ParentCalibrationControl_Button1ClickHandler_Save_Memory;
            }
            else
            {
                StartButton.Visible = false;
            }
        }
        /// <summary>
        /// Restart caption variant of StartButton; ButtonClicked compares Text with this same
        /// resource to decide on a restart, so both sides must keep reading the same resource.
        /// </summary>
        internal void ChangeRestartButtonState(bool isVisible, bool isEnabled)
        {
            if (isVisible)
            {
                StartButton.Visible = true;
                StartButton.Enabled = isEnabled;
                StartButton.Text = Resources.ParentCalibrationControl_Button1ClickHandler_Restart;
            }
            else
            {
                StartButton.Visible = false;
            }
        }
        /// <summary>
        /// Home and the cancel button swap: showing Home hides the cancel button and hiding Home
        /// shows it. isEnabled applies only to Home; the cancel button's enabled flag is never
        /// changed here.
        /// </summary>
        internal void ChangeHomeButtonState(bool isVisible, bool isEnabled)
        {
            
            if (isVisible)
            {
                  HomeButton.Visible = true;
                HomeButton.Enabled = isEnabled;
                HomeButton.Text = Resources.ParentCalibrationControl_ParentCalibrationControl_Home;
		 cancelButton.Visible = false;
                
            }
	    else
		{
		 HomeButton.Visible = false;
                 cancelButton.Visible = true;
		}
            
        }
        /// <summary>
        /// Scans updated parameters for the legal sealing switch. "1" or "true" in any letter case
        /// disables calibration; any other value, such as "0" or "TRUE " with a trailing space,
        /// sets no selection. Several matching entries each assign the state, so the last one
        /// decides; a null list throws.
        /// </summary>
        internal void UpdateCommonParameters(List<CustomScreenInterface.IParameter> parameters)
        {

            foreach (CustomScreenInterface.IParameter param in parameters)
            {
                DisplayDebugInfo("Inside Update Common Parameters");
                if (param.ParameterID == Resources.Param_Legal_Sealing_Switch_ID)
                {
                   // The initiator's progress message is hidden before the state is changed.
                   globalDataProvider.globalData.Initiator.DisplayProgressMessage(false, null);
                    string strLegalSealingSwitch = param.ParameterCurrentValue;
                    if (strLegalSealingSwitch == "1" || string.Equals(strLegalSealingSwitch, "true", StringComparison.InvariantCultureIgnoreCase))
                        globalDataProvider.globalData.CurrentCalibrationState = Helper.CalibrationStates.CalibrationDisabledState;
                    else
                        globalDataProvider.globalData.CurrentCalibrationState = Helper.CalibrationStates.InitialStateWithNoCalibrationSelection;
                }
            }
        }
        /// <summary>
        /// Has no body, so the messages passed to it have no effect.
        /// </summary>
        private void DisplayDebugInfo(string message)
        {
            
        }
        /// <summary>
        /// Asks the main screen to reread the calibration and scale parameters by ID; returns true
        /// once the request is issued and false if building or issuing it throws, writing the
        /// exception message to Trace.
        /// </summary>
        internal bool ReadParametersCustom()
        {
            try
            {
                List<string> ParameterIDs = new List<String>();
                // IDs here are literal strings rather than resources, so each must match the
                // device parameter ID exactly.
                ParameterIDs.Add("P_UserCalibrationZero_ID");
                ParameterIDs.Add("P_UserSpanCoeff1_ID");
                ParameterIDs.Add("P_UserSpanCoeff2_ID");
                ParameterIDs.Add("P_UserSpanCoeff3_ID");
                ParameterIDs.Add("P_MaxCapacity_ID");
                ParameterIDs.Add("P_Unit_ID");
                ParameterIDs.Add("P_ScaleInterval_ID");
                ParameterIDs.Add("P_DecimalPointPosition_ID");
                ParameterIDs.Add("P_NbrOfSegment_ID");
                ParameterIDs.Add("P_CalibrationLoad1_ID");
                ParameterIDs.Add("P_CalibrationLoad2_ID");
                ParameterIDs.Add("P_CalibrationLoad3_ID");
                ParameterIDs.Add("P_ZeroSensitivity_ID");
                ParameterIDs.Add("P_SensorSensitivity_ID");
                ParameterIDs.Add("P_Max_Devisions_Number_ID");
                ParameterIDs.Add("P_Restore_Device_Calibrated_Status_ID");
                if (ParameterIDs.Count > 0)
                {
                    globalDataProvider.globalData.MainScreen.ReadParameters(ParameterIDs);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in 4 ReadParameters after saving memory" + ex.Message);
                return false;
            }
        }
        #endregion Methods

        #region Events
        #endregion Events
        /// <summary>
        /// Dispose may be called off the UI thread; then it re-enters through Invoke with disposing
        /// set to true and returns, so components and the base control are disposed on the
        /// control's own thread.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.InvokeRequired)
            {
                DisposeInvoker del = new DisposeInvoker(this.Dispose);
                this.Invoke(del, true);
                return;
            }
            // components stays null unless something assigns it; InitializeComponent does not, so
            // this branch is skipped in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
