namespace Forms
{
    partial class frmChannelSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChannelSetting));
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tpDevice = new System.Windows.Forms.TabPage();
            this.ddlbDisplay = new System.Windows.Forms.ComboBox();
            this.lblDisplay = new System.Windows.Forms.Label();
            this.ddlbModel = new System.Windows.Forms.ComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.ddlbPort = new System.Windows.Forms.ComboBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.tpCorrectionCondition = new System.Windows.Forms.TabPage();
            this.grpSensorSwitch = new System.Windows.Forms.GroupBox();
            this.chkAtm = new System.Windows.Forms.CheckBox();
            this.chkAux = new System.Windows.Forms.CheckBox();
            this.chkPressure = new System.Windows.Forms.CheckBox();
            this.chkTemperature2 = new System.Windows.Forms.CheckBox();
            this.chkTemperature1 = new System.Windows.Forms.CheckBox();
            this.grpGasDensity = new System.Windows.Forms.GroupBox();
            this.numGasDensity = new NumericBox();
            this.lblGasDensityUnit = new System.Windows.Forms.Label();
            this.grpHumidCorrect = new System.Windows.Forms.GroupBox();
            this.numHumid = new NumericBox();
            this.rbHumid090 = new System.Windows.Forms.RadioButton();
            this.rbHumidOther = new System.Windows.Forms.RadioButton();
            this.rbHumid095 = new System.Windows.Forms.RadioButton();
            this.rbHumid100 = new System.Windows.Forms.RadioButton();
            this.grpVaporization = new System.Windows.Forms.GroupBox();
            this.numVaporization = new NumericBox();
            this.rbVaporizationManual = new System.Windows.Forms.RadioButton();
            this.lblVaporizationUnit = new System.Windows.Forms.Label();
            this.rbVaporizationNo = new System.Windows.Forms.RadioButton();
            this.rbVaporizationYes = new System.Windows.Forms.RadioButton();
            this.grpStdPress = new System.Windows.Forms.GroupBox();
            this.numStdPress = new NumericBox();
            this.rbStdPressOther = new System.Windows.Forms.RadioButton();
            this.lblStdPressUnit = new System.Windows.Forms.Label();
            this.rbStdPress1 = new System.Windows.Forms.RadioButton();
            this.grpStdTemp = new System.Windows.Forms.GroupBox();
            this.numStdTemp = new NumericBox();
            this.rbStdTempOther = new System.Windows.Forms.RadioButton();
            this.lblStdTempUnit = new System.Windows.Forms.Label();
            this.rbStdTemp20 = new System.Windows.Forms.RadioButton();
            this.rbStdTemp0 = new System.Windows.Forms.RadioButton();
            this.grpAtmospheric = new System.Windows.Forms.GroupBox();
            this.numAtm = new NumericBox();
            this.rbAtmAux = new System.Windows.Forms.RadioButton();
            this.lblAtmUnit = new System.Windows.Forms.Label();
            this.rbAtmManual = new System.Windows.Forms.RadioButton();
            this.rbAtmSensor = new System.Windows.Forms.RadioButton();
            this.grpPressure = new System.Windows.Forms.GroupBox();
            this.numPressure = new NumericBox();
            this.lblPressureUnit = new System.Windows.Forms.Label();
            this.rbPressureManual = new System.Windows.Forms.RadioButton();
            this.rbPressureSensor = new System.Windows.Forms.RadioButton();
            this.grpTemperature = new System.Windows.Forms.GroupBox();
            this.numTemperature = new NumericBox();
            this.rbTemperatureAverage = new System.Windows.Forms.RadioButton();
            this.rbTemperatureSensor2 = new System.Windows.Forms.RadioButton();
            this.lblTemperatureUnit = new System.Windows.Forms.Label();
            this.rbTemperatureManual = new System.Windows.Forms.RadioButton();
            this.rbTemperatureSensor1 = new System.Windows.Forms.RadioButton();
            this.tpDeviationCorrection = new System.Windows.Forms.TabPage();
            this.cmDeviation = new ConvertMap();
            this.tpCalibration = new System.Windows.Forms.TabPage();
            this.tabCalibration = new System.Windows.Forms.TabControl();
            this.tpTemperature1 = new System.Windows.Forms.TabPage();
            this.cmTemperature1 = new ConvertMap();
            this.tpTemperature2 = new System.Windows.Forms.TabPage();
            this.cmTemperature2 = new ConvertMap();
            this.tpPressure = new System.Windows.Forms.TabPage();
            this.cmPressure = new ConvertMap();
            this.tpAux = new System.Windows.Forms.TabPage();
            this.cmAux = new ConvertMap();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabMain.SuspendLayout();
            this.tpDevice.SuspendLayout();
            this.tpCorrectionCondition.SuspendLayout();
            this.grpSensorSwitch.SuspendLayout();
            this.grpGasDensity.SuspendLayout();
            this.grpHumidCorrect.SuspendLayout();
            this.grpVaporization.SuspendLayout();
            this.grpStdPress.SuspendLayout();
            this.grpStdTemp.SuspendLayout();
            this.grpAtmospheric.SuspendLayout();
            this.grpPressure.SuspendLayout();
            this.grpTemperature.SuspendLayout();
            this.tpDeviationCorrection.SuspendLayout();
            this.tpCalibration.SuspendLayout();
            this.tabCalibration.SuspendLayout();
            this.tpTemperature1.SuspendLayout();
            this.tpTemperature2.SuspendLayout();
            this.tpPressure.SuspendLayout();
            this.tpAux.SuspendLayout();
            this.pnlControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpDevice);
            this.tabMain.Controls.Add(this.tpCorrectionCondition);
            this.tabMain.Controls.Add(this.tpDeviationCorrection);
            this.tabMain.Controls.Add(this.tpCalibration);
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            // 
            // tpDevice
            // 
            this.tpDevice.Controls.Add(this.ddlbDisplay);
            this.tpDevice.Controls.Add(this.lblDisplay);
            this.tpDevice.Controls.Add(this.ddlbModel);
            this.tpDevice.Controls.Add(this.txtName);
            this.tpDevice.Controls.Add(this.ddlbPort);
            this.tpDevice.Controls.Add(this.lblModel);
            this.tpDevice.Controls.Add(this.lblPort);
            this.tpDevice.Controls.Add(this.lblName);
            resources.ApplyResources(this.tpDevice, "tpDevice");
            this.tpDevice.Name = "tpDevice";
            this.tpDevice.UseVisualStyleBackColor = true;
            // 
            // ddlbDisplay
            // 
            this.ddlbDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlbDisplay.FormattingEnabled = true;
            resources.ApplyResources(this.ddlbDisplay, "ddlbDisplay");
            this.ddlbDisplay.Name = "ddlbDisplay";
            // 
            // lblDisplay
            // 
            resources.ApplyResources(this.lblDisplay, "lblDisplay");
            this.lblDisplay.Name = "lblDisplay";
            // 
            // ddlbModel
            // 
            this.ddlbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlbModel.FormattingEnabled = true;
            resources.ApplyResources(this.ddlbModel, "ddlbModel");
            this.ddlbModel.Name = "ddlbModel";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // ddlbPort
            // 
            this.ddlbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlbPort.FormattingEnabled = true;
            resources.ApplyResources(this.ddlbPort, "ddlbPort");
            this.ddlbPort.Name = "ddlbPort";
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.Name = "lblPort";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // tpCorrectionCondition
            // 
            this.tpCorrectionCondition.Controls.Add(this.grpSensorSwitch);
            this.tpCorrectionCondition.Controls.Add(this.grpGasDensity);
            this.tpCorrectionCondition.Controls.Add(this.grpHumidCorrect);
            this.tpCorrectionCondition.Controls.Add(this.grpVaporization);
            this.tpCorrectionCondition.Controls.Add(this.grpStdPress);
            this.tpCorrectionCondition.Controls.Add(this.grpStdTemp);
            this.tpCorrectionCondition.Controls.Add(this.grpAtmospheric);
            this.tpCorrectionCondition.Controls.Add(this.grpPressure);
            this.tpCorrectionCondition.Controls.Add(this.grpTemperature);
            resources.ApplyResources(this.tpCorrectionCondition, "tpCorrectionCondition");
            this.tpCorrectionCondition.Name = "tpCorrectionCondition";
            this.tpCorrectionCondition.UseVisualStyleBackColor = true;
            // 
            // grpSensorSwitch
            // 
            this.grpSensorSwitch.Controls.Add(this.chkAtm);
            this.grpSensorSwitch.Controls.Add(this.chkAux);
            this.grpSensorSwitch.Controls.Add(this.chkPressure);
            this.grpSensorSwitch.Controls.Add(this.chkTemperature2);
            this.grpSensorSwitch.Controls.Add(this.chkTemperature1);
            resources.ApplyResources(this.grpSensorSwitch, "grpSensorSwitch");
            this.grpSensorSwitch.Name = "grpSensorSwitch";
            this.grpSensorSwitch.TabStop = false;
            // 
            // chkAtm
            // 
            resources.ApplyResources(this.chkAtm, "chkAtm");
            this.chkAtm.Name = "chkAtm";
            this.chkAtm.UseVisualStyleBackColor = true;
            // 
            // chkAux
            // 
            resources.ApplyResources(this.chkAux, "chkAux");
            this.chkAux.Name = "chkAux";
            this.chkAux.UseVisualStyleBackColor = true;
            // 
            // chkPressure
            // 
            resources.ApplyResources(this.chkPressure, "chkPressure");
            this.chkPressure.Name = "chkPressure";
            this.chkPressure.UseVisualStyleBackColor = true;
            // 
            // chkTemperature2
            // 
            resources.ApplyResources(this.chkTemperature2, "chkTemperature2");
            this.chkTemperature2.Name = "chkTemperature2";
            this.chkTemperature2.UseVisualStyleBackColor = true;
            // 
            // chkTemperature1
            // 
            resources.ApplyResources(this.chkTemperature1, "chkTemperature1");
            this.chkTemperature1.Name = "chkTemperature1";
            this.chkTemperature1.UseVisualStyleBackColor = true;
            // 
            // grpGasDensity
            // 
            this.grpGasDensity.Controls.Add(this.numGasDensity);
            this.grpGasDensity.Controls.Add(this.lblGasDensityUnit);
            resources.ApplyResources(this.grpGasDensity, "grpGasDensity");
            this.grpGasDensity.Name = "grpGasDensity";
            this.grpGasDensity.TabStop = false;
            // 
            // numGasDensity
            // 
            this.numGasDensity.DisplayNaN = "non";
            this.numGasDensity.Format = "N3";
            resources.ApplyResources(this.numGasDensity, "numGasDensity");
            this.numGasDensity.MaxValue = 10000D;
            this.numGasDensity.MinValue = 0D;
            this.numGasDensity.Name = "numGasDensity";
            this.numGasDensity.Value = 0D;
            // 
            // lblGasDensityUnit
            // 
            resources.ApplyResources(this.lblGasDensityUnit, "lblGasDensityUnit");
            this.lblGasDensityUnit.Name = "lblGasDensityUnit";
            // 
            // grpHumidCorrect
            // 
            this.grpHumidCorrect.Controls.Add(this.numHumid);
            this.grpHumidCorrect.Controls.Add(this.rbHumid090);
            this.grpHumidCorrect.Controls.Add(this.rbHumidOther);
            this.grpHumidCorrect.Controls.Add(this.rbHumid095);
            this.grpHumidCorrect.Controls.Add(this.rbHumid100);
            resources.ApplyResources(this.grpHumidCorrect, "grpHumidCorrect");
            this.grpHumidCorrect.Name = "grpHumidCorrect";
            this.grpHumidCorrect.TabStop = false;
            // 
            // numHumid
            // 
            this.numHumid.DisplayNaN = "non";
            this.numHumid.Format = "N2";
            resources.ApplyResources(this.numHumid, "numHumid");
            this.numHumid.MaxValue = 10D;
            this.numHumid.MinValue = 0D;
            this.numHumid.Name = "numHumid";
            this.numHumid.Value = 0D;
            // 
            // rbHumid090
            // 
            resources.ApplyResources(this.rbHumid090, "rbHumid090");
            this.rbHumid090.Name = "rbHumid090";
            this.rbHumid090.TabStop = true;
            this.rbHumid090.UseVisualStyleBackColor = true;
            // 
            // rbHumidOther
            // 
            resources.ApplyResources(this.rbHumidOther, "rbHumidOther");
            this.rbHumidOther.Name = "rbHumidOther";
            this.rbHumidOther.TabStop = true;
            this.rbHumidOther.UseVisualStyleBackColor = true;
            // 
            // rbHumid095
            // 
            resources.ApplyResources(this.rbHumid095, "rbHumid095");
            this.rbHumid095.Name = "rbHumid095";
            this.rbHumid095.TabStop = true;
            this.rbHumid095.UseVisualStyleBackColor = true;
            // 
            // rbHumid100
            // 
            resources.ApplyResources(this.rbHumid100, "rbHumid100");
            this.rbHumid100.Name = "rbHumid100";
            this.rbHumid100.TabStop = true;
            this.rbHumid100.UseVisualStyleBackColor = true;
            // 
            // grpVaporization
            // 
            this.grpVaporization.Controls.Add(this.numVaporization);
            this.grpVaporization.Controls.Add(this.rbVaporizationManual);
            this.grpVaporization.Controls.Add(this.lblVaporizationUnit);
            this.grpVaporization.Controls.Add(this.rbVaporizationNo);
            this.grpVaporization.Controls.Add(this.rbVaporizationYes);
            resources.ApplyResources(this.grpVaporization, "grpVaporization");
            this.grpVaporization.Name = "grpVaporization";
            this.grpVaporization.TabStop = false;
            // 
            // numVaporization
            // 
            this.numVaporization.DisplayNaN = "non";
            this.numVaporization.Format = "N3";
            resources.ApplyResources(this.numVaporization, "numVaporization");
            this.numVaporization.MaxValue = 10000D;
            this.numVaporization.MinValue = 0D;
            this.numVaporization.Name = "numVaporization";
            this.numVaporization.Value = 0D;
            // 
            // rbVaporizationManual
            // 
            resources.ApplyResources(this.rbVaporizationManual, "rbVaporizationManual");
            this.rbVaporizationManual.Name = "rbVaporizationManual";
            this.rbVaporizationManual.TabStop = true;
            this.rbVaporizationManual.UseVisualStyleBackColor = true;
            // 
            // lblVaporizationUnit
            // 
            resources.ApplyResources(this.lblVaporizationUnit, "lblVaporizationUnit");
            this.lblVaporizationUnit.Name = "lblVaporizationUnit";
            // 
            // rbVaporizationNo
            // 
            resources.ApplyResources(this.rbVaporizationNo, "rbVaporizationNo");
            this.rbVaporizationNo.Name = "rbVaporizationNo";
            this.rbVaporizationNo.TabStop = true;
            this.rbVaporizationNo.UseVisualStyleBackColor = true;
            // 
            // rbVaporizationYes
            // 
            resources.ApplyResources(this.rbVaporizationYes, "rbVaporizationYes");
            this.rbVaporizationYes.Name = "rbVaporizationYes";
            this.rbVaporizationYes.TabStop = true;
            this.rbVaporizationYes.UseVisualStyleBackColor = true;
            // 
            // grpStdPress
            // 
            this.grpStdPress.Controls.Add(this.numStdPress);
            this.grpStdPress.Controls.Add(this.rbStdPressOther);
            this.grpStdPress.Controls.Add(this.lblStdPressUnit);
            this.grpStdPress.Controls.Add(this.rbStdPress1);
            resources.ApplyResources(this.grpStdPress, "grpStdPress");
            this.grpStdPress.Name = "grpStdPress";
            this.grpStdPress.TabStop = false;
            // 
            // numStdPress
            // 
            this.numStdPress.DisplayNaN = "non";
            this.numStdPress.Format = "N3";
            resources.ApplyResources(this.numStdPress, "numStdPress");
            this.numStdPress.MaxValue = 10000D;
            this.numStdPress.MinValue = 0D;
            this.numStdPress.Name = "numStdPress";
            this.numStdPress.Value = 1D;
            // 
            // rbStdPressOther
            // 
            resources.ApplyResources(this.rbStdPressOther, "rbStdPressOther");
            this.rbStdPressOther.Name = "rbStdPressOther";
            this.rbStdPressOther.TabStop = true;
            this.rbStdPressOther.UseVisualStyleBackColor = true;
            // 
            // lblStdPressUnit
            // 
            resources.ApplyResources(this.lblStdPressUnit, "lblStdPressUnit");
            this.lblStdPressUnit.Name = "lblStdPressUnit";
            // 
            // rbStdPress1
            // 
            resources.ApplyResources(this.rbStdPress1, "rbStdPress1");
            this.rbStdPress1.Name = "rbStdPress1";
            this.rbStdPress1.TabStop = true;
            this.rbStdPress1.UseVisualStyleBackColor = true;
            // 
            // grpStdTemp
            // 
            this.grpStdTemp.Controls.Add(this.numStdTemp);
            this.grpStdTemp.Controls.Add(this.rbStdTempOther);
            this.grpStdTemp.Controls.Add(this.lblStdTempUnit);
            this.grpStdTemp.Controls.Add(this.rbStdTemp20);
            this.grpStdTemp.Controls.Add(this.rbStdTemp0);
            resources.ApplyResources(this.grpStdTemp, "grpStdTemp");
            this.grpStdTemp.Name = "grpStdTemp";
            this.grpStdTemp.TabStop = false;
            // 
            // numStdTemp
            // 
            this.numStdTemp.DisplayNaN = "non";
            this.numStdTemp.Format = "N2";
            resources.ApplyResources(this.numStdTemp, "numStdTemp");
            this.numStdTemp.MaxValue = 400D;
            this.numStdTemp.MinValue = -300D;
            this.numStdTemp.Name = "numStdTemp";
            this.numStdTemp.Value = 0D;
            // 
            // rbStdTempOther
            // 
            resources.ApplyResources(this.rbStdTempOther, "rbStdTempOther");
            this.rbStdTempOther.Name = "rbStdTempOther";
            this.rbStdTempOther.TabStop = true;
            this.rbStdTempOther.UseVisualStyleBackColor = true;
            // 
            // lblStdTempUnit
            // 
            resources.ApplyResources(this.lblStdTempUnit, "lblStdTempUnit");
            this.lblStdTempUnit.Name = "lblStdTempUnit";
            // 
            // rbStdTemp20
            // 
            resources.ApplyResources(this.rbStdTemp20, "rbStdTemp20");
            this.rbStdTemp20.Name = "rbStdTemp20";
            this.rbStdTemp20.TabStop = true;
            this.rbStdTemp20.UseVisualStyleBackColor = true;
            // 
            // rbStdTemp0
            // 
            resources.ApplyResources(this.rbStdTemp0, "rbStdTemp0");
            this.rbStdTemp0.Name = "rbStdTemp0";
            this.rbStdTemp0.TabStop = true;
            this.rbStdTemp0.UseVisualStyleBackColor = true;
            // 
            // grpAtmospheric
            // 
            this.grpAtmospheric.Controls.Add(this.numAtm);
            this.grpAtmospheric.Controls.Add(this.rbAtmAux);
            this.grpAtmospheric.Controls.Add(this.lblAtmUnit);
            this.grpAtmospheric.Controls.Add(this.rbAtmManual);
            this.grpAtmospheric.Controls.Add(this.rbAtmSensor);
            resources.ApplyResources(this.grpAtmospheric, "grpAtmospheric");
            this.grpAtmospheric.Name = "grpAtmospheric";
            this.grpAtmospheric.TabStop = false;
            // 
            // numAtm
            // 
            this.numAtm.DisplayNaN = "non";
            this.numAtm.Format = "N3";
            resources.ApplyResources(this.numAtm, "numAtm");
            this.numAtm.MaxValue = 10000D;
            this.numAtm.MinValue = 0D;
            this.numAtm.Name = "numAtm";
            this.numAtm.Value = 0.1D;
            // 
            // rbAtmAux
            // 
            resources.ApplyResources(this.rbAtmAux, "rbAtmAux");
            this.rbAtmAux.Name = "rbAtmAux";
            this.rbAtmAux.TabStop = true;
            this.rbAtmAux.UseVisualStyleBackColor = true;
            // 
            // lblAtmUnit
            // 
            resources.ApplyResources(this.lblAtmUnit, "lblAtmUnit");
            this.lblAtmUnit.Name = "lblAtmUnit";
            // 
            // rbAtmManual
            // 
            resources.ApplyResources(this.rbAtmManual, "rbAtmManual");
            this.rbAtmManual.Name = "rbAtmManual";
            this.rbAtmManual.TabStop = true;
            this.rbAtmManual.UseVisualStyleBackColor = true;
            // 
            // rbAtmSensor
            // 
            resources.ApplyResources(this.rbAtmSensor, "rbAtmSensor");
            this.rbAtmSensor.Name = "rbAtmSensor";
            this.rbAtmSensor.TabStop = true;
            this.rbAtmSensor.UseVisualStyleBackColor = true;
            // 
            // grpPressure
            // 
            this.grpPressure.Controls.Add(this.numPressure);
            this.grpPressure.Controls.Add(this.lblPressureUnit);
            this.grpPressure.Controls.Add(this.rbPressureManual);
            this.grpPressure.Controls.Add(this.rbPressureSensor);
            resources.ApplyResources(this.grpPressure, "grpPressure");
            this.grpPressure.Name = "grpPressure";
            this.grpPressure.TabStop = false;
            // 
            // numPressure
            // 
            this.numPressure.DisplayNaN = "non";
            this.numPressure.Format = "N3";
            resources.ApplyResources(this.numPressure, "numPressure");
            this.numPressure.MaxValue = 10000D;
            this.numPressure.MinValue = 0D;
            this.numPressure.Name = "numPressure";
            this.numPressure.Value = 1D;
            // 
            // lblPressureUnit
            // 
            resources.ApplyResources(this.lblPressureUnit, "lblPressureUnit");
            this.lblPressureUnit.Name = "lblPressureUnit";
            // 
            // rbPressureManual
            // 
            resources.ApplyResources(this.rbPressureManual, "rbPressureManual");
            this.rbPressureManual.Name = "rbPressureManual";
            this.rbPressureManual.TabStop = true;
            this.rbPressureManual.UseVisualStyleBackColor = true;
            // 
            // rbPressureSensor
            // 
            resources.ApplyResources(this.rbPressureSensor, "rbPressureSensor");
            this.rbPressureSensor.Name = "rbPressureSensor";
            this.rbPressureSensor.TabStop = true;
            this.rbPressureSensor.UseVisualStyleBackColor = true;
            // 
            // grpTemperature
            // 
            this.grpTemperature.Controls.Add(this.numTemperature);
            this.grpTemperature.Controls.Add(this.rbTemperatureAverage);
            this.grpTemperature.Controls.Add(this.rbTemperatureSensor2);
            this.grpTemperature.Controls.Add(this.lblTemperatureUnit);
            this.grpTemperature.Controls.Add(this.rbTemperatureManual);
            this.grpTemperature.Controls.Add(this.rbTemperatureSensor1);
            resources.ApplyResources(this.grpTemperature, "grpTemperature");
            this.grpTemperature.Name = "grpTemperature";
            this.grpTemperature.TabStop = false;
            // 
            // numTemperature
            // 
            this.numTemperature.DisplayNaN = "non";
            this.numTemperature.Format = "N2";
            resources.ApplyResources(this.numTemperature, "numTemperature");
            this.numTemperature.MaxValue = 400D;
            this.numTemperature.MinValue = -300D;
            this.numTemperature.Name = "numTemperature";
            this.numTemperature.Value = 0D;
            // 
            // rbTemperatureAverage
            // 
            resources.ApplyResources(this.rbTemperatureAverage, "rbTemperatureAverage");
            this.rbTemperatureAverage.Name = "rbTemperatureAverage";
            this.rbTemperatureAverage.TabStop = true;
            this.rbTemperatureAverage.UseVisualStyleBackColor = true;
            // 
            // rbTemperatureSensor2
            // 
            resources.ApplyResources(this.rbTemperatureSensor2, "rbTemperatureSensor2");
            this.rbTemperatureSensor2.Name = "rbTemperatureSensor2";
            this.rbTemperatureSensor2.TabStop = true;
            this.rbTemperatureSensor2.UseVisualStyleBackColor = true;
            // 
            // lblTemperatureUnit
            // 
            resources.ApplyResources(this.lblTemperatureUnit, "lblTemperatureUnit");
            this.lblTemperatureUnit.Name = "lblTemperatureUnit";
            // 
            // rbTemperatureManual
            // 
            resources.ApplyResources(this.rbTemperatureManual, "rbTemperatureManual");
            this.rbTemperatureManual.Name = "rbTemperatureManual";
            this.rbTemperatureManual.TabStop = true;
            this.rbTemperatureManual.UseVisualStyleBackColor = true;
            // 
            // rbTemperatureSensor1
            // 
            resources.ApplyResources(this.rbTemperatureSensor1, "rbTemperatureSensor1");
            this.rbTemperatureSensor1.Name = "rbTemperatureSensor1";
            this.rbTemperatureSensor1.TabStop = true;
            this.rbTemperatureSensor1.UseVisualStyleBackColor = true;
            // 
            // tpDeviationCorrection
            // 
            this.tpDeviationCorrection.Controls.Add(this.cmDeviation);
            resources.ApplyResources(this.tpDeviationCorrection, "tpDeviationCorrection");
            this.tpDeviationCorrection.Name = "tpDeviationCorrection";
            this.tpDeviationCorrection.UseVisualStyleBackColor = true;
            // 
            // cmDeviation
            // 
            resources.ApplyResources(this.cmDeviation, "cmDeviation");
            this.cmDeviation.IndexHeader = "Index";
            this.cmDeviation.KeyFormat = "";
            this.cmDeviation.KeyHeader = "Key";
            this.cmDeviation.Name = "cmDeviation";
            this.cmDeviation.ValueFormat = "";
            this.cmDeviation.ValueHeader = "Value";
            // 
            // tpCalibration
            // 
            this.tpCalibration.Controls.Add(this.tabCalibration);
            resources.ApplyResources(this.tpCalibration, "tpCalibration");
            this.tpCalibration.Name = "tpCalibration";
            this.tpCalibration.UseVisualStyleBackColor = true;
            // 
            // tabCalibration
            // 
            this.tabCalibration.Controls.Add(this.tpTemperature1);
            this.tabCalibration.Controls.Add(this.tpTemperature2);
            this.tabCalibration.Controls.Add(this.tpPressure);
            this.tabCalibration.Controls.Add(this.tpAux);
            resources.ApplyResources(this.tabCalibration, "tabCalibration");
            this.tabCalibration.Name = "tabCalibration";
            this.tabCalibration.SelectedIndex = 0;
            // 
            // tpTemperature1
            // 
            this.tpTemperature1.Controls.Add(this.cmTemperature1);
            resources.ApplyResources(this.tpTemperature1, "tpTemperature1");
            this.tpTemperature1.Name = "tpTemperature1";
            this.tpTemperature1.UseVisualStyleBackColor = true;
            // 
            // cmTemperature1
            // 
            resources.ApplyResources(this.cmTemperature1, "cmTemperature1");
            this.cmTemperature1.IndexHeader = "Index";
            this.cmTemperature1.KeyFormat = "";
            this.cmTemperature1.KeyHeader = "Key";
            this.cmTemperature1.Name = "cmTemperature1";
            this.cmTemperature1.ValueFormat = "";
            this.cmTemperature1.ValueHeader = "Value";
            // 
            // tpTemperature2
            // 
            this.tpTemperature2.Controls.Add(this.cmTemperature2);
            resources.ApplyResources(this.tpTemperature2, "tpTemperature2");
            this.tpTemperature2.Name = "tpTemperature2";
            this.tpTemperature2.UseVisualStyleBackColor = true;
            // 
            // cmTemperature2
            // 
            resources.ApplyResources(this.cmTemperature2, "cmTemperature2");
            this.cmTemperature2.IndexHeader = "Index";
            this.cmTemperature2.KeyFormat = "";
            this.cmTemperature2.KeyHeader = "Key";
            this.cmTemperature2.Name = "cmTemperature2";
            this.cmTemperature2.ValueFormat = "";
            this.cmTemperature2.ValueHeader = "Value";
            // 
            // tpPressure
            // 
            this.tpPressure.Controls.Add(this.cmPressure);
            resources.ApplyResources(this.tpPressure, "tpPressure");
            this.tpPressure.Name = "tpPressure";
            this.tpPressure.UseVisualStyleBackColor = true;
            // 
            // cmPressure
            // 
            resources.ApplyResources(this.cmPressure, "cmPressure");
            this.cmPressure.IndexHeader = "Index";
            this.cmPressure.KeyFormat = "";
            this.cmPressure.KeyHeader = "Key";
            this.cmPressure.Name = "cmPressure";
            this.cmPressure.ValueFormat = "";
            this.cmPressure.ValueHeader = "Value";
            // 
            // tpAux
            // 
            this.tpAux.Controls.Add(this.cmAux);
            resources.ApplyResources(this.tpAux, "tpAux");
            this.tpAux.Name = "tpAux";
            this.tpAux.UseVisualStyleBackColor = true;
            // 
            // cmAux
            // 
            resources.ApplyResources(this.cmAux, "cmAux");
            this.cmAux.IndexHeader = "Index";
            this.cmAux.KeyFormat = "";
            this.cmAux.KeyHeader = "Key";
            this.cmAux.Name = "cmAux";
            this.cmAux.ValueFormat = "";
            this.cmAux.ValueHeader = "Value";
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
            // frmChannelSetting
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
            this.Name = "frmChannelSetting";
            this.ShowInTaskbar = false;
            this.tabMain.ResumeLayout(false);
            this.tpDevice.ResumeLayout(false);
            this.tpDevice.PerformLayout();
            this.tpCorrectionCondition.ResumeLayout(false);
            this.grpSensorSwitch.ResumeLayout(false);
            this.grpSensorSwitch.PerformLayout();
            this.grpGasDensity.ResumeLayout(false);
            this.grpGasDensity.PerformLayout();
            this.grpHumidCorrect.ResumeLayout(false);
            this.grpHumidCorrect.PerformLayout();
            this.grpVaporization.ResumeLayout(false);
            this.grpVaporization.PerformLayout();
            this.grpStdPress.ResumeLayout(false);
            this.grpStdPress.PerformLayout();
            this.grpStdTemp.ResumeLayout(false);
            this.grpStdTemp.PerformLayout();
            this.grpAtmospheric.ResumeLayout(false);
            this.grpAtmospheric.PerformLayout();
            this.grpPressure.ResumeLayout(false);
            this.grpPressure.PerformLayout();
            this.grpTemperature.ResumeLayout(false);
            this.grpTemperature.PerformLayout();
            this.tpDeviationCorrection.ResumeLayout(false);
            this.tpCalibration.ResumeLayout(false);
            this.tabCalibration.ResumeLayout(false);
            this.tpTemperature1.ResumeLayout(false);
            this.tpTemperature2.ResumeLayout(false);
            this.tpPressure.ResumeLayout(false);
            this.tpAux.ResumeLayout(false);
            this.pnlControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tpDevice;
        private System.Windows.Forms.TabPage tpCorrectionCondition;
        private System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabPage tpDeviationCorrection;
        private System.Windows.Forms.TabPage tpCalibration;
        private System.Windows.Forms.TabControl tabCalibration;
        private System.Windows.Forms.TabPage tpTemperature1;
        private System.Windows.Forms.TabPage tpTemperature2;
        private System.Windows.Forms.TabPage tpPressure;
        private System.Windows.Forms.TabPage tpAux;
        private ConvertMap cmTemperature1;
        private ConvertMap cmDeviation;
        private System.Windows.Forms.ComboBox ddlbModel;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox ddlbPort;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox grpAtmospheric;
        private System.Windows.Forms.Label lblAtmUnit;
        private System.Windows.Forms.RadioButton rbAtmManual;
        private System.Windows.Forms.RadioButton rbAtmSensor;
        private System.Windows.Forms.GroupBox grpPressure;
        private System.Windows.Forms.Label lblPressureUnit;
        private System.Windows.Forms.RadioButton rbPressureManual;
        private System.Windows.Forms.RadioButton rbPressureSensor;
        private System.Windows.Forms.GroupBox grpTemperature;
        private System.Windows.Forms.Label lblTemperatureUnit;
        private System.Windows.Forms.RadioButton rbTemperatureManual;
        private System.Windows.Forms.RadioButton rbTemperatureSensor1;
        private System.Windows.Forms.GroupBox grpHumidCorrect;
        private System.Windows.Forms.RadioButton rbHumid090;
        private System.Windows.Forms.RadioButton rbHumidOther;
        private System.Windows.Forms.RadioButton rbHumid095;
        private System.Windows.Forms.RadioButton rbHumid100;
        private System.Windows.Forms.GroupBox grpVaporization;
        private System.Windows.Forms.RadioButton rbVaporizationManual;
        private System.Windows.Forms.Label lblVaporizationUnit;
        private System.Windows.Forms.RadioButton rbVaporizationNo;
        private System.Windows.Forms.RadioButton rbVaporizationYes;
        private System.Windows.Forms.GroupBox grpStdPress;
        private System.Windows.Forms.RadioButton rbStdPressOther;
        private System.Windows.Forms.Label lblStdPressUnit;
        private System.Windows.Forms.RadioButton rbStdPress1;
        private System.Windows.Forms.GroupBox grpStdTemp;
        private System.Windows.Forms.RadioButton rbStdTempOther;
        private System.Windows.Forms.Label lblStdTempUnit;
        private System.Windows.Forms.RadioButton rbStdTemp20;
        private System.Windows.Forms.RadioButton rbStdTemp0;
        private System.Windows.Forms.RadioButton rbTemperatureSensor2;
        private System.Windows.Forms.RadioButton rbAtmAux;
        private System.Windows.Forms.GroupBox grpSensorSwitch;
        private System.Windows.Forms.CheckBox chkAtm;
        private System.Windows.Forms.CheckBox chkAux;
        private System.Windows.Forms.CheckBox chkPressure;
        private System.Windows.Forms.CheckBox chkTemperature2;
        private System.Windows.Forms.CheckBox chkTemperature1;
        private System.Windows.Forms.GroupBox grpGasDensity;
        private System.Windows.Forms.Label lblGasDensityUnit;
        private System.Windows.Forms.RadioButton rbTemperatureAverage;
        private ConvertMap cmTemperature2;
        private ConvertMap cmAux;
        private NumericBox numGasDensity;
        private NumericBox numHumid;
        private NumericBox numVaporization;
        private NumericBox numStdPress;
        private NumericBox numStdTemp;
        private NumericBox numAtm;
        private NumericBox numPressure;
        private NumericBox numTemperature;
        private System.Windows.Forms.ComboBox ddlbDisplay;
        private System.Windows.Forms.Label lblDisplay;
        private ConvertMap cmPressure;
    }
}
