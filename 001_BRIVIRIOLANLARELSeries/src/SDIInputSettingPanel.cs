/*
 * Presents the SDI audio group and the 3G-SDI dual-stream choice as 1-based values over combo
 * boxes whose SelectedIndex is 0-based. Combo selection changes are re-raised as the control's own
 * two events. The property setters detach the handlers while they change a selection, so setting a
 * value in code raises neither event.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class SDIInputSettingPanel
    {
        /// <summary>
        /// Raised with the changed combo box as sender when either audio combo changes selection
        /// while handlers are attached.
        /// </summary>
        public event EventHandler SDIAudioGroupChanged;
        public event EventHandler _3GSDIDualStreamChanged;

        public SDIInputSettingPanel()
        {
            InitializeComponent();
            SetEventHandler();
        }

        #region Public Properties

        public SDIAudioGroup SDIAudioGroup
        {
            get
            {
                if (cmbPrimaryAudio == null) { return null; }
                if (cmbSecoundaryAudio == null) { return null; }
                // Adds 1 to each index: indices 0 and 2 give SDIAudioGroup(1, 3), and an
                // unselected combo (index -1) gives 0.
                return new SDIAudioGroup(cmbPrimaryAudio.SelectedIndex + 1, cmbSecoundaryAudio.SelectedIndex + 1);
            }

            set
            {
                if (cmbPrimaryAudio == null) { return; }
                if (cmbSecoundaryAudio == null) { return; }
                RemoveEventHandler();
                // Reverse of the getter: PrimaryAudio 1 selects index 0. The handlers are detached
                // around both assignments so neither raises SDIAudioGroupChanged.
                cmbPrimaryAudio.SelectedIndex = value.PrimaryAudio - 1;
                cmbSecoundaryAudio.SelectedIndex = value.SecoundaryAudio - 1;
                SetEventHandler();
            }
        }

        public int _3GSDIDualStream
        {
            get
            {
                // Returns -1 only when the combo is absent; an existing combo with no selection
                // yields 0.
                if (cmbSDIDualStream == null) { return -1; }
                else { return cmbSDIDualStream.SelectedIndex + 1; }
            }

            set
            {
                if (cmbSDIDualStream == null) { return; }
                // Values below 1 are ignored rather than mapped to a negative index; a value of 2
                // selects index 1.
                if (value < 1) { return; }
                RemoveEventHandler();
                cmbSDIDualStream.SelectedIndex = value - 1;
                SetEventHandler();
            }
        }

        #endregion Properties

        #region Event Handlers

        private void SDIInputSettingPanel_Load(object sender, EventArgs e)
        {
        }

        #endregion Event Handlers

        #region Methods

        private void SetEventHandler()
        {
            // Removing first keeps each handler attached at most once, even though the setters
            // call this repeatedly.
            RemoveEventHandler();
            cmbPrimaryAudio.SelectedIndexChanged += RaiseSDIAudioGroupChanged;
            cmbSecoundaryAudio.SelectedIndexChanged += RaiseSDIAudioGroupChanged;
            cmbSDIDualStream.SelectedIndexChanged += Raise_3GSDIDualStreamChanged;
        }

        private void RemoveEventHandler()
        {
            cmbPrimaryAudio.SelectedIndexChanged -= RaiseSDIAudioGroupChanged;
            cmbSecoundaryAudio.SelectedIndexChanged -= RaiseSDIAudioGroupChanged;
            cmbSDIDualStream.SelectedIndexChanged -= Raise_3GSDIDualStreamChanged;
        }

        private void RaiseSDIAudioGroupChanged(object sender, EventArgs e)
        {
            SDIAudioGroupChanged?.Invoke(sender, e);
        }

        private void Raise_3GSDIDualStreamChanged(object sender, EventArgs e)
        {
            _3GSDIDualStreamChanged?.Invoke(sender, e);
        }


        #endregion Methods
    }
}
