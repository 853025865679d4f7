namespace Forms {
    partial class ChannelInfoFlow {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelInfoFlow));
			this.grpCorrection = new System.Windows.Forms.GroupBox();
			this.lblCorrTotalUnit = new System.Windows.Forms.Label();
			this.lblCorrInstUnit = new System.Windows.Forms.Label();
			this.numCorrTotal = new Forms.NumericBox();
			this.lblCorrTotal = new System.Windows.Forms.Label();
			this.numCorrInst = new Forms.NumericBox();
			this.lblCorrInst = new System.Windows.Forms.Label();
			this.grpMeasurement = new System.Windows.Forms.GroupBox();
			this.lblMeasTotalUnit = new System.Windows.Forms.Label();
			this.lblMeasInstUnit = new System.Windows.Forms.Label();
			this.numMeasTotal = new Forms.NumericBox();
			this.lblMeasTotal = new System.Windows.Forms.Label();
			this.numMeasInst = new Forms.NumericBox();
			this.lblMeasInst = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.txtModel = new System.Windows.Forms.TextBox();
			this.lblModel = new System.Windows.Forms.Label();
			this.grpCorrection.SuspendLayout();
			this.grpMeasurement.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpCorrection
			// 
			this.grpCorrection.Controls.Add(this.lblCorrTotalUnit);
			this.grpCorrection.Controls.Add(this.lblCorrInstUnit);
			this.grpCorrection.Controls.Add(this.numCorrTotal);
			this.grpCorrection.Controls.Add(this.lblCorrTotal);
			this.grpCorrection.Controls.Add(this.numCorrInst);
			this.grpCorrection.Controls.Add(this.lblCorrInst);
			resources.ApplyResources(this.grpCorrection, "grpCorrection");
			this.grpCorrection.Name = "grpCorrection";
			this.grpCorrection.TabStop = false;
			// 
			// lblCorrTotalUnit
			// 
			resources.ApplyResources(this.lblCorrTotalUnit, "lblCorrTotalUnit");
			this.lblCorrTotalUnit.Name = "lblCorrTotalUnit";
			// 
			// lblCorrInstUnit
			// 
			resources.ApplyResources(this.lblCorrInstUnit, "lblCorrInstUnit");
			this.lblCorrInstUnit.Name = "lblCorrInstUnit";
			// 
			// numCorrTotal
			// 
			this.numCorrTotal.DisplayNaN = "non";
			this.numCorrTotal.Format = "N3";
			resources.ApplyResources(this.numCorrTotal, "numCorrTotal");
			this.numCorrTotal.MaxValue = ((double)(1.7976931348623157E+308));
			this.numCorrTotal.MinValue = ((double)(-1.7976931348623157E+308));
			this.numCorrTotal.Name = "numCorrTotal";
			this.numCorrTotal.ReadOnly = true;
			this.numCorrTotal.TabStop = false;
			this.numCorrTotal.Value = ((double)(0));
			// 
			// lblCorrTotal
			// 
			resources.ApplyResources(this.lblCorrTotal, "lblCorrTotal");
			this.lblCorrTotal.Name = "lblCorrTotal";
			// 
			// numCorrInst
			// 
			this.numCorrInst.DisplayNaN = "non";
			this.numCorrInst.Format = "N3";
			resources.ApplyResources(this.numCorrInst, "numCorrInst");
			this.numCorrInst.MaxValue = ((double)(1.7976931348623157E+308));
			this.numCorrInst.MinValue = ((double)(-1.7976931348623157E+308));
			this.numCorrInst.Name = "numCorrInst";
			this.numCorrInst.ReadOnly = true;
			this.numCorrInst.TabStop = false;
			this.numCorrInst.Value = ((double)(0));
			// 
			// lblCorrInst
			// 
			resources.ApplyResources(this.lblCorrInst, "lblCorrInst");
			this.lblCorrInst.Name = "lblCorrInst";
			// 
			// grpMeasurement
			// 
			this.grpMeasurement.Controls.Add(this.lblMeasTotalUnit);
			this.grpMeasurement.Controls.Add(this.lblMeasInstUnit);
			this.grpMeasurement.Controls.Add(this.numMeasTotal);
			this.grpMeasurement.Controls.Add(this.lblMeasTotal);
			this.grpMeasurement.Controls.Add(this.numMeasInst);
			this.grpMeasurement.Controls.Add(this.lblMeasInst);
			resources.ApplyResources(this.grpMeasurement, "grpMeasurement");
			this.grpMeasurement.Name = "grpMeasurement";
			this.grpMeasurement.TabStop = false;
			// 
			// lblMeasTotalUnit
			// 
			resources.ApplyResources(this.lblMeasTotalUnit, "lblMeasTotalUnit");
			this.lblMeasTotalUnit.Name = "lblMeasTotalUnit";
			// 
			// lblMeasInstUnit
			// 
			resources.ApplyResources(this.lblMeasInstUnit, "lblMeasInstUnit");
			this.lblMeasInstUnit.Name = "lblMeasInstUnit";
			// 
			// numMeasTotal
			// 
			this.numMeasTotal.DisplayNaN = "non";
			this.numMeasTotal.Format = "N3";
			resources.ApplyResources(this.numMeasTotal, "numMeasTotal");
			this.numMeasTotal.MaxValue = ((double)(1.7976931348623157E+308));
			this.numMeasTotal.MinValue = ((double)(-1.7976931348623157E+308));
			this.numMeasTotal.Name = "numMeasTotal";
			this.numMeasTotal.ReadOnly = true;
			this.numMeasTotal.TabStop = false;
			this.numMeasTotal.Value = ((double)(99999999));
			// 
			// lblMeasTotal
			// 
			resources.ApplyResources(this.lblMeasTotal, "lblMeasTotal");
			this.lblMeasTotal.Name = "lblMeasTotal";
			// 
			// numMeasInst
			// 
			this.numMeasInst.DisplayNaN = "non";
			this.numMeasInst.Format = "N3";
			resources.ApplyResources(this.numMeasInst, "numMeasInst");
			this.numMeasInst.MaxValue = ((double)(1.7976931348623157E+308));
			this.numMeasInst.MinValue = ((double)(-1.7976931348623157E+308));
			this.numMeasInst.Name = "numMeasInst";
			this.numMeasInst.ReadOnly = true;
			this.numMeasInst.TabStop = false;
			this.numMeasInst.Value = ((double)(999999));
			// 
			// lblMeasInst
			// 
			resources.ApplyResources(this.lblMeasInst, "lblMeasInst");
			this.lblMeasInst.Name = "lblMeasInst";
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			this.txtName.ReadOnly = true;
			this.txtName.TabStop = false;
			// 
			// txtPort
			// 
			resources.ApplyResources(this.txtPort, "txtPort");
			this.txtPort.Name = "txtPort";
			this.txtPort.ReadOnly = true;
			this.txtPort.TabStop = false;
			// 
			// lblPort
			// 
			resources.ApplyResources(this.lblPort, "lblPort");
			this.lblPort.Name = "lblPort";
			// 
			// txtModel
			// 
			resources.ApplyResources(this.txtModel, "txtModel");
			this.txtModel.Name = "txtModel";
			this.txtModel.ReadOnly = true;
			this.txtModel.TabStop = false;
			// 
			// lblModel
			// 
			resources.ApplyResources(this.lblModel, "lblModel");
			this.lblModel.Name = "lblModel";
			// 
			// ChannelInfoFlow
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtModel);
			this.Controls.Add(this.lblModel);
			this.Controls.Add(this.txtPort);
			this.Controls.Add(this.lblPort);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.grpCorrection);
			this.Controls.Add(this.grpMeasurement);
			this.Name = "ChannelInfoFlow";
			this.grpCorrection.ResumeLayout(false);
			this.grpCorrection.PerformLayout();
			this.grpMeasurement.ResumeLayout(false);
			this.grpMeasurement.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

		private System.Windows.Forms.GroupBox grpCorrection;
		private System.Windows.Forms.Label lblCorrTotalUnit;
		private System.Windows.Forms.Label lblCorrInstUnit;
		private NumericBox numCorrTotal;
		private System.Windows.Forms.Label lblCorrTotal;
		private NumericBox numCorrInst;
		private System.Windows.Forms.Label lblCorrInst;

		private System.Windows.Forms.GroupBox grpMeasurement;
		private System.Windows.Forms.Label lblMeasTotalUnit;
		private System.Windows.Forms.Label lblMeasInstUnit;
		private NumericBox numMeasTotal;
		private System.Windows.Forms.Label lblMeasTotal;
		private NumericBox numMeasInst;
		private System.Windows.Forms.Label lblMeasInst;

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtPort;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.TextBox txtModel;
		private System.Windows.Forms.Label lblModel;
	}
}
