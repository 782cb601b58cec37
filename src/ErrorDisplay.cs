/*
 * A user control filled by one bold, centred label; MessageText is internal, so only this assembly
 * can set the text it shows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalibrationControlLib
{
    /// <summary>
    /// Progress overlay shown while the device is busy; DisplayProgressMessage fills MessageText.
    /// </summary>
    public class ErrorDisplay : UserControl
    {
        #region Fields

        internal Label MessageText;

        #endregion

        #region Constructors

        public ErrorDisplay()
        {
            InitializeComponent();
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.MessageText = new Label();
            this.SuspendLayout();
            // 
            // MessageText
            // 
            this.MessageText.Dock = DockStyle.Fill;
            this.MessageText.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.MessageText.Name = "MessageText";
            this.MessageText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ErrorDisplay
            // 
            this.Controls.Add(this.MessageText);
            this.Name = "ErrorDisplay";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
