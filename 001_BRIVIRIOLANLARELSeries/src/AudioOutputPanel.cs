/*
 * Shows and edits three audio settings for a group of units: output lip sync, multi-audio
 * switching, and a test tone with a speaker choice. Subscribe stores the unit IDs and the unit
 * group, builds a controller, and loads the controls. Loading reads each value from the unit group
 * by a path made from the unit IDs and an Audio menu item, then writes it into a control. User
 * edits go back to the controller through the change handlers. The handlers are detached while
 * loading, so values read from the units are not sent straight back.
 */
using BRIVIRIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// 音声出力ビュー
    /// </summary>
    public class AudioOutputPanel : System.Windows.Forms.UserControl
    {
        private IContainer components;
        internal System.Windows.Forms.NumericUpDown numLipSync1;
        internal System.Windows.Forms.Label lblTestTone;
        internal System.Windows.Forms.ComboBox cmbMultiAudio1;
        internal System.Windows.Forms.Label lblMultiAudio;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.ComboBox cmbSpeeker1;
        internal System.Windows.Forms.Label lblSpeaker;
        internal System.Windows.Forms.ComboBox cmdTestTone1;
        internal System.Windows.Forms.Label lblOutputLipSync;
        internal System.Windows.Forms.Label lblFrame;

        /// <summary>
        /// Set only in Subscribe. GetStatus, UpdateDisplay and the change handlers all dereference
        /// it, so Subscribe must run before any of them.
        /// </summary>
        private AudioOutputController Controller { get; set; }
        /// <summary>
        /// Source of the values shown, queried by path through TryGetMatchValue.
        /// </summary>
        private ProductModelUnitGroup ProductModelUnits { get; set; }
        IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }

        public AudioOutputPanel()
        {
            this.InitializeComponent();
        }

        public bool GetStatus() => this.Controller.GetStatus();

        public void UpdateDisplay()
        {
            // In Synchronize mode the reload is skipped while the controller's status is false. In
            // every other mode the controls are always reloaded.
            if ((ApplicationMode.CurrentMode == ApplicationModeType.Synchronize) && !this.GetStatus())
            {
                return;
            }
            this.LoadControls();
        }

        #region 画面events

        private void AudioOutputPanel_Load(object sender, EventArgs e)
        {
        }

        private void numLipSync1_ValueChanged(object sender, EventArgs e)
            => this.Controller.SetOutputLipSync((int)this.numLipSync1.Value);

        private void cmbMultiAudio1_SelectedIndexChanged(object sender, EventArgs e)
            => this.Controller.SetMultiAudioChannel(this.cmbMultiAudio1.SelectedIndex);

        /// <summary>
        /// Both this handler and the speaker handler send the tone and speaker indices together, so
        /// changing either combo box resends the full pair.
        /// </summary>
        private void cmdTestTone1_SelectedIndexChanged(object sender, EventArgs e)
            => this.Controller.SetTestTone(this.cmdTestTone1.SelectedIndex, this.cmbSpeeker1.SelectedIndex);

        private void cmbSpeeker1_SelectedIndexChanged(object sender, EventArgs e)
            => this.Controller.SetTestTone(this.cmdTestTone1.SelectedIndex, this.cmbSpeeker1.SelectedIndex);

        #endregion

        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            this.UnitIDs = unitIDs;
            this.ProductModelUnits = lanlarelSeriesObject.ProductModelUnits;
            this.Controller = new AudioOutputController(unitIDs, lanlarelSeriesObject);
            this.LoadControls();
        }

        private void LoadControls()
        {
            // Handlers are detached first so that assigning Value or SelectedIndex below does not
            // raise change events and push the loaded values back through the controller.
            this.RemoveEventHandler();
            this.LoadOutputLipSync();
            this.LoadMultiAudio();
            this.LoadTestTone();
            this.SetEventHandler();
        }

        private void SetEventHandler()
        {
            // Removing before adding leaves exactly one subscription per handler, even though
            // InitializeComponent has already attached them. Removing a handler that is not
            // attached does nothing.
            this.RemoveEventHandler();
            this.numLipSync1.ValueChanged += this.numLipSync1_ValueChanged;
            this.cmbMultiAudio1.SelectedIndexChanged += this.cmbMultiAudio1_SelectedIndexChanged;
            this.cmdTestTone1.SelectedIndexChanged += this.cmdTestTone1_SelectedIndexChanged;
            this.cmbSpeeker1.SelectedIndexChanged += this.cmbSpeeker1_SelectedIndexChanged;
        }

        private void RemoveEventHandler()
        {
            this.numLipSync1.ValueChanged -= this.numLipSync1_ValueChanged;
            this.cmbMultiAudio1.SelectedIndexChanged -= this.cmbMultiAudio1_SelectedIndexChanged;
            this.cmdTestTone1.SelectedIndexChanged -= this.cmdTestTone1_SelectedIndexChanged;
            this.cmbSpeeker1.SelectedIndexChanged -= this.cmbSpeeker1_SelectedIndexChanged;
        }

        /// <summary>
        /// 出力リップシンクを更新する
        /// </summary>
        private void LoadOutputLipSync()
        {
            object value = null;
            // The path is the units' product-ID part, a comma, then an aside path built from the
            // Audio menu ID, the OutputLipSync item ID and "1". The other two loaders differ only
            // in the audio item.
            var path = $"{this.UnitIDs.ToProductIDsPartInLANLARELSeries()}," + BRIVIRIOAsidePath.CreatePath(ProductModelMenuExtension.ToID(ProductModelMenu.Audio), AudioMenuExtension.ToID(AudioMenu.OutputLipSync), 1.ToString());
            // When no value matches, the control keeps whatever it showed before. A match is cast
            // to int and must lie within the control's range of 0 to 16.
            if (this.ProductModelUnits.TryGetMatchValue(path, out value))
            {
                var x = (int)value;
                this.numLipSync1.Value = x;
            }
        }

        /// <summary>
        /// Multi Audio Switchingを更新する
        /// </summary>
        private void LoadMultiAudio()
        {
            object value = null;
            var path = $"{this.UnitIDs.ToProductIDsPartInLANLARELSeries()}," + BRIVIRIOAsidePath.CreatePath(ProductModelMenuExtension.ToID(ProductModelMenu.Audio), AudioMenuExtension.ToID(AudioMenu.MultiAudio), 1.ToString());
            if (this.ProductModelUnits.TryGetMatchValue(path, out value))
            {
                var x = (int)value;
                // The index must fit the ten items, 0 to 9. Any other value except -1 makes
                // ComboBox throw.
                this.cmbMultiAudio1.SelectedIndex = x;
            }
        }

        /// <summary>
        /// Test Toneを更新する
        /// </summary>
        private void LoadTestTone()
        {
            object value = null;
            var path = $"{this.UnitIDs.ToProductIDsPartInLANLARELSeries()}," + BRIVIRIOAsidePath.CreatePath(ProductModelMenuExtension.ToID(ProductModelMenu.Audio), AudioMenuExtension.ToID(AudioMenu.TestTone), 1.ToString());
            if (this.ProductModelUnits.TryGetMatchValue(path, out value))
            {
                // The stored value is a TestTone, and its Tone and Speaker become indices into the
                // three-item and twelve-item lists.
                var x = (TestTone)value;
                this.cmdTestTone1.SelectedIndex = (int)x.Tone;
                this.cmbSpeeker1.SelectedIndex = (int)x.Speaker;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Owned components are released only on an explicit Dispose, not from the
                // finalizer path.
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the controls from resources and already attaches the four change handlers, so the
        /// handlers are live before Subscribe assigns the controller.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioOutputPanel));

            this.numLipSync1 = new System.Windows.Forms.NumericUpDown();
            this.lblTestTone = new System.Windows.Forms.Label();
            this.cmbMultiAudio1 = new System.Windows.Forms.ComboBox();
            this.lblMultiAudio = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbSpeeker1 = new System.Windows.Forms.ComboBox();
            this.lblSpeaker = new System.Windows.Forms.Label();
            this.cmdTestTone1 = new System.Windows.Forms.ComboBox();
            this.lblOutputLipSync = new System.Windows.Forms.Label();
            this.lblFrame = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numLipSync1)).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numLipSync1
            // 
            resources.ApplyResources(this.numLipSync1, "numLipSync1");
            this.numLipSync1.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numLipSync1.Name = "numLipSync1";
            this.numLipSync1.ValueChanged += new System.EventHandler(this.numLipSync1_ValueChanged);
            // 
            // lblTestTone
            // 
            resources.ApplyResources(this.lblTestTone, "lblTestTone");
            this.lblTestTone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTestTone.Name = "lblTestTone";
            // 
            // cmbMultiAudio1
            // 
            resources.ApplyResources(this.cmbMultiAudio1, "cmbMultiAudio1");
            this.cmbMultiAudio1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMultiAudio1.FormattingEnabled = true;
            this.cmbMultiAudio1.Items.AddRange(new object[] {
            resources.GetString("cmbMultiAudio1.Items"),
            resources.GetString("cmbMultiAudio1.Items1"),
            resources.GetString("cmbMultiAudio1.Items2"),
            resources.GetString("cmbMultiAudio1.Items3"),
            resources.GetString("cmbMultiAudio1.Items4"),
            resources.GetString("cmbMultiAudio1.Items5"),
            resources.GetString("cmbMultiAudio1.Items6"),
            resources.GetString("cmbMultiAudio1.Items7"),
            resources.GetString("cmbMultiAudio1.Items8"),
            resources.GetString("cmbMultiAudio1.Items9")});
            this.cmbMultiAudio1.Name = "cmbMultiAudio1";
            this.cmbMultiAudio1.SelectedIndexChanged += new System.EventHandler(this.cmbMultiAudio1_SelectedIndexChanged);
            // 
            // lblMultiAudio
            // 
            resources.ApplyResources(this.lblMultiAudio, "lblMultiAudio");
            this.lblMultiAudio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMultiAudio.Name = "lblMultiAudio";
            // 
            // GroupBox1
            // 
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Controls.Add(this.cmbSpeeker1);
            this.GroupBox1.Controls.Add(this.lblSpeaker);
            this.GroupBox1.Controls.Add(this.cmdTestTone1);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // cmbSpeeker1
            // 
            resources.ApplyResources(this.cmbSpeeker1, "cmbSpeeker1");
            this.cmbSpeeker1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeeker1.FormattingEnabled = true;
            this.cmbSpeeker1.Items.AddRange(new object[] {
            resources.GetString("cmbSpeeker1.Items"),
            resources.GetString("cmbSpeeker1.Items1"),
            resources.GetString("cmbSpeeker1.Items2"),
            resources.GetString("cmbSpeeker1.Items3"),
            resources.GetString("cmbSpeeker1.Items4"),
            resources.GetString("cmbSpeeker1.Items5"),
            resources.GetString("cmbSpeeker1.Items6"),
            resources.GetString("cmbSpeeker1.Items7"),
            resources.GetString("cmbSpeeker1.Items8"),
            resources.GetString("cmbSpeeker1.Items9"),
            resources.GetString("cmbSpeeker1.Items10"),
            resources.GetString("cmbSpeeker1.Items11")});
            this.cmbSpeeker1.Name = "cmbSpeeker1";
            this.cmbSpeeker1.SelectedIndexChanged += new System.EventHandler(this.cmbSpeeker1_SelectedIndexChanged);
            // 
            // lblSpeaker
            // 
            resources.ApplyResources(this.lblSpeaker, "lblSpeaker");
            this.lblSpeaker.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSpeaker.Name = "lblSpeaker";
            // 
            // cmdTestTone1
            // 
            resources.ApplyResources(this.cmdTestTone1, "cmdTestTone1");
            this.cmdTestTone1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdTestTone1.FormattingEnabled = true;
            this.cmdTestTone1.Items.AddRange(new object[] {
            resources.GetString("cmdTestTone1.Items"),
            resources.GetString("cmdTestTone1.Items1"),
            resources.GetString("cmdTestTone1.Items2")});
            this.cmdTestTone1.Name = "cmdTestTone1";
            this.cmdTestTone1.SelectedIndexChanged += new System.EventHandler(this.cmdTestTone1_SelectedIndexChanged);
            // 
            // lblOutputLipSync
            // 
            resources.ApplyResources(this.lblOutputLipSync, "lblOutputLipSync");
            this.lblOutputLipSync.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOutputLipSync.Name = "lblOutputLipSync";
            // 
            // lblFrame
            // 
            resources.ApplyResources(this.lblFrame, "lblFrame");
            this.lblFrame.Name = "lblFrame";
            // 
            // AudioOutputPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numLipSync1);
            this.Controls.Add(this.lblTestTone);
            this.Controls.Add(this.cmbMultiAudio1);
            this.Controls.Add(this.lblMultiAudio);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.lblOutputLipSync);
            this.Controls.Add(this.lblFrame);
            this.Name = "AudioOutputPanel";
            this.Load += new System.EventHandler(this.AudioOutputPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numLipSync1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
