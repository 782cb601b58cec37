/*
 * Drives the calibration setup screen as a state machine over the shared CurrentCalibrationState
 * held by the GlobalDataProvider. User edits flow through the event handlers, which compare each
 * control's value with its attached parameter's current value, set the control's dirty flag, and
 * then either change the shared state or enable the navigator's buttons. ChangeState dispatches on
 * that state to a method that shows, hides or enables control groups, and then always calls
 * ReadParameters. GetListOfParameters picks which parameters to read or write for the current
 * state. UpdateCommonParameters and UpdateWriteResult handle replies from the device.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalibrationControlLib.Helper;
using CalibrationControlLib.ControlLibrary;
using CustomScreenInterface;
using System.Linq;
using System.Globalization;

namespace CalibrationControlLib
{
    public partial class CalibrationInitiator : UserControl, ICalibrationStateManager
    {
        #region Private Fields

        /// <summary>
        /// Guards the full read of all ten parameters in the no-calibration-selected state, so that
        /// read is requested once per instance; the flag is set when the list is built, not when
        /// the read completes.
        /// </summary>
        private bool isOneTimeInitialized = false;

        /// <summary>
        /// Parent screen that supplies the provider.
        /// </summary>
        private ICustomScreen parentControl;

        /// <summary>
        /// Shared provider; its globalData holds the calibration state, the navigator buttons, the
        /// parameter collection and the main screen used for device reads and writes.
        /// </summary>
        private GlobalDataProvider globalDataProvider;

        #endregion

        # region Constructor

        /// <summary>
        /// The parent's GlobaldataProvider must be a GlobalDataProvider; otherwise the cast yields
        /// null and the event subscription throws before any wiring is done.
        /// </summary>
        public CalibrationInitiator(ICustomScreen parentcontrol)
        {
            // Must run first, since every control used below is created here.
            InitializeComponent();

            parentControl = parentcontrol;
            globalDataProvider = parentControl.GlobaldataProvider as GlobalDataProvider;

            globalDataProvider.CommunicationDone += new CommunicationCompleted(globalDataProvider_CommunicationDone);

            // Hands the provider to the controls before AttachParametersToPTKControls gives them
            // their parameters.
            UpdateUIElements();
            cbCalibrationModes.DisplayMember = "Key";
            cbCalibrationModes.ValueMember = "Value";
            // The mode list is bound to the provider's CalibrationMode entries, showing each Key
            // and using each Value. Binding happens before InitializeEventHandlers, so the
            // selection change raised by binding reaches no handler of this class.
            cbCalibrationModes.DataSource = new BindingSource(globalDataProvider.globalData.DataProvider.CalibrationMode, null);

            AttachParametersToPTKControls();
            InitializeEventHandlers();
        }


        #endregion

        #region Initialize Events

        private void globalDataProvider_CommunicationDone(object result)
        {
           
        }

        /// <summary>
        /// Gives every PTK control on the screen the same provider; the disabled-message text box
        /// and errorDisplay1 are not PTK controls and get none.
        /// </summary>
        private void UpdateUIElements()
        {
            LPMEInfo.globalDataProvider = globalDataProvider;
            checkBoxZeroSensit.globalDataProvider = globalDataProvider;
            checkBoxSensorSensit.globalDataProvider = globalDataProvider;
          
            LZeroSensitivity.globalDataProvider = globalDataProvider;
            LSensorSensitivity.globalDataProvider = globalDataProvider;
            LCalibLoad3.globalDataProvider = globalDataProvider;
            LCalibLoad2.globalDataProvider = globalDataProvider;
            LCalibLoad1.globalDataProvider = globalDataProvider;
            LNbrSegments.globalDataProvider = globalDataProvider;
            tbNbofSegments.globalDataProvider = globalDataProvider;
            tbZeroSensitivity.globalDataProvider = globalDataProvider;
            tbSensorSensitivity.globalDataProvider = globalDataProvider;
            tbCalibLoad3.globalDataProvider = globalDataProvider;
            tbCalibLoad2.globalDataProvider = globalDataProvider;
            tbCalibLoad1.globalDataProvider = globalDataProvider;

            LCalibModes.globalDataProvider = globalDataProvider;
            cbCalibrationModes.globalDataProvider = globalDataProvider;
            LDecimalPointPosition.globalDataProvider = globalDataProvider;
            LScaleInterval.globalDataProvider = globalDataProvider;
            cbDecimalpointPosition.globalDataProvider = globalDataProvider;
            cbScaleInterval.globalDataProvider = globalDataProvider;
            cbUnit.globalDataProvider = globalDataProvider;
            LUnit.globalDataProvider = globalDataProvider;
            tbMaxcapacity.globalDataProvider = globalDataProvider;
            LMaxCapacity.globalDataProvider = globalDataProvider;
        }

        /// <summary>
        /// Initializes UI events
        /// </summary>
        private void InitializeEventHandlers()
        {
            // The text-like inputs are checked when they lose focus, not on every keystroke.
            // tbMaxcapacity is a numeric control, so the cast to PTKTextBox in TextEntryChanged
            // fails for it and only its ValueChanged handler does any work.
            tbMaxcapacity.LostFocus += new EventHandler(TextEntryChanged);
            tbSensorSensitivity.LostFocus += new EventHandler(TextEntryChanged);
            tbZeroSensitivity.LostFocus += new EventHandler(TextEntryChanged);
            cbScaleInterval.SelectedValueChanged += new EventHandler(ComboBoxSelectedValueChanged);
            cbCalibrationModes.SelectedValueChanged += new EventHandler(ComboBoxSelectedValueChanged);
            // The unit combo is wired through SelectedIndexChanged, while the other combos use
            // SelectedValueChanged; both reach the same handler.
            cbUnit.SelectedIndexChanged += new EventHandler(ComboBoxSelectedValueChanged);
            checkBoxSensorSensit.CheckedChanged += new EventHandler(CheckBoxCheckedChanged);
            checkBoxZeroSensit.CheckedChanged += new EventHandler(CheckBoxCheckedChanged);
            cbDecimalpointPosition.SelectedValueChanged += new EventHandler(ComboBoxSelectedValueChanged);
            // All five numeric inputs share one handler, which also refreshes the enabled loads
            // when the segment count changes.
            tbMaxcapacity.ValueChanged += new EventHandler(NumericUpDownValueChanged);
            tbCalibLoad1.ValueChanged += new EventHandler(NumericUpDownValueChanged);
            tbCalibLoad2.ValueChanged += new EventHandler(NumericUpDownValueChanged);
            tbCalibLoad3.ValueChanged += new EventHandler(NumericUpDownValueChanged);
            tbNbofSegments.ValueChanged += new EventHandler(NumericUpDownValueChanged);

        }

        /// <summary>
        /// Event handler invoked when PTK Numeric Updown is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDownValueChanged(object sender, EventArgs e)
        {
            // Changes are ignored until the control reports IsInitialized, so values loaded into a
            // control before that do not mark it dirty.
            ICustomControl ptkctrl = sender as ICustomControl;

            if (ptkctrl == null || !ptkctrl.IsInitialized)
            {
                return;
            }

            PTKNumericUpDown numericud = sender as PTKNumericUpDown;

            if (numericud != null)
            {
                // Dirty means the invariant-culture text of the value differs from the parameter's
                // stored string. For example, Value 100 gives "100", which matches a stored "100"
                // but not a stored "100.0".
                if (numericud.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) == ptkctrl.Parameter.ParameterCurrentValue)
                {
                    numericud.IsInDirtyState = false;
                }
                else
                {
                    numericud.IsInDirtyState = true;
                }

                if (numericud == tbNbofSegments)
                {
                    // Any change to the segment count immediately enables or disables the three
                    // load inputs to match.
                    DisplayNumberOfCalibrationLoads((int)tbNbofSegments.Value);
                }
            }
            // Reached for every initialized ICustomControl, even one that is not a
            // PTKNumericUpDown.
            ChangeApplyButtonStateOnDirtyState(sender);
        }

        /// <summary>
        /// Event handler invoked on text entry changed (for PTK Textboxes)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextEntryChanged(object sender, EventArgs e)
        {
            ICustomControl ptkctrl = sender as ICustomControl;

            if (ptkctrl == null || !ptkctrl.IsInitialized)
            {
                return;
            }

            PTKTextBox textbox = sender as PTKTextBox;
            if (textbox != null)
            {
                if (textbox.Parameter != null)
                {
                    // Exact text comparison: "2.000" typed against a stored "2" counts as dirty. A
                    // text box without a parameter keeps its old dirty flag but still goes through
                    // the state update below.
                    if (textbox.Text != textbox.Parameter.ParameterCurrentValue)
                    {
                        textbox.IsInDirtyState = true;
                    }
                    else
                    {
                        textbox.IsInDirtyState = false;
                    }
                }
                ChangeApplyButtonStateOnDirtyState(sender);
            }
        }

        private void ChangeApplyButtonStateOnDirtyState(Object sender)
        {
            // Branch order decides which group a control belongs to. Scaling controls are tested
            // first, and span before physical. So tbNbofSegments and load 1 count as span inputs
            // in span mode and as physical inputs otherwise.
            if (IsScalingParameter(sender))
            {
                // Any of the four scaling inputs being dirty moves to the scale-changed state.
                // When all four match their parameters again, only the navigator's apply button
                // state is changed.
                if (IsScalingParameterDirty())
                {
                    globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.InitialStateWithScaleparameterChanged;
                }
                else
                {

                    globalDataProvider.globalData.Navigator.ChangeApplyButtonState(true, false);
                }
            }
            else if (IsSpanAdjustmentParameter(sender))
            {
                // In span layout, only load 1's dirty flag decides the state; the segment count is
                // fixed at 1 there.
                if (IsSpanAdjustmentParameterDirty())
                {
                    globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.SpanAdjustmentWithCalibLoad1Changed;
                }
                else
                {
                    globalDataProvider.globalData.Navigator.ChangeApplyButtonState(true, true);
                }
            }
            else if (IsTheoriticalScalingParameter(sender))
            {
                // IsTheoriticalParameterDirty returns true unconditionally, so any edit to either
                // sensitivity box moves to the sensitivity-changed state.
                if (IsTheoriticalParameterDirty())
                {
                    globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.TheoriticalCalibrationWithSensitivityChanged;
                }
                else
                {
                    globalDataProvider.globalData.Navigator.ChangeApplyButtonState(true, false);
                }
            }
            else if (IsPhysicalScalingParameter(sender))
            {
                // Physical inputs set the value-changed state on every change, without consulting
                // their dirty flags.
                globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.PhysicalCalibrationWithValueChanged;
            }
        }

        private bool IsScalingParameterDirty()
        {
            if (tbMaxcapacity.IsInDirtyState || cbUnit.IsInDirtyState || cbScaleInterval.IsInDirtyState || cbDecimalpointPosition.IsInDirtyState)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only clears the four scaling flags; passing true leaves them unchanged.
        /// </summary>
        private void ChangeScalingParameterDirtyState(bool isDirty)
        {
            if (!isDirty)
            {
                tbMaxcapacity.IsInDirtyState = false;
                cbUnit.IsInDirtyState = false;
                cbScaleInterval.IsInDirtyState = false;
                cbDecimalpointPosition.IsInDirtyState = false;
            }
        }
        private bool IsTheoriticalParameterDirty()
        {
            return true;
        }

        private bool IsSpanAdjustmentParameterDirty()
        {
            if (tbCalibLoad1.IsInDirtyState)
            {
                return true;
            }
            return false;
        }

        private bool IsPhysicalParameterDirty()
        {
            if (tbCalibLoad1.IsInDirtyState || tbCalibLoad2.IsInDirtyState || tbCalibLoad3.IsInDirtyState || tbNbofSegments.IsInDirtyState)
            {
                return true;
            }
            return false;
        }


        private bool IsScalingParameter(Object ptkcontrol)
        {
            if (ptkcontrol == tbMaxcapacity || ptkcontrol == cbUnit || ptkcontrol == cbScaleInterval || ptkcontrol == cbDecimalpointPosition)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Index 2 is the span-adjustment entry, matching the mode mapping in
        /// ComboBoxSelectedValueChanged. Load 1 counts as a span input only while load 2 is hidden.
        /// SetVisibilityForSpanAdjustment shows load 1 alone, whereas the physical layout shows all
        /// three loads.
        /// </summary>
        private bool IsSpanAdjustmentParameter(Object ptkcontrol)
        {
            if (cbCalibrationModes.SelectedIndex == 2)
            {
                if (tbNbofSegments == ptkcontrol || (ptkcontrol == tbCalibLoad1 && (!tbCalibLoad2.Visible)))
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsTheoriticalScalingParameter(Object ptkcontrol)
        {
            if (ptkcontrol == tbSensorSensitivity || ptkcontrol == tbZeroSensitivity)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Covers the same segment and load-1 controls as the span check. Because the span check
        /// runs first, these controls only land here outside span mode.
        /// </summary>
        private bool IsPhysicalScalingParameter(Object ptkcontrol)
        {
            if (ptkcontrol == tbCalibLoad1 || ptkcontrol == tbCalibLoad2 || ptkcontrol == tbCalibLoad3 || ptkcontrol == tbNbofSegments)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Responsible for changing apply button state 
        /// </summary>
        private void ChangeApplyButtonVisibility()
        {
            // Enables the apply button when any load or sensitivity input is dirty; the scaling
            // inputs and the segment count are not part of this check.
            if (IsInDirtyState())
            {
                globalDataProvider.globalData.Navigator.ApplyButton.Enabled = true;
            }
            else
            {
                globalDataProvider.globalData.Navigator.ApplyButton.Enabled = false;
            }
        }

        /// <summary>
        /// Checks if the any parameters been changed
        /// </summary>
        /// <returns></returns>
        private bool IsInDirtyState()
        {
            if (tbCalibLoad1.IsInDirtyState || tbCalibLoad2.IsInDirtyState || tbCalibLoad3.IsInDirtyState
                || tbSensorSensitivity.IsInDirtyState || tbZeroSensitivity.IsInDirtyState)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Event handler for Check box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxCheckedChanged(object sender, EventArgs e)
        {

            ICustomControl ptkctrl = sender as ICustomControl;

            // This guard differs from the other handlers: a box with no Parameter passes even when
            // it is not initialized. So the two sensitivity check boxes are handled whenever their
            // Tag allows it.
            if (ptkctrl == null || (ptkctrl.Parameter != null && !ptkctrl.IsInitialized))
            {
                return;
            }

            if (sender == checkBoxSensorSensit)
            {
                // A Tag of "No" marks a Checked change made by code, which this handler must
                // ignore.
                if (NeedsToBeHandled(checkBoxSensorSensit))
                {
                    // The partner's Tag is set to "No" before its Checked is changed, so the
                    // partner's own CheckedChanged does not run its branch. The Tag is set back to
                    // "Yes" afterwards, so user clicks on it are handled again.
                    checkBoxZeroSensit.Tag = ToBeHandled.No.ToString();
                    // The two boxes exclude each other. Checking one unchecks and disables the
                    // other and selects the sensitivity-changed state. Unchecking it returns to
                    // the theoretical-selection state and re-enables the other box.
                    if (checkBoxSensorSensit.Checked)
                    {
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.TheoriticalCalibrationWithSensitivityChanged;
                        checkBoxZeroSensit.Checked = false;
                        checkBoxZeroSensit.Enabled = false;
                    }
                    else
                    {
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.InitialStateWithTheoriticalCalibrationSelection;
                        checkBoxZeroSensit.Checked = false;
                        checkBoxZeroSensit.Enabled = true;
                    }
                    checkBoxZeroSensit.Tag = ToBeHandled.Yes.ToString();
                }
            }
            else if (sender == checkBoxZeroSensit)
            {
                if (NeedsToBeHandled(checkBoxZeroSensit))
                {
                    checkBoxSensorSensit.Tag = ToBeHandled.No.ToString();
                    if (checkBoxZeroSensit.Checked)
                    {
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.TheoriticalCalibrationWithSensitivityChanged;
                        checkBoxSensorSensit.Checked = false;
                        checkBoxSensorSensit.Enabled = false;
                    }
                    else
                    {
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.InitialStateWithTheoriticalCalibrationSelection;
                        checkBoxSensorSensit.Checked = false;
                        checkBoxSensorSensit.Enabled = true;
                    }
                    checkBoxSensorSensit.Tag = ToBeHandled.Yes.ToString();
                }
            }           
        }

        /// <summary>
        /// Event handler for ComboBox selected index changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxSelectedValueChanged(object sender, EventArgs e)
        {
            // Mode changes are processed without the IsInitialized guard used for the
            // parameter-backed controls.
            if (sender == cbCalibrationModes)
            {
                // The mode indices map to states as follows: 0 is no calibration, 1 is
                // theoretical, 2 is span adjustment, 3 is physical and 4 is zero adjustment. Any
                // other index changes nothing.
                if (cbCalibrationModes.SelectedIndex == 0)
                {
                    globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.InitialStateWithNoCalibrationSelection;
                    // With no mode chosen, the apply button is offered only if a scaling input
                    // still differs from its parameter.
                    if (IsScalingParameterDirty())
                    {
                        globalDataProvider.globalData.Navigator.ChangeApplyButtonState(true, true);
                    }
                }
                else if (cbCalibrationModes.SelectedIndex == 1)
                {
                    globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.InitialStateWithTheoriticalCalibrationSelection;
                }
                else if (cbCalibrationModes.SelectedIndex == 2)
                {
                    globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.InitialStateWithSpanAdjustmentSelection;
                    globalDataProvider.globalData.Navigator.ChangeApplyButtonState(true, true);
                }
                else if (cbCalibrationModes.SelectedIndex == 3)
                {
                    globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.InitialStateWithPhysicalCalibrationSelection;
                    globalDataProvider.globalData.Navigator.ChangeApplyButtonState(true, true);
                }
                else if (cbCalibrationModes.SelectedIndex == 4)
                {
                    globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.InitialStateWithZeroAdjustmentSelection;
                    // Zero adjustment likewise offers apply only when scaling is dirty, and also
                    // changes the start button state.
                    if (IsScalingParameterDirty())
                    {
                        globalDataProvider.globalData.Navigator.ChangeApplyButtonState(true, true);
                        globalDataProvider.globalData.Navigator.ChangeStartButtonState(true, false);
                    }
                }
            }
            else
            {
                ICustomControl customctrl = sender as ICustomControl;
                if (customctrl == null)
                {
                    return;
                }

                if (sender == tbNbofSegments)
                {
                    DisplayNumberOfCalibrationLoads((int)tbNbofSegments.Value);
                }

                if (customctrl.IsInitialized)
                {
                    PTKComboBox ptkctrl = sender as PTKComboBox;
                    if (ptkctrl != null)
                    {
                        // Combo dirtiness compares SelectedValue's string with the parameter's
                        // stored string, so the comparison depends on the bound value, not the
                        // displayed text.
                        if (ptkctrl.SelectedValue.ToString() == customctrl.Parameter.ParameterCurrentValue)
                        {
                            ptkctrl.IsInDirtyState = false;
                        }
                        else
                        {
                            ptkctrl.IsInDirtyState = true;
                        }
                    }
                    ChangeApplyButtonStateOnDirtyState(sender);
                }
            }
        }

        /// <summary>
        /// Checks whether changes of the given control are to be handled
        /// </summary>
        /// <returns></returns>
        private bool NeedsToBeHandled(System.Windows.Forms.Control ptkcontrol)
        {
            // A missing Tag means the change is handled. Only an exact "No" string suppresses it,
            // so any other Tag value is also handled.
            if (ptkcontrol.Tag == null)
            {
                return true;
            }
            else
            {
                if (ptkcontrol.Tag.ToString() == ToBeHandled.No.ToString())
                {
                    return false;
                }
                return true;
            }
        }


        /// <summary>
        /// Attach Parameter collections to PTK controls
        /// </summary>
        private void AttachParametersToPTKControls()
        {
            // Each label and its input share the parameter looked up by the same ID, one lookup
            // per control. The check boxes, the mode combo, LPMEInfo and LCalibModes get no
            // parameter here.
            LMaxCapacity.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_MaxCapacity_ID"));
            tbMaxcapacity.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_MaxCapacity_ID"));
            LScaleInterval.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_ScaleInterval_ID"));
            cbScaleInterval.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_ScaleInterval_ID"));
            LUnit.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_Unit_ID"));
            cbUnit.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_Unit_ID"));
            LDecimalPointPosition.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_DecimalPointPosition_ID"));
            cbDecimalpointPosition.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_DecimalPointPosition_ID"));
            LNbrSegments.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_NbrOfSegment_ID"));
            tbNbofSegments.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_NbrOfSegment_ID"));
            LSensorSensitivity.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_SensorSensitivity_ID"));
            tbSensorSensitivity.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_SensorSensitivity_ID"));
            LZeroSensitivity.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_ZeroSensitivity_ID"));
            tbZeroSensitivity.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_ZeroSensitivity_ID"));
            LCalibLoad1.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_CalibrationLoad1_ID"));
            tbCalibLoad1.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_CalibrationLoad1_ID"));
            LCalibLoad2.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_CalibrationLoad2_ID"));
            tbCalibLoad2.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_CalibrationLoad2_ID"));
            LCalibLoad3.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_CalibrationLoad3_ID"));
            tbCalibLoad3.AttachParameterToControl(globalDataProvider.globalData.Collection.GetParameter("P_CalibrationLoad3_ID"));
        }

        private void SetTheoriticalCalibrationWithStartClicked()
        {
        }

        /// <summary>
        /// Responsible for making visibility of Span adjustment parameters to true and false
        /// </summary>
        /// <param name="isvisible"></param>
        private void SetVisibilityForSpanAdjustment(bool isvisible)
        {
            // When shown, span layout forces the segment count to 1 and locks it. If the value
            // actually changes, the ValueChanged handler then enables only load 1, once the
            // control is initialized. Hiding leaves the Enabled state and the value untouched.
            LNbrSegments.Visible = isvisible;
            tbNbofSegments.Visible = isvisible;
            if (isvisible)
            {
                tbNbofSegments.Value = 1;
                tbNbofSegments.Enabled = false;
            }

            LCalibLoad1.Visible = isvisible;
            tbCalibLoad1.Visible = isvisible;
        }


        /// <summary>
        /// Responsible for making visibility of physical calibration parameters to true.
        /// </summary>
        /// <param name="isvisible"></param>
        private void SetVisibilityForPhysicalCalibrationParameters(bool isvisible)
        {
            // Showing the physical layout unlocks the segment count that span layout disables.
            // Callers run this after SetVisibilityForSpanAdjustment when both are used, so the
            // last call decides the shared segment and load-1 controls.
            tbNbofSegments.Visible = isvisible ;
            LNbrSegments.Visible = isvisible;
            if (isvisible)
            {
                tbNbofSegments.Enabled = true ;
            }

            LCalibLoad1.Visible = isvisible;
            LCalibLoad2.Visible = isvisible;
            LCalibLoad3.Visible = isvisible;
            tbCalibLoad1.Visible = isvisible;
            tbCalibLoad2.Visible = isvisible;
            tbCalibLoad3.Visible = isvisible;
            if (isvisible)
            {
                // Reapplies the enabled loads for the current count. For example, a count of 2
                // left over from earlier enables loads 1 and 2.
                DisplayNumberOfCalibrationLoads((int)tbNbofSegments.Value);
            }

        }

        /// <summary>
        /// Determines the user selection of Number of segments and enables calibration load
        /// parameters accordingly
        /// </summary>
        /// <param name="index"></param>
        internal void DisplayNumberOfCalibrationLoads(int index)
        {
            // Only counts 1 to 3 are handled. Any other value, such as 0, leaves each load's
            // Enabled state as it was.
            if (index == 1)
            {
                tbCalibLoad1.Enabled = true;
                tbCalibLoad2.Enabled = false;
                tbCalibLoad3.Enabled = false;
            }
            else if (index == 2)
            {
                tbCalibLoad1.Enabled = true;
                tbCalibLoad2.Enabled = true;
                tbCalibLoad3.Enabled = false;
            }
            else if (index == 3)
            {
                tbCalibLoad1.Enabled = true;
                tbCalibLoad2.Enabled = true;
                tbCalibLoad3.Enabled = true;
            }
        }

        /// <summary>
        /// Responsible for making visibility of theoritical calibration parameters to true.
        /// </summary>
        /// <param name="isvisible"></param>
        private void SetVisibilityForTheoriticalCalibrationParameters(bool isvisible)
        {
            LSensorSensitivity.Visible = isvisible;
            LZeroSensitivity.Visible = isvisible;
            tbSensorSensitivity.Visible = isvisible;
            // Both sensitivity text boxes start disabled whatever isvisible is.
            // TheoriticalCalibrationWithSensitivityChanged enables the one whose check box is
            // checked.
            tbSensorSensitivity.Enabled = false;
            tbZeroSensitivity.Visible = isvisible;
            tbZeroSensitivity.Enabled = false;
            checkBoxSensorSensit.Visible = isvisible;
            checkBoxZeroSensit.Visible = isvisible;
            checkBoxSensorSensit.Enabled = isvisible;
            checkBoxZeroSensit.Enabled = isvisible;
            // Each box is unchecked while its own Tag is "No". The reset therefore does not reach
            // CheckBoxCheckedChanged's branches and causes no state change.
            checkBoxSensorSensit.Tag = ToBeHandled.No.ToString();
            checkBoxSensorSensit.Checked = false;
            checkBoxSensorSensit.Tag = ToBeHandled.Yes.ToString();
            checkBoxZeroSensit.Tag = ToBeHandled.No.ToString();
            checkBoxZeroSensit.Checked = false;
            checkBoxZeroSensit.Tag = ToBeHandled.Yes.ToString();


          

        }

        /// <summary>
        /// Responsible for making visibility of Scaling parameters to true/false 
        /// </summary>
        /// <param name="isVisible"></param>
        private void SetVisibilityForScalingParameters(bool isVisible, bool isEnabled)
        {

            // Visibility and Enabled are set independently. The scaling inputs can be visible but
            // locked while a mode is active, or hidden yet enabled, as DisableEveryThing does.
            LMaxCapacity.Visible = isVisible;
            tbMaxcapacity.Visible = isVisible;
            LScaleInterval.Visible = isVisible;
            cbScaleInterval.Visible = isVisible;
            LUnit.Visible = isVisible;
            cbUnit.Visible = isVisible;
            LDecimalPointPosition.Visible = isVisible;
            cbDecimalpointPosition.Visible = isVisible;

            LMaxCapacity.Enabled = isEnabled;
            tbMaxcapacity.Enabled = isEnabled;
            LScaleInterval.Enabled = isEnabled;
            cbScaleInterval.Enabled = isEnabled;
            LUnit.Enabled = isEnabled;
            cbUnit.Enabled = isEnabled;
            LDecimalPointPosition.Enabled = isEnabled;
            cbDecimalpointPosition.Enabled = isEnabled;

        }




        # endregion

#region Common functions

        /// <summary>
        /// Method to retrieve the parameter collection
        /// </summary>
        /// <returns>List Of Parameter</returns>
        internal List<IParameter> GetListOfParameters(bool toWrite)
        {
            // The list depends on the shared state and on toWrite. States with no case, and the
            // selection states whose blocks are empty, return an empty list.
            CalibrationStates currentState = globalDataProvider.globalData.CurrentCalibrationState;

            List<IParameter> parameters = new List<IParameter>();

            try
            {
                switch (currentState)
                {
                    case CalibrationStates.InitialStateWithCalibrationScreenLoad:
                        // At screen load, only max capacity is listed for reading. ReadParameters
                        // does not use this list in that state; it reads the legal sealing switch
                        // instead.
                        if (!toWrite)
                        {
                            AddParameterForRead(parameters, tbMaxcapacity);
                        }
                        break ;
                    #region InitialStateWithNoCalibrationSelection
                    case CalibrationStates.InitialStateWithNoCalibrationSelection:
                        if (!toWrite )
                        {
                            // The first time the no-selection state is read, all ten
                            // parameter-backed inputs are listed. Later calls in this state return
                            // an empty list, so ReadParameters requests nothing.
                            if (!isOneTimeInitialized)
                            {
                                AddParameterForRead(parameters, tbMaxcapacity);
                                AddParameterForRead(parameters, cbUnit);
                                AddParameterForRead(parameters, cbScaleInterval);
                                AddParameterForRead(parameters, cbDecimalpointPosition);
                                AddParameterForRead(parameters, tbSensorSensitivity);
                                AddParameterForRead(parameters, tbZeroSensitivity);
                                AddParameterForRead(parameters, tbNbofSegments);
                                AddParameterForRead(parameters, tbCalibLoad1);
                                AddParameterForRead(parameters, tbCalibLoad2);
                                AddParameterForRead(parameters, tbCalibLoad3);
                                isOneTimeInitialized = true;
                            }
                        }
                        break;
                    #endregion

                    #region InitialStateWithScaleparameterChanged
                    case CalibrationStates.InitialStateWithScaleparameterChanged:
                    // Scale-changed and zero-adjustment share one write list made of the four
                    // scaling parameters only.
                    case CalibrationStates.InitialStateWithZeroAdjustmentSelection:
                        if (toWrite)
                        {
                            AddParameterForWrite(parameters, tbMaxcapacity);
                            AddParameterForWrite(parameters, cbUnit);
                            AddParameterForWrite(parameters, cbScaleInterval);
                            AddParameterForWrite(parameters, cbDecimalpointPosition);
                        }
                        break;
                    #endregion

                    #region InitialStateWithTheoriticalCalibrationSelection
                    case CalibrationStates.InitialStateWithTheoriticalCalibrationSelection:
                        if (!toWrite)
                        {
                        }
                        break;
                    #endregion

                    #region InitialStateWithSpanAdjustmentSelection
                    case CalibrationStates.InitialStateWithSpanAdjustmentSelection:
                        if (!toWrite)
                        {
                        }
                        break;
                    #endregion

                    #region InitialStateWithPhysicalCalibrationSelection
                    case CalibrationStates.InitialStateWithPhysicalCalibrationSelection:
                        if (!toWrite)
                        {
                        }
                        break;
                    #endregion

                    #region TheoriticalCalibrationWithApplyClicked
                    case CalibrationStates.TheoriticalCalibrationWithApplyClicked:
                        // Theoretical apply writes the scaling parameters plus both sensitivities.
                        if (toWrite)
                        {
                            AddParameterForWrite(parameters, tbMaxcapacity);
                            AddParameterForWrite(parameters, cbUnit);
                            AddParameterForWrite(parameters, cbScaleInterval);
                            AddParameterForWrite(parameters, cbDecimalpointPosition);
                            AddParameterForWrite(parameters, tbSensorSensitivity);
                            AddParameterForWrite(parameters, tbZeroSensitivity);
                        }
                        break;
                    #endregion

                    #region SpanAdjustmentWithApplyClicked

                    case CalibrationStates.SpanAdjustmentWithApplyClicked:
                        if (toWrite)
                        {
                            // Span apply writes scaling, the segment count and all three loads.
                            // This includes loads 2 and 3, although span layout hides them.
                            AddParameterForWrite(parameters, tbMaxcapacity);
                            AddParameterForWrite(parameters, cbUnit);
                            AddParameterForWrite(parameters, cbScaleInterval);
                            AddParameterForWrite(parameters, cbDecimalpointPosition);
                            AddParameterForWrite(parameters, tbNbofSegments);
                            AddParameterForWrite(parameters, tbCalibLoad1);
                            AddParameterForWrite(parameters, tbCalibLoad2);
                            AddParameterForWrite(parameters, tbCalibLoad3);
                        }
                        break;
                    #endregion

                    #region PhysicalCalibrationWithApplyClicked

                    case CalibrationStates.PhysicalCalibrationWithApplyClicked:
                        if (toWrite)
                        {
                            AddParameterForWrite(parameters, tbMaxcapacity);
                            AddParameterForWrite(parameters, cbUnit);
                            AddParameterForWrite(parameters, cbScaleInterval);
                            AddParameterForWrite(parameters, cbDecimalpointPosition);
                            AddParameterForWrite(parameters, tbNbofSegments);
                            AddParameterForWrite(parameters, tbCalibLoad1);
                            AddParameterForWrite(parameters, tbCalibLoad2);
                            AddParameterForWrite(parameters, tbCalibLoad3);
                        }
                        break;
                    #endregion

                }
            }
            catch
            {
                return parameters;
            }
            return parameters;
        }

        internal string GetNumberOfSelectedSegments()
        {
            // Invariant culture keeps the decimal text free of local separators; a count of 2
            // gives "2".
            return tbNbofSegments.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Method for adding ptk controls for reading a parameter
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="ptkControl"></param>
        private void AddParameterForRead(List<IParameter> parameters, ICustomControl ptkControl)
        {
            // Controls without an attached parameter are skipped; both branches add the parameter
            // in the same way.
            if (ptkControl.Parameter != null)
            {
                if (IsScalingParameter(ptkControl))
                {
                    parameters.Add(ptkControl.Parameter);
                }
                else
                {
                    parameters.Add(ptkControl.Parameter);
                }
            }
        }

        /// <summary>
        /// Method for adding ptk controls for writing a parameter
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="ptkControl"></param>
        private void AddParameterForWrite(List<IParameter> parameters, ICustomControl ptkControl)
        {
            // UpdateParameter is called on the control before its parameter is added. Unlike the
            // read helper, this one does not check the parameter for null.
            ptkControl.UpdateParameter();
            parameters.Add(ptkControl.Parameter);
        }

        /// <summary>
        /// Determine which parameter has been changed and return corresponding parameters
        /// </summary>
        /// <returns></returns>
        internal List<IParameter> GetChangedScalingParameters()
        {
            List<IParameter> parameters = new List<IParameter>();

            // Only parameters whose control differs from the stored value are returned. Max
            // capacity uses invariant-culture text, scale interval and decimal point use
            // SelectedValue, and unit uses the displayed Text.
            if (tbMaxcapacity.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) != tbMaxcapacity.Parameter.ParameterCurrentValue)
            {
                parameters.Add(tbMaxcapacity.Parameter);
            }
            if (cbScaleInterval.SelectedValue.ToString() != cbScaleInterval.Parameter.ParameterCurrentValue)
            {
                parameters.Add(cbScaleInterval.Parameter);
            }
            if (cbUnit.Text != cbUnit.Parameter.ParameterCurrentValue)
            {
                parameters.Add(cbUnit.Parameter);
            }
            if (cbDecimalpointPosition.SelectedValue.ToString() != cbDecimalpointPosition.Parameter.ParameterCurrentValue)
            {
                parameters.Add(cbDecimalpointPosition.Parameter);
            }
            return parameters;
        }

        internal void ReadParameters()
        {
            try
            {
                // At screen load, only the legal sealing switch is read. Its reply, handled in
                // UpdateCommonParameters, decides whether the screen becomes usable.
                if (globalDataProvider.globalData.CurrentCalibrationState == CalibrationStates.InitialStateWithCalibrationScreenLoad)
                {
                    ReadLegalSwitchParameter();
                }
                else
                {
                    List<IParameter> parameters = GetListOfParameters(false);
                    List<string> parameterCollection = new List<string>();

                    foreach (IParameter parameter in parameters)
                    {
                        parameterCollection.Add(parameter.ParameterID);
                    }

                    // An empty list, for example on the second entry into the no-selection state,
                    // sends no read and shows no progress message.
                    if (parameterCollection.Count > 0)
                    {
                        DisplayProgressMessage(true, "Reading parameters from device");
                        globalDataProvider.globalData.MainScreen.ReadParameters(parameterCollection);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        
        private void ReadLegalSwitchParameter()
        {
            // The progress message disables the three group boxes until UpdateCommonParameters
            // hides it.
            DisplayProgressMessage(true, Resources.Msg_Legal_Switch_Reading);
            List<string> param = new List<string>() { Resources.Param_Legal_Sealing_Switch_ID };
            // Reads in this file pass true to SetCommunicationState, and writes pass false.
            globalDataProvider.globalData.SetCommunicationState(true, param);
            globalDataProvider.globalData.MainScreen.ReadParameters(param);
        }

        internal void UpdateCommonParameters(List<IParameter> parameters)
        {
            // Hides the progress message first, even when no legal sealing switch value is in the
            // reply.
            DisplayProgressMessage(false, null);

            foreach (IParameter parameter in parameters)
            {
                if (parameter.ParameterID == Resources.Param_Legal_Sealing_Switch_ID)
                {
                    string paramValue = parameter.ParameterCurrentValue;
                    // A value of "1" or "true" in any letter case disables calibration. Any other
                    // value, including "0", an empty string or null, moves to the no-selection
                    // state. Parameters with other IDs are ignored here.
                    if ( paramValue == "1" || string.Equals(paramValue, "true", StringComparison.InvariantCultureIgnoreCase)) 
                    {
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.CalibrationDisabledState;
                    }
                    else
                    {
                        globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.InitialStateWithNoCalibrationSelection;
                    }
                }
            }
        }

        private void DisplayDebugInfo(string message)
        {
        }

        internal void UpdateWriteResult(bool issuccessful)
        {
            // While a calibration run is in progress, write results are ignored and the progress
            // message stays as it is.
            if (!globalDataProvider.globalData.IsCalibrationinProgress)
            {
                DisplayProgressMessage(false, null);
                if (issuccessful)
                {
                    return;
                }
                else
                {
                    // Filled by the dialog through the ref argument; only Button2 is treated as
                    // the retry choice.
                    int buttonclicked = 0;
                    globalDataProvider.globalData.MainScreen.UserFunction.ShowConfirmationDialog(PrivateDialogMessageType.Question,
                                                                                                "Parameter Write Failure",
                                                                                                "Error in updating the parameter values", PrivateDialogMessageButtons.YesNo,
                                                                                                PrivateDialogMessageDefault.Option2, ref buttonclicked);
                    if (buttonclicked == (int)PrivateDialogMessageResultValue.Button2)
                    {
                        // Retries with the parameters stored for the last communication. If that
                        // object is not a List<IParameter>, the cast gives null, and null is what
                        // is passed on.
                        List<IParameter> parameters = globalDataProvider.globalData.CurrentParametersForCommununication as List<IParameter>;
                        globalDataProvider.globalData.SetCommunicationState(false, parameters);
                        globalDataProvider.globalData.MainScreen.WriteParameters(parameters);
                    }
                    else
                    {
                        DisplayProgressMessage(false, null);
                        // Without a retry, the navigator's apply button state is restored so the
                        // user can apply again.
                        globalDataProvider.globalData.Navigator.ChangeApplyButtonState(true, true);
                    }

                    // Runs on both failure paths, so the state leaves its apply-clicked value even
                    // when a retry write has just been sent.
                    RevertApplyButtonState();
                }
            }
        }

        private void RevertApplyButtonState()
        {
            // Maps each apply-clicked state back to its matching value-changed state. Any other
            // state is left as it is.
            if (globalDataProvider.globalData.CurrentCalibrationState == CalibrationStates.TheoriticalCalibrationWithApplyClicked)
            {
                globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.TheoriticalCalibrationWithSensitivityChanged;
            }
            else if(globalDataProvider.globalData.CurrentCalibrationState == CalibrationStates.PhysicalCalibrationWithApplyClicked)
            {
                globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.PhysicalCalibrationWithValueChanged;
            }
            else if (globalDataProvider.globalData.CurrentCalibrationState == CalibrationStates.SpanAdjustmentWithApplyClicked)
            {
                globalDataProvider.globalData.CurrentCalibrationState = CalibrationStates.SpanAdjustmentWithCalibLoad1Changed;
            }
        }


        internal void ChangeState()
        {
            // Each state calls its layout method; a state with no case only triggers the read
            // below.
            CalibrationStates currentCalibState = globalDataProvider.globalData.CurrentCalibrationState;
            switch (currentCalibState)
            {
                case CalibrationStates.CalibrationDisabledState:
                    CalibrationDisabledState();
                    break;
                case CalibrationStates.InitialStateWithCalibrationScreenLoad:
                    InitialStateWithCalibrationScreenLoad();
                    break;
                case CalibrationStates.InitialStateWithNoCalibrationSelection:
                    InitializeStateWithNoCalibration();
                    break;
                case CalibrationStates.InitialStateWithScaleparameterChanged:
                    InitialStateWithScaleparameterChanged();
                    break;
                case CalibrationStates.InitialStateWithTheoriticalCalibrationSelection:
                    InitialStateWithTheoriticalCalibrationSelection();
                    break;
                case CalibrationStates.TheoriticalCalibrationWithSensitivityChanged:
                    TheoriticalCalibrationWithSensitivityChanged();
                    break;
                case CalibrationStates.TheoriticalCalibrationWithApplyClicked:
                    TheoriticalCalibrationWithApplyClicked();
                    break;
                case CalibrationStates.TheoriticalCalibrationWithStartClicked:
                    TheoriticalCalibrationWithStartClicked();
                    break;
                case CalibrationStates.InitialStateWithSpanAdjustmentSelection:
                    InitialStateWithSpanAdjustmentSelection();
                    break;
                case CalibrationStates.SpanAdjustmentWithCalibLoad1Changed:
                    SpanAdjustmentWithCalibLoad1Changed();
                    break;
                case CalibrationStates.SpanAdjustmentWithApplyClicked:
                    SpanAdjustmentWithApplyClicked();
                    break;
                case CalibrationStates.SpanAdjustmentWithNextClicked:
                    SpanAdjustmentWithNextClicked();
                    break;
                case CalibrationStates.SpanAdjustmentWithStartClicked:
                    SpanAdjustmentWithStartClicked();
                    break;
                case CalibrationStates.SpanAdjustmentWithSaveClicked:
                    SpanAdjustmentWithSaveClicked();
                    break;
                case CalibrationStates.InitialStateWithPhysicalCalibrationSelection:
                    InitialStateWithPhysicalCalibrationSelection();
                    break;
                case CalibrationStates.PhysicalCalibrationWithValueChanged:
                    PhysicalCalibrationWithValueChanged();
                    break;
                case CalibrationStates.PhysicalCalibrationWithApplyClicked:
                    PhysicalCalibrationWithApplyClicked();
                    break;
                case CalibrationStates.PhysicalCalibrationWithStartClicked:
                    PhysicalCalibrationWithStartClicked();
                    break;
                case CalibrationStates.PhysicalCalibrationWithNext1Clicked:
                    PhysicalCalibrationWithNext1Clicked();
                    break;
                case CalibrationStates.PhysicalCalibrationWithNext2Clicked:
                    PhysicalCalibrationWithNext2Clicked();
                    break;
                case CalibrationStates.PhysicalCalibrationWithNext3Clicked:
                    PhysicalCalibrationWithNext3Clicked();
                    break;
                case CalibrationStates.PhysicalCalibrationWithNext4Clicked:
                    PhysicalCalibrationWithNext4Clicked();
                    break;
                case CalibrationStates.PhysicalCalibrationWithSaveClicked:
                    PhysicalCalibrationWithSaveClicked();
                    break;
                case CalibrationStates.InitialStateWithZeroAdjustmentSelection:
                    InitialStateWithZeroAdjustmentSelection();
                    break;
                case CalibrationStates.ZeroAdjustmentWithStartClicked:
                    ZeroAdjustmentWithStartClicked();
                    break;
                case CalibrationStates.ZeroAdjustmentWithNextClicked:
                    ZeroAdjustmentWithNextClicked();
                    break;
                case CalibrationStates.ZeroAdjustmentWithSaveClicked:
                    ZeroAdjustmentWithSaveClicked();
                    break;
            }
            // Always follows the layout change. In the screen-load state this reads the legal
            // sealing switch; in the first no-selection pass it reads all ten parameters.
            ReadParameters();
        }

        #endregion

        #region Disabled State

        private void CalibrationDisabledState()
        {
            // DisableEveryThing hides the disabled message, so the message must be shown after it.
            DisableEveryThing();
            SetVisibilityForCalibrationErrorMessage(true);
        }

        # endregion

        #region Initiatial state with calibration screen load

        private void InitialStateWithCalibrationScreenLoad()
        {
            DisableEveryThing();
        }

        /// <summary>
        /// Hides every group and mode-specific input and also resets both sensitivity check boxes.
        /// Scaling inputs are left enabled though hidden. errorDisplay1 is hidden directly, so the
        /// group boxes' Enabled state and IsProgressMessageDisplaying are not changed.
        /// </summary>
        private void DisableEveryThing()
        {
            LPMEInfo.Visible = false;
            gbScalingParameters.Visible = false;
            gbCalibrationParameters.Visible = false;
            gbCalibrationModes.Visible = false;
            cbCalibrationModes.Visible = false;
            LCalibModes.Visible = false;
            SetVisibilityForScalingParameters(false, true);
            SetVisibilityForTheoriticalCalibrationParameters(false);
            SetVisibilityForPhysicalCalibrationParameters(false);
            SetVisibilityForSpanAdjustment(false);
            SetVisibilityForCalibrationErrorMessage(false);
            errorDisplay1.Visible = false;
        }

        private void SetVisibilityForCalibrationErrorMessage(bool isVisible)
        {
            calibFunctionDisabledLbl.Visible = isVisible;
        }
        #endregion

        #region Initiatial State With No Calibration

        public void InitializeStateWithNoCalibration()
        {
            Visible = true;
            // The mode handler is already attached. If the index actually changes,
            // ComboBoxSelectedValueChanged sets the no-selection state and may offer apply when
            // scaling is dirty.
            cbCalibrationModes.SelectedIndex = 0;
            LPMEInfo.Visible = true;
            gbScalingParameters.Visible = true;
            gbCalibrationParameters.Visible = true;
            gbCalibrationModes.Visible = true;
            cbCalibrationModes.Visible = true;
            LCalibModes.Visible = false;
            SetVisibilityForScalingParameters(true, true);
            SetVisibilityForTheoriticalCalibrationParameters(false);
            SetVisibilityForPhysicalCalibrationParameters(false);
            SetVisibilityForSpanAdjustment(false);
            SetVisibilityForCalibrationErrorMessage(false);
            // Hiding the progress message re-enables the three group boxes disabled during the
            // legal sealing switch read.
            DisplayProgressMessage(false, "");
        }

        # endregion

        #region Initiatial State With Scale parameter changed

        /// <summary>
        /// Only re-shows the scaling inputs as editable; the mode panels stay as the previous state
        /// left them.
        /// </summary>
        public void InitialStateWithScaleparameterChanged()
        {
            Visible = true;
            SetVisibilityForScalingParameters(true, true);
        }

        # endregion

        #region Initiatial State With Theoritical Calibration Selection

        public void InitialStateWithTheoriticalCalibrationSelection()
        {
            Visible = true;
            // Choosing a mode locks the scaling inputs. The other mode panels are hidden before
            // the theoretical one is shown.
            SetVisibilityForScalingParameters(true, false);
            SetVisibilityForPhysicalCalibrationParameters(false);
            SetVisibilityForSpanAdjustment(false);
            SetVisibilityForTheoriticalCalibrationParameters(true);
        }

        # endregion

        #region Theoritical Calibration Enabled With Sensitivity Changed

        public void TheoriticalCalibrationWithSensitivityChanged()
        {
            Visible = true;
            SetVisibilityForScalingParameters(true, false);
            // Only the text box of the checked sensitivity box is enabled. Unchecking goes back to
            // the theoretical-selection state, whose layout disables both boxes again.
            if (checkBoxSensorSensit.Checked)
            {
                tbSensorSensitivity.Enabled = true;
            }
            if (checkBoxZeroSensit.Checked)
            {
                tbZeroSensitivity.Enabled = true;
            }
            
        }

        # endregion

        #region Theoritical Calibration Enabled With Apply Clicked

        public void TheoriticalCalibrationWithApplyClicked()
        {
            Visible = true;
            SetVisibilityForScalingParameters(true, false);
            WriteParameters();            
        }

        public void WriteParameters()
        {
            // Building the write list calls UpdateParameter on each listed control, and it happens
            // before the progress message disables the groups.
            List<IParameter> parameters = GetListOfParameters(true);
            DisplayProgressMessage(true, "Updating parameter values to device");
            globalDataProvider.globalData.SetCommunicationState(false, parameters);
            globalDataProvider.globalData.MainScreen.WriteParameters(parameters);
            // The scaling dirty flags are cleared once the write is sent, before UpdateWriteResult
            // reports the outcome.
            ChangeScalingParameterDirtyState(false);
        }

        #endregion

        #region Theoritical Calibration Enabled With Start Clicked

        public void TheoriticalCalibrationWithStartClicked()
        {
            Visible = true;
            SetVisibilityForScalingParameters(true, false);
        }

        # endregion

        # region Initiatial State With Span adjustment Selection

        public void InitialStateWithSpanAdjustmentSelection()
        {
            Visible = true;
            SetVisibilityForScalingParameters(true, false);
            SetVisibilityForTheoriticalCalibrationParameters(false);
            SetVisibilityForPhysicalCalibrationParameters(false);
            // Physical is hidden first and span shown last. Loads 2 and 3 stay hidden, and the
            // segment count and load 1 end visible, with the count locked at 1.
            SetVisibilityForSpanAdjustment(true);
        }

        #endregion

        #region Span Adjustment Enabled State With Calibload1Changed

        public void SpanAdjustmentWithCalibLoad1Changed()
        {
            Visible = true;
            SetVisibilityForScalingParameters(true, false);
        }
        #endregion

        #region Span Adjustment Enabled State With Apply

        public void SpanAdjustmentWithApplyClicked()
        {
            Visible = true;
            SetVisibilityForScalingParameters(true, false);
            WriteParameters();
        }
        #endregion

        #region Span Adjustment Enabled State With Next

        public void SpanAdjustmentWithNextClicked()
        {
            // From Next onwards in span adjustment, the whole control is hidden, which leaves the
            // screen to other views.
            Visible = false;
            SetVisibilityForScalingParameters(true, false);
        }
        #endregion

        #region Span Adjustment Enabled State With Start

        public void SpanAdjustmentWithStartClicked()
        {
            Visible = false;
            SetVisibilityForScalingParameters(true, false);
        }
        #endregion

        #region Span Adjustment Enabled State With Save

        public void SpanAdjustmentWithSaveClicked()
        {
            Visible = false;
            SetVisibilityForScalingParameters(true, false);
        }
        #endregion

        #region Initiatial State With Physical Calibration Selection

        /// <summary>
        /// Leaves Visible as it is. Span is hidden before physical is shown, so the shared segment
        /// and load-1 controls end visible and the segment count ends unlocked.
        /// </summary>
        public void InitialStateWithPhysicalCalibrationSelection()
        {
            SetVisibilityForScalingParameters(true, false);
            SetVisibilityForTheoriticalCalibrationParameters(false);
            SetVisibilityForSpanAdjustment(false);
            SetVisibilityForPhysicalCalibrationParameters(true);
        }

        # endregion

        #region Physical Calibration Enabled With Physical Calibration Selection

        public void PhysicalCalibrationWithValueChanged()
        {
            Visible = true;
            SetVisibilityForScalingParameters(true, false);
        }
        #endregion

        #region Physical Calibration Enabled With Apply Clicked

        public void PhysicalCalibrationWithApplyClicked()
        {
            Visible = true;
            SetVisibilityForScalingParameters(true, false);
            WriteParameters();
        }
        #endregion

        #region Physical Calibration Enabled With Start Clicked

        public void PhysicalCalibrationWithStartClicked()
        {
            // Each later physical calibration step only hides this control.
            Visible = false;
        }

        #endregion

        #region Physical Calibration Enabled With Next 1 Clicked

        public void PhysicalCalibrationWithNext1Clicked()
        {
            Visible = false;
        }

        #endregion

        #region Physical Calibration Enabled With Next 2 Clicked

        public void PhysicalCalibrationWithNext2Clicked()
        {
            Visible = false;
        }

        #endregion

        #region Physical Calibration Enabled With Next 3 Clicked

        public void PhysicalCalibrationWithNext3Clicked()
        {
            Visible = false;
        }
        #endregion

        #region Physical Calibration Enabled With Next 4 Clicked

        public void PhysicalCalibrationWithNext4Clicked()
        {
            Visible = false;
        }

        #endregion

        #region Physical Calibration Enabled With Save Clicked

        public void PhysicalCalibrationWithSaveClicked()
        {
            Visible = false;

        }
        #endregion

        # region Initiatial State With Zero Adjustment Selection

        public void InitialStateWithZeroAdjustmentSelection()
        {

            // Zero adjustment shows only the locked scaling inputs; every mode-specific panel is
            // hidden. Visible is left as it is.
            SetVisibilityForScalingParameters(true, false);
            SetVisibilityForTheoriticalCalibrationParameters(false);
            SetVisibilityForPhysicalCalibrationParameters(false);
            SetVisibilityForSpanAdjustment(false);
        }

        #endregion
        #region  Zero Adjustment Enabled  With Start Clicked

        public void ZeroAdjustmentWithStartClicked()
        {
            Visible = false;
        }

        # endregion

        # region  Zero Adjustment Enabled  With Next Clicked

        public void ZeroAdjustmentWithNextClicked()
        {
            Visible = false;
        }

        # endregion

        #region Zero Adjustment Enabled With Save Clicked

        public void ZeroAdjustmentWithSaveClicked()
        {
            Visible = false;
        }

        #endregion

        /// <summary>
        /// errorDisplay1 serves as the progress display. While it is shown, the three group boxes
        /// are disabled, and the shared IsProgressMessageDisplaying flag mirrors its visibility.
        /// </summary>
        internal void DisplayProgressMessage(bool isVisible, string msg)
        {
            errorDisplay1.Visible = isVisible;
            errorDisplay1.MessageText.Text = msg;
            gbScalingParameters.Enabled = !isVisible;
            gbCalibrationParameters.Enabled = !isVisible;
            gbCalibrationModes.Enabled = !isVisible;
            globalDataProvider.globalData.IsProgressMessageDisplaying = isVisible;
        }
    }
}
