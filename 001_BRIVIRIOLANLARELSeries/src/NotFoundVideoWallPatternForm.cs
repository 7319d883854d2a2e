using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Start-up dialog shown when no video wall pattern is available: the user creates a new one or
    /// reads a pattern file. The dialog has no close box, so one of the two is always chosen.
    /// </summary>
    public partial class NotFoundVideoWallPatternForm : Form
    {
        #region Variables
        private NotFoundVideoWallPatternDialogResult Result { get; set; }
        #endregion

        #region Constructor
        public NotFoundVideoWallPatternForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Method
        public static NotFoundVideoWallPatternDialogResult ShowDialog2()
        {
            using (var form = new NotFoundVideoWallPatternForm())
            {
                form.ShowDialog();
                return form.Result;
            }
        }
        #endregion

        #region event
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.Result = NotFoundVideoWallPatternDialogResult.New;
            Close();
        }

        private void btnReadFile_Click(object sender, EventArgs e)
        {
            this.Result = NotFoundVideoWallPatternDialogResult.ReadFile;
            Close();
        }
        #endregion
    }
}
