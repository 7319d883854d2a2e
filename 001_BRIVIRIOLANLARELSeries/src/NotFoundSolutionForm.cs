using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Start-up dialog shown when no pattern list is available: the user creates a new one or reads
    /// a pattern list file. The dialog has no close box, so one of the two is always chosen.
    /// NotFoundVideoWallPatternForm is the same dialog for a video wall pattern.
    /// </summary>
    public partial class NotFoundSolutionForm : Form
    {
        #region Variables
        protected NotFoundSolutionDialogResult Result { get; set; }
        #endregion

        #region Constructor
        public NotFoundSolutionForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Method
        public static NotFoundSolutionDialogResult ShowDialog2()
        {
            using (var form = new NotFoundSolutionForm())
            {
                form.ShowDialog();
                return form.Result;
            }
        }
        #endregion

        #region event
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.Result = NotFoundSolutionDialogResult.New;
            Close();
        }

        private void btnReadFile_Click(object sender, EventArgs e)
        {
            this.Result = NotFoundSolutionDialogResult.ReadFile;
            Close();
        }
        #endregion
    }
}
