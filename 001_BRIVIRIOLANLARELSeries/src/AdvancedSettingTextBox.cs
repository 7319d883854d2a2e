using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// One value for both sides of an axis, or, with the advanced box checked, a value for each
    /// side. AdvancedSetting1 and AdvancedSetting2 give the value of each side either way.
    /// </summary>
    public partial class AdvancedSettingTextBox : UserControl
    {
        /// <summary>
        /// The value of both sides while the advanced box is unchecked.
        /// </summary>
        public int NormalSetting
        {
            get { return (int)this.numNormal.Value; }
            set { this.numNormal.Value = value; }
        }

        /// <summary>
        /// The first side. Loading different values into the two sides checks the advanced box, so
        /// they are kept apart.
        /// </summary>
        public int AdvancedSetting1
        {
            get { return this.chkAdvanced.Checked ? (int)this.numAdvanced1.Value : NormalSetting; }
            set
            {
                this.numAdvanced1.Value = value;
                ChangeAdvancedByValues();
            }
        }

        public int AdvancedSetting2
        {
            get { return this.chkAdvanced.Checked ? (int)this.numAdvanced2.Value : NormalSetting; }
            set
            {
                this.numAdvanced2.Value = value;
                ChangeAdvancedByValues();
            }
        }

        /// <summary>
        /// Raised when a value in use or the advanced box changes, also when set in code.
        /// </summary>
        public event EventHandler ValueChanged;

        public AdvancedSettingTextBox()
        {
            InitializeComponent();
            ChangeEnableToControls();
        }

        /// <summary>
        /// The axis name, then the names of its two sides.
        /// </summary>
        public void SetName(string name, string name1, string name2)
        {
            this.lblName.Text = name;
            this.lblName1.Text = name1;
            this.lblName2.Text = name2;
        }

        public void SetAdvancedCheckBoxText(string text)
        {
            this.chkAdvanced.Text = text;
        }

        /// <summary>
        /// A value above the new maximum is lowered to it.
        /// </summary>
        public void ChangeMaximumValue(int maximum)
        {
            this.numNormal.Maximum = maximum;
            this.numAdvanced1.Maximum = maximum;
            this.numAdvanced2.Maximum = maximum;
            this.lblMaximum.Text = "Max " + maximum.ToString();
        }

        public void ChangeUnit(string unit)
        {
            this.lblUnit.Text = unit;
            this.lblUnit1.Text = unit;
            this.lblUnit2.Text = unit;
        }

        private void ChangeAdvancedByValues()
        {
            this.chkAdvanced.Checked = this.numAdvanced1.Value != this.numAdvanced2.Value;
        }

        /// <summary>
        /// While unchecked, both sides follow the common value, so checking the box starts from it.
        /// Only the boxes in use raise ValueChanged, so one edit raises it once.
        /// </summary>
        private void numNormal_ValueChanged(object sender, EventArgs e)
        {
            if (!this.chkAdvanced.Checked)
            {
                this.numAdvanced1.Value = this.numNormal.Value;
                this.numAdvanced2.Value = this.numNormal.Value;
                RaiseValueChanged(e);
            }
        }

        private void numAdvanced_ValueChanged(object sender, EventArgs e)
        {
            if (this.chkAdvanced.Checked)
            {
                RaiseValueChanged(e);
            }
        }

        private void chkAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            ChangeEnableToControls();
            RaiseValueChanged(e);
        }

        private void ChangeEnableToControls()
        {
            this.numNormal.Enabled = !this.chkAdvanced.Checked;
            this.numAdvanced1.Enabled = this.chkAdvanced.Checked;
            this.numAdvanced2.Enabled = this.chkAdvanced.Checked;
        }

        private void RaiseValueChanged(EventArgs e)
        {
            this.ValueChanged?.Invoke(this, e);
        }
    }
}
