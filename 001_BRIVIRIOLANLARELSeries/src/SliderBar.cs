using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// A track bar with a number box beside it. The number box shows the value in the unit set by
    /// ChangeUnit and sets the value when typed into.
    /// </summary>
    public partial class SliderBar : UserControl
    {
        /// <summary>
        /// Until ChangeUnit is called the number box shows the value itself.
        /// </summary>
        private Func<int, int> ScaleToDot { get; set; } = s => s;
        private Func<int, int> DotToScale { get; set; } = s => s;

        /// <summary>
        /// Set while the number box is written from the value, so that write does not set the value
        /// back through a rounded conversion.
        /// </summary>
        private bool IsDisplaying { get; set; }

        public int Minimum
        {
            get { return this.trkValue.Minimum; }
            set { this.trkValue.Minimum = value; }
        }

        public int Maximum
        {
            get { return this.trkValue.Maximum; }
            set { this.trkValue.Maximum = value; }
        }

        /// <summary>
        /// Must lie within Minimum and Maximum, or the track bar throws. Setting it in code raises
        /// ValueChanged as a user change does.
        /// </summary>
        public int Value
        {
            get { return this.trkValue.Value; }
            set { this.trkValue.Value = value; }
        }

        public int LargeChange
        {
            get { return this.trkValue.LargeChange; }
            set { this.trkValue.LargeChange = value; }
        }

        /// <summary>
        /// How far one arrow key or wheel step moves the value.
        /// </summary>
        public new int Scale
        {
            get { return this.trkValue.SmallChange; }
            set { this.trkValue.SmallChange = value; }
        }

        public event EventHandler ValueChanged;

        public SliderBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the value in another unit, converted by scaleToDot; a typed number is converted
        /// back by dotToScale.
        /// </summary>
        public void ChangeUnit(string unit, Func<int, int> scaleToDot, Func<int, int> dotToScale)
        {
            this.lblUnit.Text = unit;
            this.ScaleToDot = scaleToDot;
            this.DotToScale = dotToScale;
            DisplayValue();
        }

        private void trkValue_ValueChanged(object sender, EventArgs e)
        {
            DisplayValue();
            this.ValueChanged?.Invoke(this, e);
        }

        /// <summary>
        /// A typed number outside the range is brought to the nearest end of it.
        /// </summary>
        private void numValue_ValueChanged(object sender, EventArgs e)
        {
            if (this.IsDisplaying)
            {
                return;
            }
            var value = this.DotToScale((int)this.numValue.Value);
            this.Value = Math.Min(this.Maximum, Math.Max(this.Minimum, value));
            DisplayValue();
        }

        private void DisplayValue()
        {
            this.IsDisplaying = true;
            this.numValue.Value = this.ScaleToDot(this.Value);
            this.IsDisplaying = false;
        }
    }
}
