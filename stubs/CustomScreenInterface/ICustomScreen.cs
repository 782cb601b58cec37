// Stand-in for the host program's CustomScreenInterface assembly: only the members that the
// calibration screen and its host call.
using System.Collections.Generic;

namespace CustomScreenInterface
{
    /// <summary>
    /// A screen that the host loads as a plug-in. The host sets UserFunction and feeds the device
    /// answers back through SetDataToCustomScreen.
    /// </summary>
    public interface ICustomScreen
    {
        object GlobaldataProvider { get; set; }

        IUserFunction UserFunction { get; set; }

        List<IParameter> ReadParameters(List<string> parameterIDs);

        bool WriteParameters(List<IParameter> parameters);

        List<IParameter> GetParameters(List<string> parameterIDs);

        bool SetParameters(List<IParameter> parameters);

        void UpdateParameters(List<IParameter> parameters);

        List<string> GetAllParameterIDList();

        List<IParameter> GetCurrentScreenParameters();

        /// <summary>
        /// Takes a read answer (a list of parameters) or a write answer ("true" or "false").
        /// </summary>
        void SetDataToCustomScreen(object obj);

        void ConnectionStatusChanged(bool isConnected);
    }
}
