/*
 * Dialog that shows the application's name, version with revision, and date from Program.About
 * when it loads; the close button simply closes it.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Shows the name, version, revision and date held by Program.About.
    /// </summary>
    public partial class ApplicationVersionForm : Form
    {
        #region Constructor
        public ApplicationVersionForm()
        {
            InitializeComponent();
        }
        #endregion

        #region event
        private void ApplicationVersionForm_Load(object sender, EventArgs e)
        {
            this.lblName.Text = Program.About.Name;
            // Joins the localised label, version and revision with single spaces; for example,
            // label L, version 1.2 and revision 3 give "L 1.2 3".
            this.lblVersion.Text = LANLAREL_Series_Multi.Properties.Resources.Version + " " + Program.About.Version + " " + Program.About.Revision;
            this.lblDate.Text = Program.About.Date;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
