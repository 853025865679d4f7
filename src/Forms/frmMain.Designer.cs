namespace MELTAVO.Forms
{
    partial class frmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMonitoring = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMonitoringStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMonitoringStop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecording = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecordingStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecordingStop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettingsGeneral = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettingsChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.sslEdition = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslOutputMethod = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslStoredCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlChannels = new System.Windows.Forms.FlowLayoutPanel();
            this.tmrMessage = new System.Windows.Forms.Timer(this.components);
            this.msMain.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuMonitoring,
            this.mnuRecording,
            this.mnuView,
            this.mnuSettings,
            this.mnuHelp});
            resources.ApplyResources(this.msMain, "msMain");
            this.msMain.Name = "msMain";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            resources.ApplyResources(this.mnuFile, "mnuFile");
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            resources.ApplyResources(this.mnuFileExit, "mnuFileExit");
            // 
            // mnuMonitoring
            // 
            this.mnuMonitoring.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMonitoringStart,
            this.mnuMonitoringStop});
            this.mnuMonitoring.Name = "mnuMonitoring";
            resources.ApplyResources(this.mnuMonitoring, "mnuMonitoring");
            // 
            // mnuMonitoringStart
            // 
            this.mnuMonitoringStart.Name = "mnuMonitoringStart";
            resources.ApplyResources(this.mnuMonitoringStart, "mnuMonitoringStart");
            // 
            // mnuMonitoringStop
            // 
            this.mnuMonitoringStop.Name = "mnuMonitoringStop";
            resources.ApplyResources(this.mnuMonitoringStop, "mnuMonitoringStop");
            // 
            // mnuRecording
            // 
            this.mnuRecording.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRecordingStart,
            this.mnuRecordingStop});
            this.mnuRecording.Name = "mnuRecording";
            resources.ApplyResources(this.mnuRecording, "mnuRecording");
            // 
            // mnuRecordingStart
            // 
            this.mnuRecordingStart.Name = "mnuRecordingStart";
            resources.ApplyResources(this.mnuRecordingStart, "mnuRecordingStart");
            // 
            // mnuRecordingStop
            // 
            this.mnuRecordingStop.Name = "mnuRecordingStop";
            resources.ApplyResources(this.mnuRecordingStop, "mnuRecordingStop");
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewChart});
            this.mnuView.Name = "mnuView";
            resources.ApplyResources(this.mnuView, "mnuView");
            // 
            // mnuViewChart
            // 
            this.mnuViewChart.Name = "mnuViewChart";
            resources.ApplyResources(this.mnuViewChart, "mnuViewChart");
            // 
            // mnuSettings
            // 
            this.mnuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSettingsGeneral,
            this.mnuSettingsChannel});
            this.mnuSettings.Name = "mnuSettings";
            resources.ApplyResources(this.mnuSettings, "mnuSettings");
            // 
            // mnuSettingsGeneral
            // 
            this.mnuSettingsGeneral.Name = "mnuSettingsGeneral";
            resources.ApplyResources(this.mnuSettingsGeneral, "mnuSettingsGeneral");
            // 
            // mnuSettingsChannel
            // 
            this.mnuSettingsChannel.Name = "mnuSettingsChannel";
            resources.ApplyResources(this.mnuSettingsChannel, "mnuSettingsChannel");
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpContents});
            this.mnuHelp.Name = "mnuHelp";
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            // 
            // mnuHelpContents
            // 
            this.mnuHelpContents.Name = "mnuHelpContents";
            resources.ApplyResources(this.mnuHelpContents, "mnuHelpContents");
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sslEdition,
            this.sslOutputMethod,
            this.sslStoredCount});
            resources.ApplyResources(this.ssMain, "ssMain");
            this.ssMain.Name = "ssMain";
            // 
            // sslEdition
            // 
            this.sslEdition.Name = "sslEdition";
            resources.ApplyResources(this.sslEdition, "sslEdition");
            // 
            // sslOutputMethod
            // 
            this.sslOutputMethod.Name = "sslOutputMethod";
            resources.ApplyResources(this.sslOutputMethod, "sslOutputMethod");
            // 
            // sslStoredCount
            // 
            this.sslStoredCount.Name = "sslStoredCount";
            resources.ApplyResources(this.sslStoredCount, "sslStoredCount");
            // 
            // pnlChannels
            // 
            this.pnlChannels.AutoScroll = true;
            this.pnlChannels.Dock = System.Windows.Forms.DockStyle.Fill;
            resources.ApplyResources(this.pnlChannels, "pnlChannels");
            this.pnlChannels.Name = "pnlChannels";
            // 
            // tmrMessage
            // 
            this.tmrMessage.Interval = 100;
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlChannels);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.msMain);
            this.MainMenuStrip = this.msMain;
            this.Name = "frmMain";
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuMonitoring;
        private System.Windows.Forms.ToolStripMenuItem mnuMonitoringStart;
        private System.Windows.Forms.ToolStripMenuItem mnuMonitoringStop;
        private System.Windows.Forms.ToolStripMenuItem mnuRecording;
        private System.Windows.Forms.ToolStripMenuItem mnuRecordingStart;
        private System.Windows.Forms.ToolStripMenuItem mnuRecordingStop;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuViewChart;
        private System.Windows.Forms.ToolStripMenuItem mnuSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuSettingsGeneral;
        private System.Windows.Forms.ToolStripMenuItem mnuSettingsChannel;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpContents;
        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripStatusLabel sslEdition;
        private System.Windows.Forms.ToolStripStatusLabel sslOutputMethod;
        private System.Windows.Forms.ToolStripStatusLabel sslStoredCount;
        private System.Windows.Forms.FlowLayoutPanel pnlChannels;
        private System.Windows.Forms.Timer tmrMessage;
    }
}
