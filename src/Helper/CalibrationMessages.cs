/*
 * Builds the prompts and result texts of the calibration steps from localized resource strings, in
 * most cases a single resource or the sequence prefix followed by the OK or Error resource. One
 * message also appends the first calibration load, read from the initiator through the screen's
 * global data provider. That provider is taken from the parent screen in the constructor, and only
 * that load message uses it.
 */
using System.Globalization;

namespace CalibrationControlLib.Helper
{
    class CalibrationMessages
    {
        CustomScreenInterface.ICustomScreen parentControl;
        GlobalDataProvider globalDataProvider;
        public CalibrationMessages(CustomScreenInterface.ICustomScreen parentcontrol)
        {
            this.parentControl = parentcontrol;
            // The as cast yields null when the screen's provider is not a GlobalDataProvider; only
            // GetPhysicalCalibrationStart2Load reads this field, and it then fails.
            globalDataProvider = this.parentControl.GlobaldataProvider as GlobalDataProvider;
        }
        public string GetSpanAdjustmentStartMesage(string load)
        {
            // A space is inserted before the load, but none after it, so any spacing before the
            // closing text must come from that resource.
            return Resources.Adjustment_will_start_with_load_equivalent_to + " " + load + Resources.CalibrationProcedure_RestartCalibManager______Please_click_Next_button_to_start_acquisition_;
        }

        public string GetSpanAdjustmentSegment1SuccesMesage()
        {
            return Resources.Msg_Seg1_Success;
        }

        public string GetSpanAdjustmentSegment1ErrorMesage()
        {
            return Resources.Msg_Seg1_Error;
        }

        public string GetPhysicalCalibrationStartMsg()
        {
            return Resources.CalibrationProcedure_RestartCalibManager_Please_check_there_is_no_load_on_the_load_cell_then_click_Next_button_to_launch_zero_acquisition;
        }

        public string GetPhysicalCalibrationStart1MsgOK()
        {
            // The OK texts for the first through fourth steps are built alike and so read the
            // same; only the method names tell them apart.
            return Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_ + Resources.OK;
        }

        public string GetPhysicalCalibrationStart1MsgError()
        {
            return Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_ + Resources.Error;
        }

        public string GetPhysicalCalibrationStart2MsgOK()
        {
            return Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_ + Resources.OK;
        }

        public string GetPhysicalCalibrationStart2Load()
        {
            // The load is formatted with the invariant culture, so a fractional value shows a
            // period as its decimal separator whatever the UI culture; it follows the resource
            // text with no separator added.
            return Resources.Deposit_a_Load + globalDataProvider.globalData.Initiator.tbCalibLoad1.Value.ToString(CultureInfo.InvariantCulture);
        }

        public string GetPhysicalCalibrationStart2MsgError()
        {
            return Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_ + Resources.Error;
        }

        public string GetPhysicalCalibrationStart3MsgOK()
        {
            return Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_ + Resources.OK;
        }

        public string GetPhysicalCalibrationStart4MsgOK()
        {
            return Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_ + Resources.OK;
        }

        public string GetPhysicalCalibrationStart4MsgError()
        {
            return Resources.CalibrationProcedure_FullPhysicalCalibrationSequence_ + Resources.Error;
        }
    }
}
