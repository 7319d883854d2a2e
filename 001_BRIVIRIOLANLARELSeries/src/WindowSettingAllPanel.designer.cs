using System;

namespace BRIVIRIO.LANLARELSeries
{
    partial class WindowSettingAllPanel
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public int OutputNumber
        {
            get { return windowSettingsPanel1.Output; }
            set { 
                windowSettingsPanel1.Output = value;
                windowSettingsPanel2.Output = value;
                windowSettingsPanel3.Output = value;
                windowSettingsPanel4.Output = value;
                SetWindowNumberToControls();
            }
        }

        public event EventHandler ValueChanged;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindowSettingAllPanel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.windowSettingsPanel4 = new BRIVIRIO.LANLARELSeries.WindowSettingsPanel();
            this.windowSettingsPanel3 = new BRIVIRIO.LANLARELSeries.WindowSettingsPanel();
            this.windowSettingsPanel2 = new BRIVIRIO.LANLARELSeries.WindowSettingsPanel();
            this.windowSettingsPanel1 = new BRIVIRIO.LANLARELSeries.WindowSettingsPanel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.windowSettingsPanel4);
            this.panel1.Controls.Add(this.windowSettingsPanel3);
            this.panel1.Controls.Add(this.windowSettingsPanel2);
            this.panel1.Controls.Add(this.windowSettingsPanel1);
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // windowSettingsPanel4
            // 
            resources.ApplyResources(this.windowSettingsPanel4, "windowSettingsPanel4");
            this.windowSettingsPanel4.Name = "windowSettingsPanel4";
            this.windowSettingsPanel4.Output = 1;
            this.windowSettingsPanel4.WindowNumber = 4;
            // 
            // windowSettingsPanel3
            // 
            resources.ApplyResources(this.windowSettingsPanel3, "windowSettingsPanel3");
            this.windowSettingsPanel3.Name = "windowSettingsPanel3";
            this.windowSettingsPanel3.Output = 1;
            this.windowSettingsPanel3.WindowNumber = 3;
            // 
            // windowSettingsPanel2
            // 
            resources.ApplyResources(this.windowSettingsPanel2, "windowSettingsPanel2");
            this.windowSettingsPanel2.Name = "windowSettingsPanel2";
            this.windowSettingsPanel2.Output = 1;
            this.windowSettingsPanel2.WindowNumber = 2;
            // 
            // windowSettingsPanel1
            // 
            resources.ApplyResources(this.windowSettingsPanel1, "windowSettingsPanel1");
            this.windowSettingsPanel1.Name = "windowSettingsPanel1";
            this.windowSettingsPanel1.Output = 1;
            this.windowSettingsPanel1.WindowNumber = 1;
            // 
            // WindowSettingAllPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "WindowSettingAllPanel";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private WindowSettingsPanel windowSettingsPanel4;
        private WindowSettingsPanel windowSettingsPanel3;
        private WindowSettingsPanel windowSettingsPanel2;
        private WindowSettingsPanel windowSettingsPanel1;
        private System.Windows.Forms.Label label2;

        public void Subscribe(FDX2SeriesObject fdx2SeriesObject, WindowPriorityUpdater windowPriorityUpdater, WindowSettingQuery windowSettingQuery)
        {
            windowSettingsPanel1.Subscribe(fdx2SeriesObject, windowPriorityUpdater, windowSettingQuery);
            windowSettingsPanel2.Subscribe(fdx2SeriesObject, windowPriorityUpdater, windowSettingQuery);
            windowSettingsPanel3.Subscribe(fdx2SeriesObject, windowPriorityUpdater, windowSettingQuery);
            windowSettingsPanel4.Subscribe(fdx2SeriesObject, windowPriorityUpdater, windowSettingQuery);
            SetEventHandler();
        }

        public void UpdateDisplay()
        {
            windowSettingsPanel1.UpdateDisplay();
            windowSettingsPanel2.UpdateDisplay();
            windowSettingsPanel3.UpdateDisplay();
            windowSettingsPanel4.UpdateDisplay();
        }

        private void SetEventHandler()
        {
            RemoveEventHandler();
            windowSettingsPanel1.ValueChanged += WindowSettingPanels_ValueChanged;
            windowSettingsPanel2.ValueChanged += WindowSettingPanels_ValueChanged;
            windowSettingsPanel3.ValueChanged += WindowSettingPanels_ValueChanged;
            windowSettingsPanel4.ValueChanged += WindowSettingPanels_ValueChanged;
        }

        private void RemoveEventHandler()
        {
            windowSettingsPanel1.ValueChanged -= WindowSettingPanels_ValueChanged;
            windowSettingsPanel2.ValueChanged -= WindowSettingPanels_ValueChanged;
            windowSettingsPanel3.ValueChanged -= WindowSettingPanels_ValueChanged;
            windowSettingsPanel4.ValueChanged -= WindowSettingPanels_ValueChanged;
        }

        private void SetWindowNumberToControls()
        {
            windowSettingsPanel1.WindowNumber = OutputNumber;
            windowSettingsPanel2.WindowNumber = OutputNumber + 1;
            windowSettingsPanel3.WindowNumber = OutputNumber + 2;
            windowSettingsPanel4.WindowNumber = OutputNumber + 3;
        }

        private void WindowSettingPanels_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged?.Invoke(sender, e);
        }
    }
}
