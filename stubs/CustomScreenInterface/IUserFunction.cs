// Stand-in for the host program's CustomScreenInterface assembly: only the members that the
// calibration screen and its host call.
using System.Collections.Generic;

namespace CustomScreenInterface
{
    /// <summary>
    /// The host's services for a custom screen. Reads and writes are answered later through
    /// ICustomScreen.SetDataToCustomScreen.
    /// </summary>
    public interface IUserFunction
    {
        void ReadParameters(List<string> parameterIDs, out List<IParameter> parameters);

        void WriteParameters(List<IParameter> parameters);

        /// <summary>
        /// Answers at once from the host's copy of the device parameters.
        /// </summary>
        void GetParameters(List<string> parameterIDs, out List<IParameter> parameters);

        bool SetParameters(List<IParameter> parameters);

        /// <summary>
        /// Shows a dialog; result is the clicked button in the WinForms DialogResult numbering.
        /// </summary>
        void ShowConfirmationDialog(PrivateDialogMessageType type, string title, string message, PrivateDialogMessageButtons buttons, PrivateDialogMessageDefault defaultButton, ref int result);

        void CloseCustomScreen();

        void ExecuteDTMFunction(string functionID, string mode);
    }
}
