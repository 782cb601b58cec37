/*
 * A user control with DoWork and RunWorkerCompleted handlers for three BackgroundWorkers, one for
 * reads, one for writes and one for the factory measurement. Every handler body is empty, so
 * running a worker changes nothing.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CalibrationControlLib.Helper
{
    /// <summary>
    /// Panel with background workers for reading, writing and reading the factory measurement.
    /// The screen itself uses CalibrationControlLib.CalibrationInitiator.
    /// </summary>
    public partial class CalibrationInitiator : UserControl
    {
        #region Constructor

        public CalibrationInitiator()
        {
            InitializeComponent();
        }

        #endregion

        #region BGWorker

        /// <summary>
        /// BackgroundWorker raises DoWork on a thread-pool thread, where controls must not be
        /// touched. A result travels through e.Result to RunWorkerCompleted.
        /// </summary>
        private void BackgroundWorkerForRead_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void BackgroundWorkerForRead_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void BackgroundWorkerForWrite_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void BackgroundWorkerForWrite_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void backgroundWorkerForReadFactory_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void backgroundWorkerForReadFactory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        #endregion
    }
}
