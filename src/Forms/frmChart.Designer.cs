namespace Forms
{
    partial class frmChart
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChart));
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chartInstantaneousFlow = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartTotalizingFlow = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartTemperature = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartPressure = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chartInstantaneousFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTotalizingFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartPressure)).BeginInit();
            this.SuspendLayout();
            // 
            // chartInstantaneousFlow
            // 
            chartArea1.Name = "ChartArea1";
            this.chartInstantaneousFlow.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chartInstantaneousFlow.Legends.Add(legend1);
            resources.ApplyResources(this.chartInstantaneousFlow, "chartInstantaneousFlow");
            this.chartInstantaneousFlow.Name = "chartInstantaneousFlow";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chartInstantaneousFlow.Series.Add(series1);
            // 
            // chartTotalizingFlow
            // 
            chartArea2.Name = "ChartArea1";
            this.chartTotalizingFlow.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.chartTotalizingFlow.Legends.Add(legend2);
            resources.ApplyResources(this.chartTotalizingFlow, "chartTotalizingFlow");
            this.chartTotalizingFlow.Name = "chartTotalizingFlow";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.chartTotalizingFlow.Series.Add(series2);
            // 
            // chartTemperature
            // 
            chartArea3.Name = "ChartArea1";
            this.chartTemperature.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.chartTemperature.Legends.Add(legend3);
            resources.ApplyResources(this.chartTemperature, "chartTemperature");
            this.chartTemperature.Name = "chartTemperature";
            series3.ChartArea = "ChartArea1";
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            this.chartTemperature.Series.Add(series3);
            // 
            // chartPressure
            // 
            chartArea4.Name = "ChartArea1";
            this.chartPressure.ChartAreas.Add(chartArea4);
            legend4.Name = "Legend1";
            this.chartPressure.Legends.Add(legend4);
            resources.ApplyResources(this.chartPressure, "chartPressure");
            this.chartPressure.Name = "chartPressure";
            series4.ChartArea = "ChartArea1";
            series4.Legend = "Legend1";
            series4.Name = "Series1";
            this.chartPressure.Series.Add(series4);
            // 
            // frmChart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartPressure);
            this.Controls.Add(this.chartTemperature);
            this.Controls.Add(this.chartTotalizingFlow);
            this.Controls.Add(this.chartInstantaneousFlow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmChart";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.chartInstantaneousFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTotalizingFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartPressure)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart chartInstantaneousFlow;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTotalizingFlow;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTemperature;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartPressure;
    }
}
