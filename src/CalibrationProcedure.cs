/*
 * Drives a calibration panel that shows guide text, per-segment results and an end-of-calibration
 * status for whatever calibration state the shared global data currently holds. ChangeState reads
 * that state, calls the matching per-state method to show or hide the panel, reset the result
 * boxes and post guide messages, and then asks the main screen to read the parameters listed for
 * the state. Later, SetSegmentResult writes each incoming value into the box that belongs to the
 * current state, and ChangeCalibResult and DisplayProgressMessage report the outcome and progress.
 * Callers must set CurrentCalibrationState before calling ChangeState or SetSegmentResult, because
 * both read it instead of taking it as an argument.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using CalibrationControlLib.ControlLibrary;
using CalibrationControlLib.Helper;
using CustomScreenInterface;

#endregion

namespace CalibrationControlLib
{
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Therotic",
        Justification = "I don't speak English so well")]
    public class CalibrationProcedure : UserControl, ICalibrationStateManager
    {
#region Fields

        /// <summary>
        /// Navigation and initiator objects handed in by the owning screen and kept for the
        /// lifetime of the control.
        /// </summary>
        private readonly NavigationControl navigation;
        private readonly BackgroundWorker backgroundWorker;
        /// <summary>
        /// The hosting screen; its global data provider is what every method here reads calibration
        /// state from.
        /// </summary>
        private ICustomScreen parentControl;
        /// <summary>
        /// Cast from the parent's provider in the constructor; every state method dereferences its
        /// globalData, so it must not be null by the time ChangeState runs.
        /// </summary>
        private GlobalDataProvider globalDataProvider;
        private CalibrationInitiator initiator;

        /// <summary>
        /// Designer-owned container, released in Dispose.
        /// </summary>
        private IContainer components;
        private Label label1;
        private GroupBox CalibGuideMessage;
        private RichTextBox tbInfoGuideCalib;
        private GroupBox CalibResults;
        private PTKTextBox tbSeg3CalibResult;
        private PTKTextBox tbSeg2CalibResult;
        private PTKTextBox tbSeg1CalibResult;
        private PTKTextBox tbZeroCalibResult;
        private Label LInfoEndOfCalib;
        private PTKLabel LZeroCalibResult;
        private PTKLabel LSeg3CalibResult;
        private PTKLabel LSeg2CalibResult;
        private PTKLabel LSeg1CalibResult;
        private ErrorDisplay errorDisplay1;

#endregion

#region Constructors

        public CalibrationProcedure(NavigationControl navigation, CalibrationInitiator initiator,
            ICustomScreen parentcontrol)
        {
            // Must run first: it creates the child controls that UpdateUIElements writes to.
            InitializeComponent();
            parentControl = parentcontrol;
            // The "as" cast yields null if the parent's provider is some other type, and that null
            // is then handed to every result control.
            globalDataProvider = parentControl.GlobaldataProvider as GlobalDataProvider;

            UpdateUIElements();

            this.navigation = navigation;
            this.initiator = initiator;

            // Cancellation is enabled, so CancelAsync may be called on this worker; the completion
            // and work handlers are attached before any RunWorkerAsync call can happen.
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.RunWorkerCompleted += WRunWorkerCompleted;
            backgroundWorker.DoWork += WDoWorkCalibrationSequence;
        }

        /// <summary>
        /// Gives each result label and text box the same provider the panel uses, so those controls
        /// share one view of the global data.
        /// </summary>
        private void UpdateUIElements()
        {
            tbSeg3CalibResult.globalDataProvider = globalDataProvider;
            tbSeg2CalibResult.globalDataProvider = globalDataProvider;
            tbSeg1CalibResult.globalDataProvider = globalDataProvider;
            tbZeroCalibResult.globalDataProvider = globalDataProvider;
            LSeg3CalibResult.globalDataProvider = globalDataProvider;
            LSeg2CalibResult.globalDataProvider = globalDataProvider;
            LSeg1CalibResult.globalDataProvider = globalDataProvider;
            LZeroCalibResult.globalDataProvider = globalDataProvider;
        }

#endregion

#region Methods

        private void WDoWorkCalibrationSequence(object sender, DoWorkEventArgs e)
        {

        }

        private void WRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
           
        }

        /// <summary>
        /// Dispatches on the calibration state already stored in global data. Several idle states
        /// share one handler, and a state with no case leaves the UI untouched. ReadParameters runs
        /// after the switch in every case, including the default branch.
        /// </summary>
        internal void ChangeState()
        {
            CalibrationStates state = globalDataProvider.globalData.CurrentCalibrationState;
            
            switch (state)
            {
                case CalibrationStates.CalibrationDisabledState:
                // Calibration disabled, screen load and no selection all hide the panel the same
                // way.
                case CalibrationStates.InitialStateWithCalibrationScreenLoad:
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
                default:
                    break;
            }
            // Runs after the UI change, so any parameter read reflects the state the panel now
            // shows.
            ReadParameters();
        }

        /// <summary>
        /// This and the other "Initial…", "…Changed" and "…ApplyClicked" handlers only hide the
        /// panel; it reappears only once a Start, Next or Save state is reached.
        /// </summary>
        public void InitializeStateWithNoCalibration()
        {
            Visible = false;
        }

        public void InitialStateWithScaleparameterChanged()
        {
            Visible = false;
        }

        public void InitialStateWithTheoriticalCalibrationSelection()
        {
             Visible = false;
        }

        public void TheoriticalCalibrationWithSensitivityChanged()
        {
            Visible = false;
        }

        public void TheoriticalCalibrationWithApplyClicked()
        {
            Visible = false;
        }

        public void TheoriticalCalibrationWithStartClicked()
        {
            Visible = false;
        }

        public void InitialStateWithSpanAdjustmentSelection()
        {
            Visible = false;
        }

        public void SpanAdjustmentWithCalibLoad1Changed()
        {
            Visible = false;
        }

        public void SpanAdjustmentWithApplyClicked()
        {
            Visible = false;
        }

        /// <summary>
        /// Shows the panel with the end-of-calibration label so the result written by
        /// ChangeCalibResult can be seen.
        /// </summary>
        public void SpanAdjustmentWithNextClicked()
        {
            Visible = true;
            LInfoEndOfCalib.Visible = true;
        }

        /// <summary>
        /// Makes the result rows match the number of selected segments (a string such as "2"),
        /// clears their text and hides the previous end message before a new run.
        /// </summary>
        public void SpanAdjustmentWithStartClicked()
        {
            Visible = true;
            ChangeSegmentResultVisibility(globalDataProvider.globalData.Initiator.GetNumberOfSelectedSegments());
            LInfoEndOfCalib.Visible = false;
        }

        public void SpanAdjustmentWithSaveClicked()
        {
            Visible = true;
        }

        public void InitialStateWithPhysicalCalibrationSelection()
        {
            Visible = false;
        }

        public void PhysicalCalibrationWithValueChanged()
        {
            Visible = false;
        }

        public void PhysicalCalibrationWithApplyClicked()
        {
           Visible = false;
        }

        /// <summary>
        /// Same reset as span start, plus a guide line asking the user to clear the load cell
        /// before pressing Next to begin zero acquisition.
        /// </summary>
        public void PhysicalCalibrationWithStartClicked()
        {
            Visible = true;
            ChangeSegmentResultVisibility(globalDataProvider.globalData.Initiator.GetNumberOfSelectedSegments());
            LInfoEndOfCalib.Visible = false;
            var guideMessages = new List<string>();
            guideMessages.Add(Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition);
            UpdateUserInformation(guideMessages);
        }

        /// <summary>
        /// The Next1 to Next4 states only keep the panel shown; SetSegmentResult fills their boxes
        /// in that order: zero, segment 1, segment 2, segment 3.
        /// </summary>
        public void PhysicalCalibrationWithNext1Clicked()
        {
            Visible = true;
        }

        public void PhysicalCalibrationWithNext2Clicked()
        {
           Visible = true;
        }

        public void PhysicalCalibrationWithNext3Clicked()
        {
            Visible = true;
        }

        public void PhysicalCalibrationWithNext4Clicked()
        {
            Visible = true;
        }

        public void PhysicalCalibrationWithSaveClicked()
        {
            Visible = true;
        }

        public void InitialStateWithZeroAdjustmentSelection()
        {
            Visible = false;
        }

        /// <summary>
        /// Passes "0" as the segment count, but ChangeSegmentResultVisibility first checks for this
        /// state and shows only the zero row, so the count is not used here.
        /// </summary>
        public void ZeroAdjustmentWithStartClicked()
        {
            Visible = true;
            LInfoEndOfCalib.Visible = false;
            var guideMessages = new List<string>();
            guideMessages.Add(
                Resources.
                    CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition);
            UpdateUserInformation(guideMessages);
            ChangeSegmentResultVisibility("0");
        }

        public void ZeroAdjustmentWithNextClicked()
        {
           Visible = true;
        }

        public void ZeroAdjustmentWithSaveClicked()
        {
            Visible = true;
        }

        private void UpdateResult()
        {
        }

        private void SendSpanAdjustmentCommand()
        {
            globalDataProvider.globalData.Collection.GetParameterFromID(Resources.
                CommandParameterID);
        }

        /// <summary>
        /// Replaces the guide box contents with one line per string; an empty list leaves the box
        /// blank, and a null list throws when ToArray is called on it.
        /// </summary>
        internal void UpdateUserInformation(List<string> strings)
        {
            tbInfoGuideCalib.Clear();
            // Resets the caret to the start so the new text is shown from its first line.
            tbInfoGuideCalib.SelectionStart = 0;
            tbInfoGuideCalib.Lines = strings.ToArray();
        }

        /// <summary>
        /// Shows the end-of-calibration label in green when issuccess is true, red otherwise, with
        /// the given message; the label stays visible until a Start handler hides it again.
        /// </summary>
        internal void ChangeCalibResult(string message, bool issuccess)
        {
            LInfoEndOfCalib.Visible = true;
            if (issuccess)
            {
                LInfoEndOfCalib.ForeColor = Color.Green;
            }
            else
            {
                LInfoEndOfCalib.ForeColor = Color.Red;
            }
            LInfoEndOfCalib.Text = message;
        }

        /// <summary>
        /// Chooses the target box from the current state, not from the caller. For example, in
        /// PhysicalCalibrationWithNext3Clicked the value goes to the segment 2 box. Any other
        /// state, span adjustment's Start or Save included, drops the value without changing any
        /// box.
        /// </summary>
        internal void SetSegmentResult(string value)
        {
            switch (globalDataProvider.globalData.CurrentCalibrationState)
            {
                // Span adjustment has a single Next step, and its value lands in the segment 1
                // box.
                case CalibrationStates.SpanAdjustmentWithNextClicked:
                    tbSeg1CalibResult.Text = value;
                    break;
                case CalibrationStates.PhysicalCalibrationWithNext1Clicked:
                    tbZeroCalibResult.Text = value;
                    break;
                case CalibrationStates.PhysicalCalibrationWithNext2Clicked:
                    tbSeg1CalibResult.Text = value;
                    break;
                case CalibrationStates.PhysicalCalibrationWithNext3Clicked:
                    tbSeg2CalibResult.Text = value;
                    break;
                case CalibrationStates.PhysicalCalibrationWithNext4Clicked:
                    tbSeg3CalibResult.Text = value;
                    break;
                case CalibrationStates.ZeroAdjustmentWithNextClicked:
                    tbZeroCalibResult.Text = value;
                    break;
            }
        }

        /// <summary>
        /// Sets visibility, enabled state and cleared text of the four result rows. The
        /// zero-adjustment start state wins over numofsegment; after it, only "1", "2" and "3" are
        /// handled, and any other string leaves every row as it was.
        /// </summary>
        private void ChangeSegmentResultVisibility(string numofsegment)
        {
            // Zero adjustment shows and enables only the zero row and clears all four boxes.
            if (globalDataProvider.globalData.CurrentCalibrationState == CalibrationStates.ZeroAdjustmentWithStartClicked)
            {
                LZeroCalibResult.Visible = true;
                tbZeroCalibResult.Visible = true;
                LSeg1CalibResult.Visible = false;
                tbSeg1CalibResult.Visible = false;
                LSeg2CalibResult.Visible = false;
                tbSeg2CalibResult.Visible = false;
                LSeg3CalibResult.Visible = false;
                tbSeg3CalibResult.Visible = false;

                LZeroCalibResult.Enabled = true;
                tbZeroCalibResult.Enabled = true;
                LSeg1CalibResult.Enabled = false;
                tbSeg1CalibResult.Enabled = false;
                LSeg2CalibResult.Enabled = false;
                tbSeg2CalibResult.Enabled = false;
                LSeg3CalibResult.Enabled = false;
                tbSeg3CalibResult.Enabled = false;

                tbSeg1CalibResult.Text = "";
                tbSeg2CalibResult.Text = "";
                tbSeg3CalibResult.Text = "";
                tbZeroCalibResult.Text = "";
                return;
            }
            // One segment: only the segment 1 row is shown and enabled.
            if (numofsegment == "1")
            {
                LZeroCalibResult.Visible = false;
                tbZeroCalibResult.Visible = false;
                LSeg1CalibResult.Visible = true;
                tbSeg1CalibResult.Visible = true;
                LSeg2CalibResult.Visible = false;
                tbSeg2CalibResult.Visible = false;
                LSeg3CalibResult.Visible = false;
                tbSeg3CalibResult.Visible = false;

                LZeroCalibResult.Enabled = false;
                tbZeroCalibResult.Enabled = false;
                LSeg1CalibResult.Enabled = true;
                tbSeg1CalibResult.Enabled = true;
                LSeg2CalibResult.Enabled = false;
                tbSeg2CalibResult.Enabled = false;
                LSeg3CalibResult.Enabled = false;
                tbSeg3CalibResult.Enabled = false;

                tbSeg1CalibResult.Text = "";
                tbSeg2CalibResult.Text = "";
                tbSeg3CalibResult.Text = "";
                tbZeroCalibResult.Text = "";

                // Matches any state whose enum name contains "Physical". For
                // PhysicalCalibrationWithStartClicked with one segment, the zero row is shown and
                // enabled too, and segment 2 and 3 rows become visible but stay disabled from the
                // lines above.
                if (globalDataProvider.globalData.CurrentCalibrationState.ToString().ToLower().Contains("physical"))
                {
                    LZeroCalibResult.Visible = true;
                    tbZeroCalibResult.Visible = true;
                    LZeroCalibResult.Enabled = true;
                    tbZeroCalibResult.Enabled = true;
                    tbZeroCalibResult.Text = "";
                    LSeg2CalibResult.Visible = true;
                    tbSeg2CalibResult.Visible = true;
                    LSeg3CalibResult.Visible = true;
                    tbSeg3CalibResult.Visible = true;
                    return;
                }
                return;
            }

            // Two segments: all four rows are visible, but segment 3 stays disabled.
            if (numofsegment == "2")
            {
                LZeroCalibResult.Visible = true;
                tbZeroCalibResult.Visible = true;
                LSeg1CalibResult.Visible = true;
                tbSeg1CalibResult.Visible = true;
                LSeg2CalibResult.Visible = true;
                tbSeg2CalibResult.Visible = true;
                LSeg3CalibResult.Visible = true;
                tbSeg3CalibResult.Visible = true;

                LZeroCalibResult.Enabled = true;
                tbZeroCalibResult.Enabled = true;
                LSeg1CalibResult.Enabled = true;
                tbSeg1CalibResult.Enabled = true;
                LSeg2CalibResult.Enabled = true;
                tbSeg2CalibResult.Enabled = true;
                LSeg3CalibResult.Enabled = false;
                tbSeg3CalibResult.Enabled = false;

                tbSeg1CalibResult.Text = "";
                tbSeg2CalibResult.Text = "";
                tbSeg3CalibResult.Text = "";
                tbZeroCalibResult.Text = "";

                return;
            }

            // Three segments: every row is visible and enabled, and all boxes are cleared.
            if (numofsegment == "3")
            {
                LZeroCalibResult.Visible = true;
                tbZeroCalibResult.Visible = true;
                LSeg1CalibResult.Visible = true;
                tbSeg1CalibResult.Visible = true;
                LSeg2CalibResult.Visible = true;
                tbSeg2CalibResult.Visible = true;
                LSeg3CalibResult.Visible = true;
                tbSeg3CalibResult.Visible = true;

                LZeroCalibResult.Enabled = true;
                tbZeroCalibResult.Enabled = true;
                LSeg1CalibResult.Enabled = true;
                tbSeg1CalibResult.Enabled = true;
                LSeg2CalibResult.Enabled = true;
                tbSeg2CalibResult.Enabled = true;
                LSeg3CalibResult.Enabled = true;
                tbSeg3CalibResult.Enabled = true;

                tbSeg1CalibResult.Text = "";
                tbSeg2CalibResult.Text = "";
                tbSeg3CalibResult.Text = "";
                tbZeroCalibResult.Text = "";
            }
        }


        /// <summary>
        /// Turns the state's parameter list into a list of IDs and hands it to the main screen in
        /// one ReadParameters call.
        /// </summary>
        internal void ReadParameters()
        {
            //Read directly all parameter that should be loaded for current state
            List<IParameter> parameters = GetListOfParameters();
            // IDs are collected in list order; duplicates are not removed here.
            var parameterstoread = new List<string>();
            foreach (IParameter parameter in parameters)
            {
                parameterstoread.Add(parameter.ParameterID);
            }


            globalDataProvider.globalData.MainScreen.ReadParameters(parameterstoread);
        }

        internal List<IParameter> GetListOfParameters()
        {
            CalibrationStates state = globalDataProvider.globalData.CurrentCalibrationState;
            var ParametersNeededForCurrentCalibrationState = new List<IParameter>();
            switch (state)
            {
                case CalibrationStates.InitialStateWithNoCalibrationSelection:
                    break;
                case CalibrationStates.InitialStateWithScaleparameterChanged:
                    break;
                case CalibrationStates.InitialStateWithTheoriticalCalibrationSelection:
                    break;
                case CalibrationStates.TheoriticalCalibrationWithSensitivityChanged:

                    break;
                case CalibrationStates.TheoriticalCalibrationWithApplyClicked:

                    break;
                case CalibrationStates.TheoriticalCalibrationWithStartClicked:

                    break;
                case CalibrationStates.InitialStateWithSpanAdjustmentSelection:

                    break;
                case CalibrationStates.SpanAdjustmentWithCalibLoad1Changed:

                    break;
                case CalibrationStates.InitialStateWithPhysicalCalibrationSelection:

                    break;
                case CalibrationStates.PhysicalCalibrationWithValueChanged:

                    break;
            }
            return ParametersNeededForCurrentCalibrationState;
        }

        /// <summary>
        /// Shows or hides the progress overlay with the given text and mirrors the visibility into
        /// IsProgressMessageDisplaying, so other code reading global data can tell whether the
        /// overlay is up.
        /// </summary>
        internal void DisplayProgressMessage(bool isVisible, string msg)
        {
            errorDisplay1.Visible = isVisible;
            // The text is set even when hiding, so the last message stays in the control until the
            // next call.
            errorDisplay1.MessageText.Text = msg;
            globalDataProvider.globalData.IsProgressMessageDisplaying = isVisible;
        }
#endregion

#region Designer

        /// <summary>
        /// Standard designer disposal: the component container is released only on an explicit
        /// Dispose, not when called from a finalizer, and the base class then releases the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a title, a guide group holding a read-only rich text box, a results
        /// group with zero and three segment rows plus the end label, and a hidden progress
        /// overlay. Layout is suspended while controls are added and resumed at the end, and every
        /// result control starts with a null provider until UpdateUIElements runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.CalibGuideMessage = new GroupBox();
            this.tbInfoGuideCalib = new RichTextBox();
            this.CalibResults = new GroupBox();
            this.LInfoEndOfCalib = new Label();
            this.tbSeg3CalibResult = new PTKTextBox();
            this.tbSeg2CalibResult = new PTKTextBox();
            this.tbSeg1CalibResult = new PTKTextBox();
            this.tbZeroCalibResult = new PTKTextBox();
            this.LSeg3CalibResult = new PTKLabel();
            this.LSeg2CalibResult = new PTKLabel();
            this.LSeg1CalibResult = new PTKLabel();
            this.LZeroCalibResult = new PTKLabel();
            this.errorDisplay1 = new ErrorDisplay();
            this.CalibGuideMessage.SuspendLayout();
            this.CalibResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(220, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "PME SWT 0100 Calibration Process";
            // 
            // CalibGuideMessage
            // 
            this.CalibGuideMessage.Controls.Add(this.tbInfoGuideCalib);
            this.CalibGuideMessage.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.CalibGuideMessage.ForeColor = Color.Crimson;
            this.CalibGuideMessage.Location = new Point(12, 39);
            this.CalibGuideMessage.Name = "CalibGuideMessage";
            this.CalibGuideMessage.Size = new Size(558, 359);
            this.CalibGuideMessage.TabIndex = 2;
            this.CalibGuideMessage.TabStop = false;
            this.CalibGuideMessage.Text = "User informations guide";
            // 
            // tbInfoGuideCalib
            // 
            this.tbInfoGuideCalib.Cursor = Cursors.Arrow;
            this.tbInfoGuideCalib.Font = new Font("Tahoma", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.tbInfoGuideCalib.Location = new Point(17, 28);
            this.tbInfoGuideCalib.Name = "tbInfoGuideCalib";
            this.tbInfoGuideCalib.ReadOnly = true;
            this.tbInfoGuideCalib.Size = new Size(515, 308);
            this.tbInfoGuideCalib.TabIndex = 0;
            this.tbInfoGuideCalib.Text = "Please check there is no load on the load cell then click Next button to launch zero acquisition";
            // 
            // CalibResults
            // 
            this.CalibResults.Controls.Add(this.LInfoEndOfCalib);
            this.CalibResults.Controls.Add(this.tbSeg3CalibResult);
            this.CalibResults.Controls.Add(this.tbSeg2CalibResult);
            this.CalibResults.Controls.Add(this.tbSeg1CalibResult);
            this.CalibResults.Controls.Add(this.tbZeroCalibResult);
            this.CalibResults.Controls.Add(this.LSeg3CalibResult);
            this.CalibResults.Controls.Add(this.LSeg2CalibResult);
            this.CalibResults.Controls.Add(this.LSeg1CalibResult);
            this.CalibResults.Controls.Add(this.LZeroCalibResult);
            this.CalibResults.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.CalibResults.ForeColor = Color.ForestGreen;
            this.CalibResults.Location = new Point(576, 39);
            this.CalibResults.Name = "CalibResults";
            this.CalibResults.Size = new Size(279, 359);
            this.CalibResults.TabIndex = 3;
            this.CalibResults.TabStop = false;
            this.CalibResults.Text = "Calibration results";
            // 
            // LInfoEndOfCalib
            // 
            this.LInfoEndOfCalib.AutoSize = true;
            this.LInfoEndOfCalib.Font = new Font("Tahoma", 9F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.LInfoEndOfCalib.Location = new Point(10, 324);
            this.LInfoEndOfCalib.Name = "LInfoEndOfCalib";
            this.LInfoEndOfCalib.Size = new Size(246, 14);
            this.LInfoEndOfCalib.TabIndex = 9;
            this.LInfoEndOfCalib.Text = "End of calibration process with success";
            // 
            // tbSeg3CalibResult
            // 
            this.tbSeg3CalibResult.globalDataProvider = null;
            this.tbSeg3CalibResult.IsInDirtyState = false;
            this.tbSeg3CalibResult.IsInitialized = false;
            this.tbSeg3CalibResult.Location = new Point(137, 234);
            this.tbSeg3CalibResult.Name = "tbSeg3CalibResult";
            this.tbSeg3CalibResult.Parameter = null;
            this.tbSeg3CalibResult.ReadOnly = true;
            this.tbSeg3CalibResult.Size = new Size(130, 21);
            this.tbSeg3CalibResult.TabIndex = 7;
            // 
            // tbSeg2CalibResult
            // 
            this.tbSeg2CalibResult.globalDataProvider = null;
            this.tbSeg2CalibResult.IsInDirtyState = false;
            this.tbSeg2CalibResult.IsInitialized = false;
            this.tbSeg2CalibResult.Location = new Point(137, 168);
            this.tbSeg2CalibResult.Name = "tbSeg2CalibResult";
            this.tbSeg2CalibResult.Parameter = null;
            this.tbSeg2CalibResult.ReadOnly = true;
            this.tbSeg2CalibResult.Size = new Size(130, 21);
            this.tbSeg2CalibResult.TabIndex = 6;
            // 
            // tbSeg1CalibResult
            // 
            this.tbSeg1CalibResult.globalDataProvider = null;
            this.tbSeg1CalibResult.IsInDirtyState = false;
            this.tbSeg1CalibResult.IsInitialized = false;
            this.tbSeg1CalibResult.Location = new Point(137, 103);
            this.tbSeg1CalibResult.Name = "tbSeg1CalibResult";
            this.tbSeg1CalibResult.Parameter = null;
            this.tbSeg1CalibResult.ReadOnly = true;
            this.tbSeg1CalibResult.Size = new Size(130, 21);
            this.tbSeg1CalibResult.TabIndex = 5;
            // 
            // tbZeroCalibResult
            // 
            this.tbZeroCalibResult.globalDataProvider = null;
            this.tbZeroCalibResult.IsInDirtyState = false;
            this.tbZeroCalibResult.IsInitialized = false;
            this.tbZeroCalibResult.Location = new Point(137, 41);
            this.tbZeroCalibResult.Name = "tbZeroCalibResult";
            this.tbZeroCalibResult.Parameter = null;
            this.tbZeroCalibResult.ReadOnly = true;
            this.tbZeroCalibResult.Size = new Size(130, 21);
            this.tbZeroCalibResult.TabIndex = 4;
            // 
            // LSeg3CalibResult
            // 
            this.LSeg3CalibResult.AutoSize = true;
            this.LSeg3CalibResult.ForeColor = SystemColors.ControlText;
            this.LSeg3CalibResult.globalDataProvider = null;
            this.LSeg3CalibResult.IsInDirtyState = false;
            this.LSeg3CalibResult.IsInitialized = false;
            this.LSeg3CalibResult.Location = new Point(10, 241);
            this.LSeg3CalibResult.Name = "LSeg3CalibResult";
            this.LSeg3CalibResult.Parameter = null;
            this.LSeg3CalibResult.Size = new Size(104, 13);
            this.LSeg3CalibResult.TabIndex = 3;
            this.LSeg3CalibResult.Text = "Segment 3 result";
            // 
            // LSeg2CalibResult
            // 
            this.LSeg2CalibResult.AutoSize = true;
            this.LSeg2CalibResult.ForeColor = SystemColors.ControlText;
            this.LSeg2CalibResult.globalDataProvider = null;
            this.LSeg2CalibResult.IsInDirtyState = false;
            this.LSeg2CalibResult.IsInitialized = false;
            this.LSeg2CalibResult.Location = new Point(10, 175);
            this.LSeg2CalibResult.Name = "LSeg2CalibResult";
            this.LSeg2CalibResult.Parameter = null;
            this.LSeg2CalibResult.Size = new Size(104, 13);
            this.LSeg2CalibResult.TabIndex = 2;
            this.LSeg2CalibResult.Text = "Segment 2 result";
            // 
            // LSeg1CalibResult
            // 
            this.LSeg1CalibResult.AutoSize = true;
            this.LSeg1CalibResult.ForeColor = SystemColors.ControlText;
            this.LSeg1CalibResult.globalDataProvider = null;
            this.LSeg1CalibResult.IsInDirtyState = false;
            this.LSeg1CalibResult.IsInitialized = false;
            this.LSeg1CalibResult.Location = new Point(10, 110);
            this.LSeg1CalibResult.Name = "LSeg1CalibResult";
            this.LSeg1CalibResult.Parameter = null;
            this.LSeg1CalibResult.Size = new Size(104, 13);
            this.LSeg1CalibResult.TabIndex = 1;
            this.LSeg1CalibResult.Text = "Segment 1 result";
            // 
            // LZeroCalibResult
            // 
            this.LZeroCalibResult.AutoSize = true;
            this.LZeroCalibResult.ForeColor = SystemColors.ControlText;
            this.LZeroCalibResult.globalDataProvider = null;
            this.LZeroCalibResult.IsInDirtyState = false;
            this.LZeroCalibResult.IsInitialized = false;
            this.LZeroCalibResult.Location = new Point(10, 41);
            this.LZeroCalibResult.Name = "LZeroCalibResult";
            this.LZeroCalibResult.Parameter = null;
            this.LZeroCalibResult.Size = new Size(69, 13);
            this.LZeroCalibResult.TabIndex = 0;
            this.LZeroCalibResult.Text = "Zero result";
            // 
            // errorDisplay1
            // 
            this.errorDisplay1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.errorDisplay1.BackColor = Color.WhiteSmoke;
            this.errorDisplay1.BorderStyle = BorderStyle.FixedSingle;
            this.errorDisplay1.Location = new Point(136, 150);
            this.errorDisplay1.Margin = new Padding(7, 5, 7, 5);
            this.errorDisplay1.Name = "errorDisplay1";
            this.errorDisplay1.Size = new Size(624, 174);
            this.errorDisplay1.TabIndex = 7;
            this.errorDisplay1.Visible = false;
            // 
            // CalibrationProcedure
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.errorDisplay1);
            this.Controls.Add(this.CalibResults);
            this.Controls.Add(this.CalibGuideMessage);
            this.Controls.Add(this.label1);
            this.Name = "CalibrationProcedure";
            this.Size = new Size(871, 411);
            this.CalibGuideMessage.ResumeLayout(false);
            this.CalibResults.ResumeLayout(false);
            this.CalibResults.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

#endregion
    }
}
