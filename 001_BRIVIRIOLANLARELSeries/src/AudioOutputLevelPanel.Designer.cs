using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class AudioOutputLevelPanel : UserControl
    {
        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.PnlAudio1 = new System.Windows.Forms.Panel();
            this.trkBarOut1 = new System.Windows.Forms.TrackBar();
            this.picMute1 = new System.Windows.Forms.PictureBox();
            this.lblOut1 = new System.Windows.Forms.Label();
            this.lblNameOut1 = new System.Windows.Forms.Label();
            this.btnMute1 = new System.Windows.Forms.Button();
            this.PnlAudio1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkBarOut1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMute1)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlAudio1
            // 
            this.PnlAudio1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlAudio1.Controls.Add(this.trkBarOut1);
            this.PnlAudio1.Controls.Add(this.picMute1);
            this.PnlAudio1.Controls.Add(this.lblOut1);
            this.PnlAudio1.Controls.Add(this.lblNameOut1);
            this.PnlAudio1.Controls.Add(this.btnMute1);
            this.PnlAudio1.Location = new System.Drawing.Point(3, 3);
            this.PnlAudio1.Name = "PnlAudio1";
            this.PnlAudio1.Size = new System.Drawing.Size(325, 56);
            this.PnlAudio1.TabIndex = 485;
            // 
            // trkBarOut1
            // 
            this.trkBarOut1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.trkBarOut1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trkBarOut1.Location = new System.Drawing.Point(87, 3);
            this.trkBarOut1.Maximum = 70;
            this.trkBarOut1.Name = "trkBarOut1";
            this.trkBarOut1.Size = new System.Drawing.Size(122, 45);
            this.trkBarOut1.TabIndex = 35;
            this.trkBarOut1.TabStop = false;
            this.trkBarOut1.TickFrequency = 10;
            this.trkBarOut1.Value = 60;
            this.trkBarOut1.Scroll += new System.EventHandler(this.trkBarOut1_Scroll);
            // 
            // picMute1
            // 
            this.picMute1.BackColor = System.Drawing.Color.Gray;
            this.picMute1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMute1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picMute1.Location = new System.Drawing.Point(259, 3);
            this.picMute1.Name = "picMute1";
            this.picMute1.Size = new System.Drawing.Size(20, 10);
            this.picMute1.TabIndex = 149;
            this.picMute1.TabStop = false;
            // 
            // lblOut1
            // 
            this.lblOut1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblOut1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOut1.Location = new System.Drawing.Point(209, 16);
            this.lblOut1.Name = "lblOut1";
            this.lblOut1.Size = new System.Drawing.Size(40, 12);
            this.lblOut1.TabIndex = 396;
            this.lblOut1.Text = "0db";
            this.lblOut1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNameOut1
            // 
            this.lblNameOut1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblNameOut1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNameOut1.Location = new System.Drawing.Point(5, 5);
            this.lblNameOut1.Name = "lblNameOut1";
            this.lblNameOut1.Size = new System.Drawing.Size(82, 33);
            this.lblNameOut1.TabIndex = 407;
            this.lblNameOut1.Text = "Audio 1";
            this.lblNameOut1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnMute1
            // 
            this.btnMute1.BackColor = System.Drawing.SystemColors.Control;
            this.btnMute1.ForeColor = System.Drawing.Color.Red;
            this.btnMute1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMute1.Location = new System.Drawing.Point(258, 16);
            this.btnMute1.Name = "btnMute1";
            this.btnMute1.Size = new System.Drawing.Size(51, 25);
            this.btnMute1.TabIndex = 36;
            this.btnMute1.TabStop = false;
            this.btnMute1.Text = "MUTE";
            this.btnMute1.UseVisualStyleBackColor = false;
            this.btnMute1.Click += new System.EventHandler(this.btnMute1_Click);
            // 
            // AudioOutputLevelPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PnlAudio1);
            this.Name = "AudioOutputLevelPanel";
            this.Size = new System.Drawing.Size(334, 64);
            this.Load += new System.EventHandler(this.AudioOutputPanel_Load_1);
            this.PnlAudio1.ResumeLayout(false);
            this.PnlAudio1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkBarOut1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMute1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Panel PnlAudio1;
        internal System.Windows.Forms.TrackBar trkBarOut1;
        internal System.Windows.Forms.PictureBox picMute1;
        internal System.Windows.Forms.Label lblOut1;
        internal System.Windows.Forms.Label lblNameOut1;
        internal System.Windows.Forms.Button btnMute1;
    }

}
