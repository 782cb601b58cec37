// Stand-in for the host program's CustomScreenInterface assembly: only the members that the
// calibration screen and its host call.
namespace CustomScreenInterface
{
    /// <summary>
    /// A control of a custom screen that shows one device parameter.
    /// </summary>
    public interface ICustomControl
    {
        IParameter Parameter { get; set; }

        bool IsInitialized { get; }

        /// <summary>
        /// Shows the values of the given parameter.
        /// </summary>
        void UpdateUI(IParameter parameter);

        /// <summary>
        /// Stores the shown value in Parameter.
        /// </summary>
        void UpdateParameter();
    }
}
