/*
 * Shows one audio output's level in dB and its mute state. The Value and Mute properties hold that
 * state, and each setter redraws the slider, label and mute indicator through DisplayControls.
 * User actions on the slider or the MUTE button change those properties and then raise
 * ValueChanged. Setting the properties from code raises no event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class AudioOutputLevelPanel : UserControl
    {
        public AudioOutputLevelPanel()
        {
            InitializeComponent();

        }
        /// <summary>
        /// 値
        /// </summary>
        private int _Value { get; set; }
        /// <summary>
        /// ミュート
        /// </summary>
        private bool _Mute { get; set; }
        /// <summary>
        /// 値
        /// </summary>
        public int Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                // Value must lie between -60 and 10, because DisplayOutputlevelControl maps it
                // onto the slider's 0 to 70 range and TrackBar throws an exception for an
                // out-of-range Value.
                _Value = value;
                this.DisplayControls();
            }
        }
        /// <summary>
        /// ミュート
        /// </summary>
        public bool Mute
        {
            get
            {
                return _Mute;
            }
            set
            {
                _Mute = value;
                this.DisplayControls();
            }
        }
        /// <summary>
        /// ハンドラ
        /// </summary>
        public event EventHandler ValueChanged;
        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AudioOutputPanel_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AudioOutputPanel_Load_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ミュートボタンのクリック動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMute1_Click(object sender, EventArgs e)
        {
            // Toggles mute; the Mute setter already redraws the controls before the event is
            // raised.
            this.Mute = (this.Mute == false);

            // 表示の更新
            this.DisplayControls();

            // Subscribers are told only about changes the user makes here or on the slider.
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }
        /// <summary>
        /// スライダ動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trkBarOut1_Scroll(object sender, EventArgs e)
        {
            // Slider positions 0 to 70 map to -60 to +10 dB, so position 45 gives -15. Setting
            // TrackBar.Value from code during the redraw does not raise Scroll, so this handler
            // does not call itself again.
            this.Value = trkBarOut1.Value - 60;
            // 表示の更新
            this.DisplayControls();

            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }
        private void DisplayControls()
        {
            this.DisplayOutputlevelControl();
            this.DisplayMuteControl();
        }
        private void DisplayOutputlevelControl()
        {
            // Audio
            trkBarOut1.Value = this.Value + 60;
            // For a Value of -15 the label reads "-15dB".
            lblOut1.Text = this.Value.ToString() + "dB";
        }
        private void DisplayMuteControl()
        {
            // Audio1
            if (this.Mute)
            {
                // Red marks muted and gray marks unmuted; the color is assigned only when it
                // differs from the current one.
                if (picMute1.BackColor != Color.Red)
                {
                    picMute1.BackColor = Color.Red;
                }
            }
            else
            {
                if (picMute1.BackColor != Color.Gray)
                {
                    picMute1.BackColor = Color.Gray;
                }
            }
        }
    }
}
