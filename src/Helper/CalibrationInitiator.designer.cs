using CalibrationControlLib.ControlLibrary;

namespace CalibrationControlLib.Helper
{
    partial class CalibrationInitiator
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelContainer = new System.Windows.Forms.TableLayoutPanel();
            this.panelParameterContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.errorProviderCalibrationInitiator = new System.Windows.Forms.ErrorProvider(this.components);
            this.backgroundWorkerForRead = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerForWrite = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerForReadFactory = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCalibrationInitiator)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelContainer
            // 
            this.tableLayoutPanelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelContainer.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelContainer.ColumnCount = 1;
            this.tableLayoutPanelContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelContainer.Controls.Add(this.panelParameterContainer, 0, 0);
            this.tableLayoutPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelContainer.Name = "tableLayoutPanelContainer";
            this.tableLayoutPanelContainer.RowCount = 1;
            this.tableLayoutPanelContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelContainer.Size = new System.Drawing.Size(728, 465);
            this.tableLayoutPanelContainer.TabIndex = 50;
            // 
            // panelParameterContainer
            // 
            this.panelParameterContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panelParameterContainer.AutoScroll = true;
            this.panelParameterContainer.BackColor = System.Drawing.Color.Transparent;
            this.panelParameterContainer.Location = new System.Drawing.Point(3, 3);
            this.panelParameterContainer.Name = "panelParameterContainer";
            this.panelParameterContainer.Size = new System.Drawing.Size(722, 459);
            this.panelParameterContainer.TabIndex = 0;
            // 
            // errorProviderCalibrationInitiator
            // 
            this.errorProviderCalibrationInitiator.ContainerControl = this;
            // 
            // backgroundWorkerForRead
            // 
            this.backgroundWorkerForRead.WorkerSupportsCancellation = true;
            this.backgroundWorkerForRead.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerForRead_DoWork);
            this.backgroundWorkerForRead.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerForRead_RunWorkerCompleted);
            // 
            // backgroundWorkerForWrite
            // 
            this.backgroundWorkerForWrite.WorkerSupportsCancellation = true;
            this.backgroundWorkerForWrite.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerForWrite_DoWork);
            this.backgroundWorkerForWrite.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerForWrite_RunWorkerCompleted);
            // 
            // backgroundWorkerForReadFactory
            // 
            this.backgroundWorkerForReadFactory.WorkerSupportsCancellation = true;
            this.backgroundWorkerForReadFactory.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerForReadFactory_DoWork);
            this.backgroundWorkerForReadFactory.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerForReadFactory_RunWorkerCompleted);
            // 
            // CalibrationInitiator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelContainer);
            this.Name = "CalibrationInitiator";
            this.Size = new System.Drawing.Size(728, 465);
            this.tableLayoutPanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCalibrationInitiator)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelContainer;
        private System.Windows.Forms.FlowLayoutPanel panelParameterContainer;
        private System.Windows.Forms.ErrorProvider errorProviderCalibrationInitiator;
        private System.ComponentModel.BackgroundWorker backgroundWorkerForRead;
        private System.ComponentModel.BackgroundWorker backgroundWorkerForWrite;
        private System.ComponentModel.BackgroundWorker backgroundWorkerForReadFactory;

    }
}
