using System;
using System.Windows.Forms;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    using Properties = LANLAREL_Series_Multi.Properties;

    /// <summary>
    /// Start-up dialog that names a new video wall pattern. The name is what SaveSettingFileForm
    /// later uses for the pattern file and folder, so it must be a valid file name. The dialog has
    /// no close box: a pattern is always named.
    /// </summary>
    public partial class NewVideoWallPatternForm : Form
    {
        #region Variables
        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }
        #endregion

        #region Constructor
        public NewVideoWallPatternForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Method
        public static DialogResult ShowDialog(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            using (var form = new NewVideoWallPatternForm())
            {
                form.VideoWallConfiguratorObject = videoWallConfiguratorObject;
                return form.ShowDialog();
            }
        }
        #endregion

        #region event
        private void NewVideoWallPatternForm_Load(object sender, EventArgs e)
        {
            this.txtPatternName.Text = Properties.Resources.PatternBaseName;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            var name = this.txtPatternName.Text;
            if (!FileHelper.IsValidFileName(name) || FileHelper.ContainsDirectorySeparatorChar(name))
            {
                MessageBox.Show(string.Format(Properties.Resources.IllegalValue, this.lblPatternName.Text), Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.VideoWallConfiguratorObject.PatternName = name;
            this.DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
    }
}
