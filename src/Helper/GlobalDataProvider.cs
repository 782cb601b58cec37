/*
 * Holds one GlobalData instance created at construction and relays results to CommunicationDone
 * subscribers through SendResultsToHandlers. Deriving from MarshalByRefObject lets remoting
 * callers in other application domains use it by reference.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Remoting;
namespace CalibrationControlLib.Helper
{
    internal class GlobalDataProvider : MarshalByRefObject
    {
        public event CommunicationCompleted CommunicationDone;
        #region Variables
        public GlobalData globalData;
        #endregion
        #region Public methods

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public GlobalDataProvider()
        {
            globalData = new GlobalData();
        }
        #endregion

        public void SendResultsToHandlers(object result)
        {
            // The event is raised only when a handler is subscribed.
            if (CommunicationDone != null)
            {
                CommunicationDone(result);
            }
        }

        #endregion
    }
    
}
