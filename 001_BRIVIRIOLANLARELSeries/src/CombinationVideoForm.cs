using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Multi-window (combination video) screen of an FDX2 unit. The panel chooses the output and
    /// reads its windows from the unit when it is subscribed.
    /// </summary>
    public partial class CombinationVideoForm : Form
    {
        public CombinationVideoForm()
        {
            InitializeComponent();
        }

        public static void ShowDialog(FDX2SeriesObject fdx2SeriesObject)
        {
            using (var form = new CombinationVideoForm())
            {
                form.Subscribe(fdx2SeriesObject);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The panel draws nothing until UpdateDisplay, which follows the load of the windows.
        /// </summary>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject)
        {
            combinationVideoPanel1.Subscribe(fdx2SeriesObject);
            combinationVideoPanel1.UpdateDisplay();
        }
    }
}
