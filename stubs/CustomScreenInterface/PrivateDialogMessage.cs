// Stand-in for the host program's CustomScreenInterface assembly: only the members that the
// calibration screen and its host call.
namespace CustomScreenInterface
{
    /// <summary>
    /// Dialog icon; the values are those of System.Windows.Forms.MessageBoxIcon.
    /// </summary>
    public enum PrivateDialogMessageType
    {
        Error = 16,
        Question = 32,
        Warning = 48
    }

    /// <summary>
    /// Dialog buttons; the values are those of System.Windows.Forms.MessageBoxButtons.
    /// </summary>
    public enum PrivateDialogMessageButtons
    {
        OK = 0,
        Ok = 0,
        YesNo = 4
    }

    /// <summary>
    /// Default button; the values are those of System.Windows.Forms.MessageBoxDefaultButton.
    /// </summary>
    public enum PrivateDialogMessageDefault
    {
        Default = 0,
        Button1 = 0,
        Option2 = 256,
        Button2 = 256
    }

    /// <summary>
    /// Dialog answer in the System.Windows.Forms.DialogResult numbering: the second button of a
    /// Yes/No dialog is No.
    /// </summary>
    public enum PrivateDialogMessageResultValue
    {
        Button2 = 7
    }
}
