namespace Forms {
    partial class ChannelInfoCondition {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelInfoCondition));
			this.lblAtmPress = new System.Windows.Forms.Label();
			this.lblPressure = new System.Windows.Forms.Label();
			this.lblPressureUnit = new System.Windows.Forms.Label();
			this.lblAtmPressUnit = new System.Windows.Forms.Label();
			this.lblTemperatureUnit = new System.Windows.Forms.Label();
			this.lblTemperature = new System.Windows.Forms.Label();
			this.lblStdPress = new System.Windows.Forms.Label();
			this.lblStdPressUnit = new System.Windows.Forms.Label();
			this.lblStdTempUnit = new System.Windows.Forms.Label();
			this.lblStdTemp = new System.Windows.Forms.Label();
			this.grpSensorValues = new System.Windows.Forms.GroupBox();
			this.lblAux = new System.Windows.Forms.Label();
			this.numAux = new Forms.NumericBox();
			this.numAtmSensor = new Forms.NumericBox();
			this.lblAuxUnit = new System.Windows.Forms.Label();
			this.lblAtmSensorUnit = new System.Windows.Forms.Label();
			this.lblAtmSensor = new System.Windows.Forms.Label();
			this.lblPressureSensor = new System.Windows.Forms.Label();
			this.lblTemperatureSensor2 = new System.Windows.Forms.Label();
			this.numPressureSensor = new Forms.NumericBox();
			this.numTemperatureSensor2 = new Forms.NumericBox();
			this.numTemperatureSensor1 = new Forms.NumericBox();
			this.lblTemperatureSensor2Unit = new System.Windows.Forms.Label();
			this.lblPressureSensorUnit = new System.Windows.Forms.Label();
			this.lblTemperatureSensor1Unit = new System.Windows.Forms.Label();
			this.lblTemperatureSensor1 = new System.Windows.Forms.Label();
			this.numStdPress = new Forms.NumericBox();
			this.numStdTemp = new Forms.NumericBox();
			this.numAtmPress = new Forms.NumericBox();
			this.numPressure = new Forms.NumericBox();
			this.numTemperature = new Forms.NumericBox();
			this.grpSensorValues.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblAtmPress
			// 
			resources.ApplyResources(this.lblAtmPress, "lblAtmPress");
			this.lblAtmPress.Name = "lblAtmPress";
			// 
			// lblPressure
			// 
			resources.ApplyResources(this.lblPressure, "lblPressure");
			this.lblPressure.Name = "lblPressure";
			// 
			// lblPressureUnit
			// 
			resources.ApplyResources(this.lblPressureUnit, "lblPressureUnit");
			this.lblPressureUnit.Name = "lblPressureUnit";
			// 
			// lblAtmPressUnit
			// 
			resources.ApplyResources(this.lblAtmPressUnit, "lblAtmPressUnit");
			this.lblAtmPressUnit.Name = "lblAtmPressUnit";
			// 
			// lblTemperatureUnit
			// 
			resources.ApplyResources(this.lblTemperatureUnit, "lblTemperatureUnit");
			this.lblTemperatureUnit.Name = "lblTemperatureUnit";
			// 
			// lblTemperature
			// 
			resources.ApplyResources(this.lblTemperature, "lblTemperature");
			this.lblTemperature.Name = "lblTemperature";
			// 
			// lblStdPress
			// 
			resources.ApplyResources(this.lblStdPress, "lblStdPress");
			this.lblStdPress.Name = "lblStdPress";
			// 
			// lblStdPressUnit
			// 
			resources.ApplyResources(this.lblStdPressUnit, "lblStdPressUnit");
			this.lblStdPressUnit.Name = "lblStdPressUnit";
			// 
			// lblStdTempUnit
			// 
			resources.ApplyResources(this.lblStdTempUnit, "lblStdTempUnit");
			this.lblStdTempUnit.Name = "lblStdTempUnit";
			// 
			// lblStdTemp
			// 
			resources.ApplyResources(this.lblStdTemp, "lblStdTemp");
			this.lblStdTemp.Name = "lblStdTemp";
			// 
			// grpSensorValues
			// 
			this.grpSensorValues.Controls.Add(this.lblAux);
			this.grpSensorValues.Controls.Add(this.numAux);
			this.grpSensorValues.Controls.Add(this.numAtmSensor);
			this.grpSensorValues.Controls.Add(this.lblAuxUnit);
			this.grpSensorValues.Controls.Add(this.lblAtmSensorUnit);
			this.grpSensorValues.Controls.Add(this.lblAtmSensor);
			this.grpSensorValues.Controls.Add(this.lblPressureSensor);
			this.grpSensorValues.Controls.Add(this.lblTemperatureSensor2);
			this.grpSensorValues.Controls.Add(this.numPressureSensor);
			this.grpSensorValues.Controls.Add(this.numTemperatureSensor2);
			this.grpSensorValues.Controls.Add(this.numTemperatureSensor1);
			this.grpSensorValues.Controls.Add(this.lblTemperatureSensor2Unit);
			this.grpSensorValues.Controls.Add(this.lblPressureSensorUnit);
			this.grpSensorValues.Controls.Add(this.lblTemperatureSensor1Unit);
			this.grpSensorValues.Controls.Add(this.lblTemperatureSensor1);
			resources.ApplyResources(this.grpSensorValues, "grpSensorValues");
			this.grpSensorValues.Name = "grpSensorValues";
			this.grpSensorValues.TabStop = false;
			// 
			// lblAux
			// 
			resources.ApplyResources(this.lblAux, "lblAux");
			this.lblAux.Name = "lblAux";
			// 
			// numAux
			// 
			this.numAux.DisplayNaN = "non";
			this.numAux.Format = "N2";
			resources.ApplyResources(this.numAux, "numAux");
			this.numAux.MaxValue = ((double)(1000));
			this.numAux.MinValue = ((double)(-1000));
			this.numAux.Name = "numAux";
			this.numAux.ReadOnly = true;
			this.numAux.TabStop = false;
			this.numAux.Value = 0;
			// 
			// numAtmSensor
			// 
			this.numAtmSensor.DisplayNaN = "non";
			this.numAtmSensor.Format = "N3";
			resources.ApplyResources(this.numAtmSensor, "numAtmSensor");
			this.numAtmSensor.MaxValue = ((double)(1000));
			this.numAtmSensor.MinValue = ((double)(-1000));
			this.numAtmSensor.Name = "numAtmSensor";
			this.numAtmSensor.ReadOnly = true;
			this.numAtmSensor.TabStop = false;
			this.numAtmSensor.Value = 110;
			// 
			// lblAuxUnit
			// 
			resources.ApplyResources(this.lblAuxUnit, "lblAuxUnit");
			this.lblAuxUnit.Name = "lblAuxUnit";
			// 
			// lblAtmSensorUnit
			// 
			resources.ApplyResources(this.lblAtmSensorUnit, "lblAtmSensorUnit");
			this.lblAtmSensorUnit.Name = "lblAtmSensorUnit";
			// 
			// lblAtmSensor
			// 
			resources.ApplyResources(this.lblAtmSensor, "lblAtmSensor");
			this.lblAtmSensor.Name = "lblAtmSensor";
			// 
			// lblPressureSensor
			// 
			resources.ApplyResources(this.lblPressureSensor, "lblPressureSensor");
			this.lblPressureSensor.Name = "lblPressureSensor";
			// 
			// lblTemperatureSensor2
			// 
			resources.ApplyResources(this.lblTemperatureSensor2, "lblTemperatureSensor2");
			this.lblTemperatureSensor2.Name = "lblTemperatureSensor2";
			// 
			// numPressureSensor
			// 
			this.numPressureSensor.DisplayNaN = "non";
			this.numPressureSensor.Format = "N3";
			resources.ApplyResources(this.numPressureSensor, "numPressureSensor");
			this.numPressureSensor.MaxValue = ((double)(1000));
			this.numPressureSensor.MinValue = ((double)(-1000));
			this.numPressureSensor.Name = "numPressureSensor";
			this.numPressureSensor.ReadOnly = true;
			this.numPressureSensor.TabStop = false;
			this.numPressureSensor.Value = 10;
			// 
			// numTemperatureSensor2
			// 
			this.numTemperatureSensor2.DisplayNaN = "non";
			this.numTemperatureSensor2.Format = "N2";
			resources.ApplyResources(this.numTemperatureSensor2, "numTemperatureSensor2");
			this.numTemperatureSensor2.MaxValue = ((double)(1000));
			this.numTemperatureSensor2.MinValue = ((double)(-1000));
			this.numTemperatureSensor2.Name = "numTemperatureSensor2";
			this.numTemperatureSensor2.ReadOnly = true;
			this.numTemperatureSensor2.TabStop = false;
			this.numTemperatureSensor2.Value = 19;
			// 
			// numTemperatureSensor1
			// 
			this.numTemperatureSensor1.DisplayNaN = "non";
			this.numTemperatureSensor1.Format = "N2";
			resources.ApplyResources(this.numTemperatureSensor1, "numTemperatureSensor1");
			this.numTemperatureSensor1.MaxValue = ((double)(1000));
			this.numTemperatureSensor1.MinValue = ((double)(-1000));
			this.numTemperatureSensor1.Name = "numTemperatureSensor1";
			this.numTemperatureSensor1.ReadOnly = true;
			this.numTemperatureSensor1.TabStop = false;
			this.numTemperatureSensor1.Value = 22;
			// 
			// lblTemperatureSensor2Unit
			// 
			resources.ApplyResources(this.lblTemperatureSensor2Unit, "lblTemperatureSensor2Unit");
			this.lblTemperatureSensor2Unit.Name = "lblTemperatureSensor2Unit";
			// 
			// lblPressureSensorUnit
			// 
			resources.ApplyResources(this.lblPressureSensorUnit, "lblPressureSensorUnit");
			this.lblPressureSensorUnit.Name = "lblPressureSensorUnit";
			// 
			// lblTemperatureSensor1Unit
			// 
			resources.ApplyResources(this.lblTemperatureSensor1Unit, "lblTemperatureSensor1Unit");
			this.lblTemperatureSensor1Unit.Name = "lblTemperatureSensor1Unit";
			// 
			// lblTemperatureSensor1
			// 
			resources.ApplyResources(this.lblTemperatureSensor1, "lblTemperatureSensor1");
			this.lblTemperatureSensor1.Name = "lblTemperatureSensor1";
			// 
			// numStdPress
			// 
			this.numStdPress.DisplayNaN = "non";
			this.numStdPress.Format = "N3";
			resources.ApplyResources(this.numStdPress, "numStdPress");
			this.numStdPress.MaxValue = ((double)(1000));
			this.numStdPress.MinValue = ((double)(-1000));
			this.numStdPress.Name = "numStdPress";
			this.numStdPress.ReadOnly = true;
			this.numStdPress.TabStop = false;
			this.numStdPress.Value = 101.325;
			// 
			// numStdTemp
			// 
			this.numStdTemp.DisplayNaN = "non";
			this.numStdTemp.Format = "N2";
			resources.ApplyResources(this.numStdTemp, "numStdTemp");
			this.numStdTemp.MaxValue = ((double)(1000));
			this.numStdTemp.MinValue = ((double)(-1000));
			this.numStdTemp.Name = "numStdTemp";
			this.numStdTemp.ReadOnly = true;
			this.numStdTemp.TabStop = false;
			this.numStdTemp.Value = 0;
			// 
			// numAtmPress
			// 
			this.numAtmPress.DisplayNaN = "non";
			this.numAtmPress.Format = "N3";
			resources.ApplyResources(this.numAtmPress, "numAtmPress");
			this.numAtmPress.MaxValue = ((double)(1000));
			this.numAtmPress.MinValue = ((double)(-1000));
			this.numAtmPress.Name = "numAtmPress";
			this.numAtmPress.ReadOnly = true;
			this.numAtmPress.TabStop = false;
			this.numAtmPress.Value = 110;
			// 
			// numPressure
			// 
			this.numPressure.DisplayNaN = "non";
			this.numPressure.Format = "N3";
			resources.ApplyResources(this.numPressure, "numPressure");
			this.numPressure.MaxValue = ((double)(1000));
			this.numPressure.MinValue = ((double)(-1000));
			this.numPressure.Name = "numPressure";
			this.numPressure.ReadOnly = true;
			this.numPressure.TabStop = false;
			this.numPressure.Value = 10;
			// 
			// numTemperature
			// 
			this.numTemperature.DisplayNaN = "non";
			this.numTemperature.Format = "N2";
			resources.ApplyResources(this.numTemperature, "numTemperature");
			this.numTemperature.MaxValue = ((double)(1000));
			this.numTemperature.MinValue = ((double)(-1000));
			this.numTemperature.Name = "numTemperature";
			this.numTemperature.ReadOnly = true;
			this.numTemperature.TabStop = false;
			this.numTemperature.Value = 22;
			// 
			// ChannelInfoCondition
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpSensorValues);
			this.Controls.Add(this.lblStdPress);
			this.Controls.Add(this.numStdPress);
			this.Controls.Add(this.numStdTemp);
			this.Controls.Add(this.lblStdPressUnit);
			this.Controls.Add(this.lblStdTempUnit);
			this.Controls.Add(this.lblStdTemp);
			this.Controls.Add(this.lblAtmPress);
			this.Controls.Add(this.lblPressure);
			this.Controls.Add(this.numAtmPress);
			this.Controls.Add(this.numPressure);
			this.Controls.Add(this.numTemperature);
			this.Controls.Add(this.lblPressureUnit);
			this.Controls.Add(this.lblAtmPressUnit);
			this.Controls.Add(this.lblTemperatureUnit);
			this.Controls.Add(this.lblTemperature);
			this.Name = "ChannelInfoCondition";
			this.grpSensorValues.ResumeLayout(false);
			this.grpSensorValues.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblAtmPress;
		private System.Windows.Forms.Label lblPressure;
		private NumericBox numAtmPress;
		private NumericBox numPressure;
        private NumericBox numTemperature;
		private System.Windows.Forms.Label lblPressureUnit;
		private System.Windows.Forms.Label lblAtmPressUnit;
        private System.Windows.Forms.Label lblTemperatureUnit;
        private System.Windows.Forms.Label lblTemperature;
		private System.Windows.Forms.Label lblStdPress;
		private NumericBox numStdPress;
		private NumericBox numStdTemp;
		private System.Windows.Forms.Label lblStdPressUnit;
		private System.Windows.Forms.Label lblStdTempUnit;
		private System.Windows.Forms.Label lblStdTemp;
		private System.Windows.Forms.GroupBox grpSensorValues;
		private System.Windows.Forms.Label lblAux;
		private NumericBox numAux;
		private NumericBox numAtmSensor;
		private System.Windows.Forms.Label lblAuxUnit;
		private System.Windows.Forms.Label lblAtmSensorUnit;
		private System.Windows.Forms.Label lblAtmSensor;
		private System.Windows.Forms.Label lblPressureSensor;
		private System.Windows.Forms.Label lblTemperatureSensor2;
		private NumericBox numPressureSensor;
		private NumericBox numTemperatureSensor2;
		private NumericBox numTemperatureSensor1;
		private System.Windows.Forms.Label lblTemperatureSensor2Unit;
		private System.Windows.Forms.Label lblPressureSensorUnit;
		private System.Windows.Forms.Label lblTemperatureSensor1Unit;
		private System.Windows.Forms.Label lblTemperatureSensor1;
	}
}
