namespace Forms
{
    partial class frmGeneralSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGeneralSetting));
            this.pnlControl = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tpRecord = new System.Windows.Forms.TabPage();
            this.numNumberOfRecords = new Forms.NumericBox();
            this.txtBaseFilename = new System.Windows.Forms.TextBox();
            this.lblBaseFileName = new System.Windows.Forms.Label();
            this.lblNumberOfRecords = new System.Windows.Forms.Label();
            this.chkAutomaticLogging = new System.Windows.Forms.CheckBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.lblOutputPath = new System.Windows.Forms.Label();
            this.ddlbOutputMethod = new System.Windows.Forms.ComboBox();
            this.lblOutputMethod = new System.Windows.Forms.Label();
            this.ddlbRecordCycle = new System.Windows.Forms.ComboBox();
            this.lblRecordCycle = new System.Windows.Forms.Label();
            this.tpCorrectionSwitch = new System.Windows.Forms.TabPage();
            this.chkReflectedTrend = new System.Windows.Forms.CheckBox();
            this.grpValueType = new System.Windows.Forms.GroupBox();
            this.rbMassFlowRate = new System.Windows.Forms.RadioButton();
            this.rbVolumetricFlowRate = new System.Windows.Forms.RadioButton();
            this.grpValueContent = new System.Windows.Forms.GroupBox();
            this.grpCorrectionItems = new System.Windows.Forms.GroupBox();
            this.chkAtmospheric = new System.Windows.Forms.CheckBox();
            this.chkPressure = new System.Windows.Forms.CheckBox();
            this.chkTemperature = new System.Windows.Forms.CheckBox();
            this.rbCorrectionFlow = new System.Windows.Forms.RadioButton();
            this.rbActualFlow = new System.Windows.Forms.RadioButton();
            this.tpChart = new System.Windows.Forms.TabPage();
            this.ddlbMaximumPoints = new System.Windows.Forms.ComboBox();
            this.lblMaximumPoints = new System.Windows.Forms.Label();
            this.chkAutomaticRange = new System.Windows.Forms.CheckBox();
            this.ddlbTimeRange = new System.Windows.Forms.ComboBox();
            this.lblTimeRange = new System.Windows.Forms.Label();
            this.grpPressureRange = new System.Windows.Forms.GroupBox();
            this.numPressInterval = new Forms.NumericBox();
            this.lblPressInterval = new System.Windows.Forms.Label();
            this.numPressMaximum = new Forms.NumericBox();
            this.lblPressMaximum = new System.Windows.Forms.Label();
            this.numPressMinimum = new Forms.NumericBox();
            this.lblPressMinimum = new System.Windows.Forms.Label();
            this.grpTemperatureRange = new System.Windows.Forms.GroupBox();
            this.numTempInterval = new Forms.NumericBox();
            this.lblTempInterval = new System.Windows.Forms.Label();
            this.numTempMaximum = new Forms.NumericBox();
            this.lblTempMaximum = new System.Windows.Forms.Label();
            this.numTempMinimum = new Forms.NumericBox();
            this.lblTempMinimum = new System.Windows.Forms.Label();
            this.grpTotalizingRange = new System.Windows.Forms.GroupBox();
            this.numTotalInterval = new Forms.NumericBox();
            this.lblTotalInterval = new System.Windows.Forms.Label();
            this.numTotalMaximum = new Forms.NumericBox();
            this.lblTotalMaximum = new System.Windows.Forms.Label();
            this.numTotalMinimum = new Forms.NumericBox();
            this.lblTotalMinimum = new System.Windows.Forms.Label();
            this.grpInstantaneousRange = new System.Windows.Forms.GroupBox();
            this.numInstInterval = new Forms.NumericBox();
            this.lblInstInterval = new System.Windows.Forms.Label();
            this.numInstMaximum = new Forms.NumericBox();
            this.lblInstMaximum = new System.Windows.Forms.Label();
            this.numInstMinimum = new Forms.NumericBox();
            this.lblInstMinimum = new System.Windows.Forms.Label();
            this.tpSystem = new System.Windows.Forms.TabPage();
            this.ddlbBaseFontName = new System.Windows.Forms.ComboBox();
            this.lblBaseFontName = new System.Windows.Forms.Label();
            this.lblRotationCycleInfo = new System.Windows.Forms.Label();
            this.lblRotationCycle = new System.Windows.Forms.Label();
            this.lblBaseFontSizeUnit = new System.Windows.Forms.Label();
            this.lblMonitoringCycleTimeUnit = new System.Windows.Forms.Label();
            this.lblNumberOfChannels = new System.Windows.Forms.Label();
            this.lblBaseFontSize = new System.Windows.Forms.Label();
            this.lblMonitoringCycleTime = new System.Windows.Forms.Label();
            this.numRotationDividing = new Forms.NumericBox();
            this.numBaseFontSize = new Forms.NumericBox();
            this.numMonitoringCycleTime = new Forms.NumericBox();
            this.numNumberOfChannels = new Forms.NumericBox();
            this.pnlControl.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tpRecord.SuspendLayout();
            this.tpCorrectionSwitch.SuspendLayout();
            this.grpValueType.SuspendLayout();
            this.grpValueContent.SuspendLayout();
            this.grpCorrectionItems.SuspendLayout();
            this.tpChart.SuspendLayout();
            this.grpPressureRange.SuspendLayout();
            this.grpTemperatureRange.SuspendLayout();
            this.grpTotalizingRange.SuspendLayout();
            this.grpInstantaneousRange.SuspendLayout();
            this.tpSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.btnCancel);
            this.pnlControl.Controls.Add(this.btnOk);
            resources.ApplyResources(this.pnlControl, "pnlControl");
            this.pnlControl.Name = "pnlControl";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpRecord);
            this.tabMain.Controls.Add(this.tpCorrectionSwitch);
            this.tabMain.Controls.Add(this.tpChart);
            this.tabMain.Controls.Add(this.tpSystem);
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            // 
            // tpRecord
            // 
            this.tpRecord.Controls.Add(this.numNumberOfRecords);
            this.tpRecord.Controls.Add(this.txtBaseFilename);
            this.tpRecord.Controls.Add(this.lblBaseFileName);
            this.tpRecord.Controls.Add(this.lblNumberOfRecords);
            this.tpRecord.Controls.Add(this.chkAutomaticLogging);
            this.tpRecord.Controls.Add(this.btnBrowse);
            this.tpRecord.Controls.Add(this.txtOutputFolder);
            this.tpRecord.Controls.Add(this.lblOutputPath);
            this.tpRecord.Controls.Add(this.ddlbOutputMethod);
            this.tpRecord.Controls.Add(this.lblOutputMethod);
            this.tpRecord.Controls.Add(this.ddlbRecordCycle);
            this.tpRecord.Controls.Add(this.lblRecordCycle);
            resources.ApplyResources(this.tpRecord, "tpRecord");
            this.tpRecord.Name = "tpRecord";
            this.tpRecord.UseVisualStyleBackColor = true;
            // 
            // numNumberOfRecords
            // 
            this.numNumberOfRecords.DisplayNaN = "NaN (非数値)";
            this.numNumberOfRecords.Format = "N0";
            resources.ApplyResources(this.numNumberOfRecords, "numNumberOfRecords");
            this.numNumberOfRecords.MaxValue = 65535D;
            this.numNumberOfRecords.MinValue = 0D;
            this.numNumberOfRecords.Name = "numNumberOfRecords";
            this.numNumberOfRecords.Value = 0D;
            // 
            // txtBaseFilename
            // 
            resources.ApplyResources(this.txtBaseFilename, "txtBaseFilename");
            this.txtBaseFilename.Name = "txtBaseFilename";
            // 
            // lblBaseFileName
            // 
            resources.ApplyResources(this.lblBaseFileName, "lblBaseFileName");
            this.lblBaseFileName.Name = "lblBaseFileName";
            // 
            // lblNumberOfRecords
            // 
            resources.ApplyResources(this.lblNumberOfRecords, "lblNumberOfRecords");
            this.lblNumberOfRecords.Name = "lblNumberOfRecords";
            // 
            // chkAutomaticLogging
            // 
            resources.ApplyResources(this.chkAutomaticLogging, "chkAutomaticLogging");
            this.chkAutomaticLogging.Name = "chkAutomaticLogging";
            this.chkAutomaticLogging.UseVisualStyleBackColor = true;
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            // 
            // txtOutputFolder
            // 
            resources.ApplyResources(this.txtOutputFolder, "txtOutputFolder");
            this.txtOutputFolder.Name = "txtOutputFolder";
            // 
            // lblOutputPath
            // 
            resources.ApplyResources(this.lblOutputPath, "lblOutputPath");
            this.lblOutputPath.Name = "lblOutputPath";
            // 
            // ddlbOutputMethod
            // 
            this.ddlbOutputMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlbOutputMethod.FormattingEnabled = true;
            resources.ApplyResources(this.ddlbOutputMethod, "ddlbOutputMethod");
            this.ddlbOutputMethod.Name = "ddlbOutputMethod";
            // 
            // lblOutputMethod
            // 
            resources.ApplyResources(this.lblOutputMethod, "lblOutputMethod");
            this.lblOutputMethod.Name = "lblOutputMethod";
            // 
            // ddlbRecordCycle
            // 
            this.ddlbRecordCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlbRecordCycle.FormattingEnabled = true;
            resources.ApplyResources(this.ddlbRecordCycle, "ddlbRecordCycle");
            this.ddlbRecordCycle.Name = "ddlbRecordCycle";
            // 
            // lblRecordCycle
            // 
            resources.ApplyResources(this.lblRecordCycle, "lblRecordCycle");
            this.lblRecordCycle.Name = "lblRecordCycle";
            // 
            // tpCorrectionSwitch
            // 
            this.tpCorrectionSwitch.Controls.Add(this.chkReflectedTrend);
            this.tpCorrectionSwitch.Controls.Add(this.grpValueType);
            this.tpCorrectionSwitch.Controls.Add(this.grpValueContent);
            resources.ApplyResources(this.tpCorrectionSwitch, "tpCorrectionSwitch");
            this.tpCorrectionSwitch.Name = "tpCorrectionSwitch";
            this.tpCorrectionSwitch.UseVisualStyleBackColor = true;
            // 
            // chkReflectedTrend
            // 
            resources.ApplyResources(this.chkReflectedTrend, "chkReflectedTrend");
            this.chkReflectedTrend.Name = "chkReflectedTrend";
            this.chkReflectedTrend.UseVisualStyleBackColor = true;
            // 
            // grpValueType
            // 
            this.grpValueType.Controls.Add(this.rbMassFlowRate);
            this.grpValueType.Controls.Add(this.rbVolumetricFlowRate);
            resources.ApplyResources(this.grpValueType, "grpValueType");
            this.grpValueType.Name = "grpValueType";
            this.grpValueType.TabStop = false;
            // 
            // rbMassFlowRate
            // 
            resources.ApplyResources(this.rbMassFlowRate, "rbMassFlowRate");
            this.rbMassFlowRate.Name = "rbMassFlowRate";
            this.rbMassFlowRate.TabStop = true;
            this.rbMassFlowRate.UseVisualStyleBackColor = true;
            // 
            // rbVolumetricFlowRate
            // 
            resources.ApplyResources(this.rbVolumetricFlowRate, "rbVolumetricFlowRate");
            this.rbVolumetricFlowRate.Name = "rbVolumetricFlowRate";
            this.rbVolumetricFlowRate.TabStop = true;
            this.rbVolumetricFlowRate.UseVisualStyleBackColor = true;
            // 
            // grpValueContent
            // 
            this.grpValueContent.Controls.Add(this.grpCorrectionItems);
            this.grpValueContent.Controls.Add(this.rbCorrectionFlow);
            this.grpValueContent.Controls.Add(this.rbActualFlow);
            resources.ApplyResources(this.grpValueContent, "grpValueContent");
            this.grpValueContent.Name = "grpValueContent";
            this.grpValueContent.TabStop = false;
            // 
            // grpCorrectionItems
            // 
            this.grpCorrectionItems.Controls.Add(this.chkAtmospheric);
            this.grpCorrectionItems.Controls.Add(this.chkPressure);
            this.grpCorrectionItems.Controls.Add(this.chkTemperature);
            resources.ApplyResources(this.grpCorrectionItems, "grpCorrectionItems");
            this.grpCorrectionItems.Name = "grpCorrectionItems";
            this.grpCorrectionItems.TabStop = false;
            // 
            // chkAtmospheric
            // 
            resources.ApplyResources(this.chkAtmospheric, "chkAtmospheric");
            this.chkAtmospheric.Name = "chkAtmospheric";
            this.chkAtmospheric.UseVisualStyleBackColor = true;
            // 
            // chkPressure
            // 
            resources.ApplyResources(this.chkPressure, "chkPressure");
            this.chkPressure.Name = "chkPressure";
            this.chkPressure.UseVisualStyleBackColor = true;
            // 
            // chkTemperature
            // 
            resources.ApplyResources(this.chkTemperature, "chkTemperature");
            this.chkTemperature.Name = "chkTemperature";
            this.chkTemperature.UseVisualStyleBackColor = true;
            // 
            // rbCorrectionFlow
            // 
            resources.ApplyResources(this.rbCorrectionFlow, "rbCorrectionFlow");
            this.rbCorrectionFlow.Name = "rbCorrectionFlow";
            this.rbCorrectionFlow.TabStop = true;
            this.rbCorrectionFlow.UseVisualStyleBackColor = true;
            // 
            // rbActualFlow
            // 
            resources.ApplyResources(this.rbActualFlow, "rbActualFlow");
            this.rbActualFlow.Name = "rbActualFlow";
            this.rbActualFlow.TabStop = true;
            this.rbActualFlow.UseVisualStyleBackColor = true;
            // 
            // tpChart
            // 
            this.tpChart.Controls.Add(this.ddlbMaximumPoints);
            this.tpChart.Controls.Add(this.lblMaximumPoints);
            this.tpChart.Controls.Add(this.chkAutomaticRange);
            this.tpChart.Controls.Add(this.ddlbTimeRange);
            this.tpChart.Controls.Add(this.lblTimeRange);
            this.tpChart.Controls.Add(this.grpPressureRange);
            this.tpChart.Controls.Add(this.grpTemperatureRange);
            this.tpChart.Controls.Add(this.grpTotalizingRange);
            this.tpChart.Controls.Add(this.grpInstantaneousRange);
            resources.ApplyResources(this.tpChart, "tpChart");
            this.tpChart.Name = "tpChart";
            this.tpChart.UseVisualStyleBackColor = true;
            // 
            // ddlbMaximumPoints
            // 
            this.ddlbMaximumPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlbMaximumPoints.FormattingEnabled = true;
            resources.ApplyResources(this.ddlbMaximumPoints, "ddlbMaximumPoints");
            this.ddlbMaximumPoints.Name = "ddlbMaximumPoints";
            // 
            // lblMaximumPoints
            // 
            resources.ApplyResources(this.lblMaximumPoints, "lblMaximumPoints");
            this.lblMaximumPoints.Name = "lblMaximumPoints";
            // 
            // chkAutomaticRange
            // 
            resources.ApplyResources(this.chkAutomaticRange, "chkAutomaticRange");
            this.chkAutomaticRange.Name = "chkAutomaticRange";
            this.chkAutomaticRange.UseVisualStyleBackColor = true;
            // 
            // ddlbTimeRange
            // 
            this.ddlbTimeRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlbTimeRange.FormattingEnabled = true;
            resources.ApplyResources(this.ddlbTimeRange, "ddlbTimeRange");
            this.ddlbTimeRange.Name = "ddlbTimeRange";
            // 
            // lblTimeRange
            // 
            resources.ApplyResources(this.lblTimeRange, "lblTimeRange");
            this.lblTimeRange.Name = "lblTimeRange";
            // 
            // grpPressureRange
            // 
            this.grpPressureRange.Controls.Add(this.numPressInterval);
            this.grpPressureRange.Controls.Add(this.lblPressInterval);
            this.grpPressureRange.Controls.Add(this.numPressMaximum);
            this.grpPressureRange.Controls.Add(this.lblPressMaximum);
            this.grpPressureRange.Controls.Add(this.numPressMinimum);
            this.grpPressureRange.Controls.Add(this.lblPressMinimum);
            resources.ApplyResources(this.grpPressureRange, "grpPressureRange");
            this.grpPressureRange.Name = "grpPressureRange";
            this.grpPressureRange.TabStop = false;
            // 
            // numPressInterval
            // 
            this.numPressInterval.DisplayNaN = "NaN (非数値)";
            this.numPressInterval.Format = "N3";
            resources.ApplyResources(this.numPressInterval, "numPressInterval");
            this.numPressInterval.MaxValue = 100D;
            this.numPressInterval.MinValue = 0.001D;
            this.numPressInterval.Name = "numPressInterval";
            this.numPressInterval.Value = 0.001D;
            // 
            // lblPressInterval
            // 
            resources.ApplyResources(this.lblPressInterval, "lblPressInterval");
            this.lblPressInterval.Name = "lblPressInterval";
            // 
            // numPressMaximum
            // 
            this.numPressMaximum.DisplayNaN = "NaN (非数値)";
            this.numPressMaximum.Format = "N3";
            resources.ApplyResources(this.numPressMaximum, "numPressMaximum");
            this.numPressMaximum.MaxValue = 1000D;
            this.numPressMaximum.MinValue = -1000D;
            this.numPressMaximum.Name = "numPressMaximum";
            this.numPressMaximum.Value = 0D;
            // 
            // lblPressMaximum
            // 
            resources.ApplyResources(this.lblPressMaximum, "lblPressMaximum");
            this.lblPressMaximum.Name = "lblPressMaximum";
            // 
            // numPressMinimum
            // 
            this.numPressMinimum.DisplayNaN = "NaN (非数値)";
            this.numPressMinimum.Format = "N3";
            resources.ApplyResources(this.numPressMinimum, "numPressMinimum");
            this.numPressMinimum.MaxValue = 1000D;
            this.numPressMinimum.MinValue = -1000D;
            this.numPressMinimum.Name = "numPressMinimum";
            this.numPressMinimum.Value = 0D;
            // 
            // lblPressMinimum
            // 
            resources.ApplyResources(this.lblPressMinimum, "lblPressMinimum");
            this.lblPressMinimum.Name = "lblPressMinimum";
            // 
            // grpTemperatureRange
            // 
            this.grpTemperatureRange.Controls.Add(this.numTempInterval);
            this.grpTemperatureRange.Controls.Add(this.lblTempInterval);
            this.grpTemperatureRange.Controls.Add(this.numTempMaximum);
            this.grpTemperatureRange.Controls.Add(this.lblTempMaximum);
            this.grpTemperatureRange.Controls.Add(this.numTempMinimum);
            this.grpTemperatureRange.Controls.Add(this.lblTempMinimum);
            resources.ApplyResources(this.grpTemperatureRange, "grpTemperatureRange");
            this.grpTemperatureRange.Name = "grpTemperatureRange";
            this.grpTemperatureRange.TabStop = false;
            // 
            // numTempInterval
            // 
            this.numTempInterval.DisplayNaN = "NaN (非数値)";
            this.numTempInterval.Format = "N2";
            resources.ApplyResources(this.numTempInterval, "numTempInterval");
            this.numTempInterval.MaxValue = 100D;
            this.numTempInterval.MinValue = 0.01D;
            this.numTempInterval.Name = "numTempInterval";
            this.numTempInterval.Value = 0.01D;
            // 
            // lblTempInterval
            // 
            resources.ApplyResources(this.lblTempInterval, "lblTempInterval");
            this.lblTempInterval.Name = "lblTempInterval";
            // 
            // numTempMaximum
            // 
            this.numTempMaximum.DisplayNaN = "NaN (非数値)";
            this.numTempMaximum.Format = "N2";
            resources.ApplyResources(this.numTempMaximum, "numTempMaximum");
            this.numTempMaximum.MaxValue = 100D;
            this.numTempMaximum.MinValue = -100D;
            this.numTempMaximum.Name = "numTempMaximum";
            this.numTempMaximum.Value = 0D;
            // 
            // lblTempMaximum
            // 
            resources.ApplyResources(this.lblTempMaximum, "lblTempMaximum");
            this.lblTempMaximum.Name = "lblTempMaximum";
            // 
            // numTempMinimum
            // 
            this.numTempMinimum.DisplayNaN = "NaN (非数値)";
            this.numTempMinimum.Format = "N2";
            resources.ApplyResources(this.numTempMinimum, "numTempMinimum");
            this.numTempMinimum.MaxValue = 100D;
            this.numTempMinimum.MinValue = -100D;
            this.numTempMinimum.Name = "numTempMinimum";
            this.numTempMinimum.Value = 0D;
            // 
            // lblTempMinimum
            // 
            resources.ApplyResources(this.lblTempMinimum, "lblTempMinimum");
            this.lblTempMinimum.Name = "lblTempMinimum";
            // 
            // grpTotalizingRange
            // 
            this.grpTotalizingRange.Controls.Add(this.numTotalInterval);
            this.grpTotalizingRange.Controls.Add(this.lblTotalInterval);
            this.grpTotalizingRange.Controls.Add(this.numTotalMaximum);
            this.grpTotalizingRange.Controls.Add(this.lblTotalMaximum);
            this.grpTotalizingRange.Controls.Add(this.numTotalMinimum);
            this.grpTotalizingRange.Controls.Add(this.lblTotalMinimum);
            resources.ApplyResources(this.grpTotalizingRange, "grpTotalizingRange");
            this.grpTotalizingRange.Name = "grpTotalizingRange";
            this.grpTotalizingRange.TabStop = false;
            // 
            // numTotalInterval
            // 
            this.numTotalInterval.DisplayNaN = "NaN (非数値)";
            this.numTotalInterval.Format = "N2";
            resources.ApplyResources(this.numTotalInterval, "numTotalInterval");
            this.numTotalInterval.MaxValue = 1000000D;
            this.numTotalInterval.MinValue = 0.01D;
            this.numTotalInterval.Name = "numTotalInterval";
            this.numTotalInterval.Value = 0.01D;
            // 
            // lblTotalInterval
            // 
            resources.ApplyResources(this.lblTotalInterval, "lblTotalInterval");
            this.lblTotalInterval.Name = "lblTotalInterval";
            // 
            // numTotalMaximum
            // 
            this.numTotalMaximum.DisplayNaN = "NaN (非数値)";
            this.numTotalMaximum.Format = "N2";
            resources.ApplyResources(this.numTotalMaximum, "numTotalMaximum");
            this.numTotalMaximum.MaxValue = 10000000D;
            this.numTotalMaximum.MinValue = 1D;
            this.numTotalMaximum.Name = "numTotalMaximum";
            this.numTotalMaximum.Value = 10D;
            // 
            // lblTotalMaximum
            // 
            resources.ApplyResources(this.lblTotalMaximum, "lblTotalMaximum");
            this.lblTotalMaximum.Name = "lblTotalMaximum";
            // 
            // numTotalMinimum
            // 
            this.numTotalMinimum.DisplayNaN = "NaN (非数値)";
            this.numTotalMinimum.Format = "N2";
            resources.ApplyResources(this.numTotalMinimum, "numTotalMinimum");
            this.numTotalMinimum.MaxValue = 1000000D;
            this.numTotalMinimum.MinValue = 0D;
            this.numTotalMinimum.Name = "numTotalMinimum";
            this.numTotalMinimum.Value = 0D;
            // 
            // lblTotalMinimum
            // 
            resources.ApplyResources(this.lblTotalMinimum, "lblTotalMinimum");
            this.lblTotalMinimum.Name = "lblTotalMinimum";
            // 
            // grpInstantaneousRange
            // 
            this.grpInstantaneousRange.Controls.Add(this.numInstInterval);
            this.grpInstantaneousRange.Controls.Add(this.lblInstInterval);
            this.grpInstantaneousRange.Controls.Add(this.numInstMaximum);
            this.grpInstantaneousRange.Controls.Add(this.lblInstMaximum);
            this.grpInstantaneousRange.Controls.Add(this.numInstMinimum);
            this.grpInstantaneousRange.Controls.Add(this.lblInstMinimum);
            resources.ApplyResources(this.grpInstantaneousRange, "grpInstantaneousRange");
            this.grpInstantaneousRange.Name = "grpInstantaneousRange";
            this.grpInstantaneousRange.TabStop = false;
            // 
            // numInstInterval
            // 
            this.numInstInterval.DisplayNaN = "NaN (非数値)";
            this.numInstInterval.Format = "N2";
            resources.ApplyResources(this.numInstInterval, "numInstInterval");
            this.numInstInterval.MaxValue = 1000000D;
            this.numInstInterval.MinValue = 0.01D;
            this.numInstInterval.Name = "numInstInterval";
            this.numInstInterval.Value = 0.01D;
            // 
            // lblInstInterval
            // 
            resources.ApplyResources(this.lblInstInterval, "lblInstInterval");
            this.lblInstInterval.Name = "lblInstInterval";
            // 
            // numInstMaximum
            // 
            this.numInstMaximum.DisplayNaN = "NaN (非数値)";
            this.numInstMaximum.Format = "N2";
            resources.ApplyResources(this.numInstMaximum, "numInstMaximum");
            this.numInstMaximum.MaxValue = 10000000D;
            this.numInstMaximum.MinValue = 1D;
            this.numInstMaximum.Name = "numInstMaximum";
            this.numInstMaximum.Value = 10D;
            // 
            // lblInstMaximum
            // 
            resources.ApplyResources(this.lblInstMaximum, "lblInstMaximum");
            this.lblInstMaximum.Name = "lblInstMaximum";
            // 
            // numInstMinimum
            // 
            this.numInstMinimum.DisplayNaN = "NaN (非数値)";
            this.numInstMinimum.Format = "N2";
            resources.ApplyResources(this.numInstMinimum, "numInstMinimum");
            this.numInstMinimum.MaxValue = 1000000D;
            this.numInstMinimum.MinValue = 0D;
            this.numInstMinimum.Name = "numInstMinimum";
            this.numInstMinimum.Value = 0D;
            // 
            // lblInstMinimum
            // 
            resources.ApplyResources(this.lblInstMinimum, "lblInstMinimum");
            this.lblInstMinimum.Name = "lblInstMinimum";
            // 
            // tpSystem
            // 
            this.tpSystem.Controls.Add(this.ddlbBaseFontName);
            this.tpSystem.Controls.Add(this.lblBaseFontName);
            this.tpSystem.Controls.Add(this.lblRotationCycleInfo);
            this.tpSystem.Controls.Add(this.lblRotationCycle);
            this.tpSystem.Controls.Add(this.lblBaseFontSizeUnit);
            this.tpSystem.Controls.Add(this.lblMonitoringCycleTimeUnit);
            this.tpSystem.Controls.Add(this.lblNumberOfChannels);
            this.tpSystem.Controls.Add(this.lblBaseFontSize);
            this.tpSystem.Controls.Add(this.lblMonitoringCycleTime);
            this.tpSystem.Controls.Add(this.numRotationDividing);
            this.tpSystem.Controls.Add(this.numBaseFontSize);
            this.tpSystem.Controls.Add(this.numMonitoringCycleTime);
            this.tpSystem.Controls.Add(this.numNumberOfChannels);
            resources.ApplyResources(this.tpSystem, "tpSystem");
            this.tpSystem.Name = "tpSystem";
            this.tpSystem.UseVisualStyleBackColor = true;
            // 
            // ddlbBaseFontName
            // 
            this.ddlbBaseFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlbBaseFontName.FormattingEnabled = true;
            resources.ApplyResources(this.ddlbBaseFontName, "ddlbBaseFontName");
            this.ddlbBaseFontName.Name = "ddlbBaseFontName";
            // 
            // lblBaseFontName
            // 
            resources.ApplyResources(this.lblBaseFontName, "lblBaseFontName");
            this.lblBaseFontName.Name = "lblBaseFontName";
            // 
            // lblRotationCycleInfo
            // 
            resources.ApplyResources(this.lblRotationCycleInfo, "lblRotationCycleInfo");
            this.lblRotationCycleInfo.Name = "lblRotationCycleInfo";
            // 
            // lblRotationCycle
            // 
            resources.ApplyResources(this.lblRotationCycle, "lblRotationCycle");
            this.lblRotationCycle.Name = "lblRotationCycle";
            // 
            // lblBaseFontSizeUnit
            // 
            resources.ApplyResources(this.lblBaseFontSizeUnit, "lblBaseFontSizeUnit");
            this.lblBaseFontSizeUnit.Name = "lblBaseFontSizeUnit";
            // 
            // lblMonitoringCycleTimeUnit
            // 
            resources.ApplyResources(this.lblMonitoringCycleTimeUnit, "lblMonitoringCycleTimeUnit");
            this.lblMonitoringCycleTimeUnit.Name = "lblMonitoringCycleTimeUnit";
            // 
            // lblNumberOfChannels
            // 
            resources.ApplyResources(this.lblNumberOfChannels, "lblNumberOfChannels");
            this.lblNumberOfChannels.Name = "lblNumberOfChannels";
            // 
            // lblBaseFontSize
            // 
            resources.ApplyResources(this.lblBaseFontSize, "lblBaseFontSize");
            this.lblBaseFontSize.Name = "lblBaseFontSize";
            // 
            // lblMonitoringCycleTime
            // 
            resources.ApplyResources(this.lblMonitoringCycleTime, "lblMonitoringCycleTime");
            this.lblMonitoringCycleTime.Name = "lblMonitoringCycleTime";
            // 
            // numRotationDividing
            // 
            this.numRotationDividing.AcceptsReturn = true;
            this.numRotationDividing.DisplayNaN = "NaN (非数値)";
            this.numRotationDividing.Format = "N0";
            resources.ApplyResources(this.numRotationDividing, "numRotationDividing");
            this.numRotationDividing.MaxValue = 10000D;
            this.numRotationDividing.MinValue = 1D;
            this.numRotationDividing.Name = "numRotationDividing";
            this.numRotationDividing.Value = 1D;
            // 
            // numBaseFontSize
            // 
            this.numBaseFontSize.AcceptsReturn = true;
            this.numBaseFontSize.DisplayNaN = "NaN (非数値)";
            this.numBaseFontSize.Format = "N1";
            resources.ApplyResources(this.numBaseFontSize, "numBaseFontSize");
            this.numBaseFontSize.MaxValue = 100D;
            this.numBaseFontSize.MinValue = 1D;
            this.numBaseFontSize.Name = "numBaseFontSize";
            this.numBaseFontSize.Value = 10D;
            // 
            // numMonitoringCycleTime
            // 
            this.numMonitoringCycleTime.AcceptsReturn = true;
            this.numMonitoringCycleTime.DisplayNaN = "NaN (非数値)";
            this.numMonitoringCycleTime.Format = "N0";
            resources.ApplyResources(this.numMonitoringCycleTime, "numMonitoringCycleTime");
            this.numMonitoringCycleTime.MaxValue = 10000D;
            this.numMonitoringCycleTime.MinValue = 10D;
            this.numMonitoringCycleTime.Name = "numMonitoringCycleTime";
            this.numMonitoringCycleTime.Value = 10D;
            // 
            // numNumberOfChannels
            // 
            this.numNumberOfChannels.DisplayNaN = "NaN (非数値)";
            this.numNumberOfChannels.Format = "N0";
            resources.ApplyResources(this.numNumberOfChannels, "numNumberOfChannels");
            this.numNumberOfChannels.MaxValue = 32D;
            this.numNumberOfChannels.MinValue = 1D;
            this.numNumberOfChannels.Name = "numNumberOfChannels";
            this.numNumberOfChannels.Value = 1D;
            // 
            // frmGeneralSetting
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.pnlControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGeneralSetting";
            this.ShowInTaskbar = false;
            this.pnlControl.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tpRecord.ResumeLayout(false);
            this.tpRecord.PerformLayout();
            this.tpCorrectionSwitch.ResumeLayout(false);
            this.tpCorrectionSwitch.PerformLayout();
            this.grpValueType.ResumeLayout(false);
            this.grpValueType.PerformLayout();
            this.grpValueContent.ResumeLayout(false);
            this.grpValueContent.PerformLayout();
            this.grpCorrectionItems.ResumeLayout(false);
            this.grpCorrectionItems.PerformLayout();
            this.tpChart.ResumeLayout(false);
            this.tpChart.PerformLayout();
            this.grpPressureRange.ResumeLayout(false);
            this.grpPressureRange.PerformLayout();
            this.grpTemperatureRange.ResumeLayout(false);
            this.grpTemperatureRange.PerformLayout();
            this.grpTotalizingRange.ResumeLayout(false);
            this.grpTotalizingRange.PerformLayout();
            this.grpInstantaneousRange.ResumeLayout(false);
            this.grpInstantaneousRange.PerformLayout();
            this.tpSystem.ResumeLayout(false);
            this.tpSystem.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tpRecord;
        private System.Windows.Forms.TabPage tpChart;
        private System.Windows.Forms.ComboBox ddlbRecordCycle;
        private System.Windows.Forms.Label lblRecordCycle;
        private System.Windows.Forms.ComboBox ddlbOutputMethod;
        private System.Windows.Forms.Label lblOutputMethod;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtOutputFolder;
        private System.Windows.Forms.Label lblOutputPath;
        private System.Windows.Forms.Label lblNumberOfRecords;
        private System.Windows.Forms.CheckBox chkAutomaticLogging;
        private System.Windows.Forms.TextBox txtBaseFilename;
        private System.Windows.Forms.Label lblBaseFileName;
        private NumericBox numNumberOfRecords;
        private System.Windows.Forms.TabPage tpSystem;
        private System.Windows.Forms.Label lblMonitoringCycleTime;
        private NumericBox numMonitoringCycleTime;
        private NumericBox numNumberOfChannels;
        private System.Windows.Forms.Label lblNumberOfChannels;
        private System.Windows.Forms.Label lblRotationCycleInfo;
        private NumericBox numRotationDividing;
        private System.Windows.Forms.Label lblRotationCycle;
        private System.Windows.Forms.Label lblMonitoringCycleTimeUnit;
        private System.Windows.Forms.CheckBox chkAutomaticRange;
        private System.Windows.Forms.ComboBox ddlbTimeRange;
        private System.Windows.Forms.Label lblTimeRange;
        private System.Windows.Forms.GroupBox grpPressureRange;
        private NumericBox numPressInterval;
        private System.Windows.Forms.Label lblPressInterval;
        private NumericBox numPressMaximum;
        private System.Windows.Forms.Label lblPressMaximum;
        private NumericBox numPressMinimum;
        private System.Windows.Forms.Label lblPressMinimum;
        private System.Windows.Forms.GroupBox grpTemperatureRange;
        private NumericBox numTempInterval;
        private System.Windows.Forms.Label lblTempInterval;
        private NumericBox numTempMaximum;
        private System.Windows.Forms.Label lblTempMaximum;
        private NumericBox numTempMinimum;
        private System.Windows.Forms.Label lblTempMinimum;
        private System.Windows.Forms.GroupBox grpTotalizingRange;
        private NumericBox numTotalInterval;
        private System.Windows.Forms.Label lblTotalInterval;
        private NumericBox numTotalMaximum;
        private System.Windows.Forms.Label lblTotalMaximum;
        private NumericBox numTotalMinimum;
        private System.Windows.Forms.Label lblTotalMinimum;
        private System.Windows.Forms.GroupBox grpInstantaneousRange;
        private NumericBox numInstInterval;
        private System.Windows.Forms.Label lblInstInterval;
        private NumericBox numInstMaximum;
        private System.Windows.Forms.Label lblInstMaximum;
        private NumericBox numInstMinimum;
        private System.Windows.Forms.Label lblInstMinimum;
        private System.Windows.Forms.ComboBox ddlbMaximumPoints;
        private System.Windows.Forms.Label lblMaximumPoints;
        private System.Windows.Forms.TabPage tpCorrectionSwitch;
        private System.Windows.Forms.GroupBox grpValueType;
        private System.Windows.Forms.GroupBox grpValueContent;
        private System.Windows.Forms.RadioButton rbCorrectionFlow;
        private System.Windows.Forms.RadioButton rbActualFlow;
        private System.Windows.Forms.RadioButton rbMassFlowRate;
        private System.Windows.Forms.RadioButton rbVolumetricFlowRate;
        private System.Windows.Forms.CheckBox chkReflectedTrend;
        private System.Windows.Forms.GroupBox grpCorrectionItems;
        private System.Windows.Forms.CheckBox chkAtmospheric;
        private System.Windows.Forms.CheckBox chkPressure;
        private System.Windows.Forms.CheckBox chkTemperature;
        private System.Windows.Forms.ComboBox ddlbBaseFontName;
        private System.Windows.Forms.Label lblBaseFontName;
        private System.Windows.Forms.Label lblBaseFontSizeUnit;
        private System.Windows.Forms.Label lblBaseFontSize;
        private NumericBox numBaseFontSize;
    }
}
