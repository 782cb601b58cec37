/*
 * Defines the shared vocabulary of the calibration screen: its states, the stages a device command
 * reply can report, the commands that can be issued, a yes/no answer, an interface with one
 * handler per state transition, and a callback type for finished communication.
 * ParentCalibrationControl moves the global CurrentCalibrationState among these states as the
 * screen loads, the connection drops or a read returns empty. Every enum here is numbered by
 * declaration order, so inserting a member in the middle shifts the value of every later one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalibrationControlLib.Helper;
using CalibrationControlLib.ControlLibrary;
using CustomScreenInterface;

namespace CalibrationControlLib.Helper
{
    /// <summary>
    /// Specific activity of the Custom screen
    /// </summary>
    internal enum CalibrationStates
    {
        /// <summary>
        /// Zero, so it is also the default of an unassigned CalibrationStates field;
        /// UpdateParameters sets it when a read returns no parameters after the screen has loaded.
        /// </summary>
        CalibrationDisabledState = 0,
        /// <summary>
        /// Set when UserFunction is assigned; while it holds, an empty read closes the screen and a
        /// disconnect leaves the control enabled.
        /// </summary>
        InitialStateWithCalibrationScreenLoad,
        /// <summary>
        /// ConnectionStatusChanged sets this on a disconnect outside the load state, and disables
        /// the control at the same time.
        /// </summary>
        InitialStateWithNoCalibrationSelection,
        InitialStateWithScaleparameterChanged,
        InitialStateWithTheoriticalCalibrationSelection,
        TheoriticalCalibrationWithSensitivityChanged,
        TheoriticalCalibrationWithApplyClicked,
        TheoriticalCalibrationWithStartClicked,
        InitialStateWithSpanAdjustmentSelection,
        SpanAdjustmentWithCalibLoad1Changed,
        SpanAdjustmentWithApplyClicked,
        SpanAdjustmentWithStartClicked,
        SpanAdjustmentWithNextClicked,
        SpanAdjustmentWithSaveClicked,
        InitialStateWithPhysicalCalibrationSelection,
        PhysicalCalibrationWithValueChanged,
        PhysicalCalibrationWithApplyClicked,
        PhysicalCalibrationWithStartClicked,
        PhysicalCalibrationWithNext1Clicked,
        PhysicalCalibrationWithNext2Clicked,
        PhysicalCalibrationWithNext3Clicked,
        PhysicalCalibrationWithNext4Clicked,
        PhysicalCalibrationWithSaveClicked,
        InitialStateWithZeroAdjustmentSelection,
        ZeroAdjustmentWithStartClicked,
        ZeroAdjustmentWithNextClicked,
        ZeroAdjustmentWithSaveClicked,
        UpdatingToDevice
    }

    /// <summary>
    /// Enumerator to hold the Response from cleraProc Library
    /// </summary>
    internal enum ResponseEnumeration
    {
        /// <summary>
        /// The explicit zero makes ResetState the default value; the other stages follow as 1, 2
        /// and 3.
        /// </summary>
        ResetState=0,
        UnderExecutionState,
        ExecutionCompletedState,
        ErrorState,
    }
    /// <summary>
    /// Values to hold the CommandExecution State
    /// </summary>
    internal enum CommandEnumeration
    {
        /// <summary>
        /// Numbered 0 through 11 in declaration order, so CancelCommand is 11.
        /// </summary>
        TheoriticalScalingCommand = 0,
        TheoriticalZeroCommand,
        StoreCalibrationCommand,
        SpanAdjustmentCommand,
        CalibrationZeroAcquisitionCommand,
        Segment1AcquisitionCommand,
        Segment2AcquisitionCommand,
        Segment3AcquisitionCommand,
        ZeroAdjustmentCommand,
        ResetCommand,
        StartPhysicalCalibrationCommand,
        CancelCommand,
    }

    /// <summary>
    /// Enum tp hold the IsToBeHandled resul from ClearPro
    /// </summary>
    internal enum ToBeHandled
    {
        /// <summary>
        /// Yes is 0, so a default ToBeHandled value reads as Yes.
        /// </summary>
        Yes = 0,
        No,

    }


    /// <summary>
    ///state Manager Interface to hold the state related functions 
    /// </summary>
    internal interface ICalibrationStateManager
    {
        /// <summary>
        /// Apart from this first one, each method takes the name of a CalibrationStates member; the
        /// disabled, screen-load and updating states have no method.
        /// </summary>
        void InitializeStateWithNoCalibration();
        void InitialStateWithScaleparameterChanged();
        void InitialStateWithTheoriticalCalibrationSelection();
        void TheoriticalCalibrationWithSensitivityChanged();
        void TheoriticalCalibrationWithApplyClicked();
        void TheoriticalCalibrationWithStartClicked();
        void InitialStateWithSpanAdjustmentSelection();
        void SpanAdjustmentWithCalibLoad1Changed();
        void SpanAdjustmentWithApplyClicked();
        void SpanAdjustmentWithNextClicked();
        void SpanAdjustmentWithStartClicked();
        void SpanAdjustmentWithSaveClicked();
        void InitialStateWithPhysicalCalibrationSelection();
        void PhysicalCalibrationWithValueChanged();
        void PhysicalCalibrationWithApplyClicked();
        void PhysicalCalibrationWithStartClicked();
        void PhysicalCalibrationWithNext1Clicked();
        void PhysicalCalibrationWithNext2Clicked();
        void PhysicalCalibrationWithNext3Clicked();
        void PhysicalCalibrationWithNext4Clicked();
        void PhysicalCalibrationWithSaveClicked();
        void InitialStateWithZeroAdjustmentSelection();
        void ZeroAdjustmentWithStartClicked();
        void ZeroAdjustmentWithNextClicked();
        void ZeroAdjustmentWithSaveClicked();

    }

    /// <summary>
    /// Call back to commication complte event.
    /// </summary>
    /// <param name="result"></param>
    public delegate void CommunicationCompleted(object result);
}
