/*
 * Lets the user pick a pattern list text file, loads its name and patterns into the shared
 * VideoWallConfiguratorObject, and stores the chosen path in a config file under the user's
 * application data folder. The static ShowDialog builds the form and calls Subscribe, which must
 * come before Apply because loading writes into that object. On Load the text box is filled from
 * the path the config reader returns, or left empty. Apply checks the path, reads the file, writes
 * the config and closes with OK. A handled failure shows a message and leaves the dialog open with
 * the button enabled again.
 */
namespace BRIVIRIO.LANLARELSeries
{
    using BRIVIRIO.IO;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using System.Security;
    using Properties = LANLAREL_Series_Multi.Properties;

    public class LoadPatternListForm : Form
    {
        private IContainer components;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Label label2;
        private Button btnClose;
        private Button btnApply;
        private Label label3;
        private Button btnGroupFileDialog;
        private TextBox txtPatternListFile;

        public LoadPatternListForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns OK only when Apply loaded the file and wrote the config; the Close button or Esc
        /// gives Cancel.
        /// </summary>
        public static DialogResult ShowDialog(VideoWallConfiguratorObject videoWallConfiguraorObject)
        {
            var form = new LoadPatternListForm();
            form.Subscribe(videoWallConfiguraorObject);
            return form.ShowDialog();
        }

        public void Subscribe(VideoWallConfiguratorObject videoWallConfiguraorObject)
        {
            this.VideoWallConfiguratorObject = videoWallConfiguraorObject;
        }

        /// <summary>
        /// Target that LoadPatternListFile overwrites; it is null until Subscribe runs, so the form
        /// must be opened through ShowDialog or after Subscribe.
        /// </summary>
        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // バリデーション処理
            // ファイルパスチェック
            if (!FileHelper.IsValidFileName(this.txtPatternListFile.Text))
            {
                MessageBox.Show(
                    string.Format(Properties.Resources.IllegalValue, this.label3.Text),
                    Properties.Resources.ApplicationName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // 拡張子チェック
            if (!FileHelper.IsSpecificExtension(this.txtPatternListFile.Text, ExtensionType.Txt))
            {
                MessageBox.Show(
                    string.Format(Properties.Resources.IllegalValue, this.label3.Text),
                    Properties.Resources.ApplicationName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Disabled while the read and write run, so a second click or Enter cannot start
            // another load; the finally block turns it back on along every path through the try,
            // including success just before the form closes.
            this.btnApply.Enabled = false;

            this.ChangeTextStatusStrip(Properties.Resources.PleaseWait);

            // The file is read and copied into the configurator before the config is written, so a
            // read that throws leaves the stored path unchanged. LoadPatternListFile shows its own
            // success message before the config write runs.
            try
            {
                // ファイル読み込み処理
                this.LoadPatternListFile();

                // コンフィグファイルを新規作成
                var writer = new ConfigFileWriter();
                var configFilePath = GetConfigFilePath();

                // 新しいパスを書き込む
                writer.Write(configFilePath, this.txtPatternListFile.Text);

                // ダイアログ閉じる
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // These four types show the same message and keep the dialog open for another try.
                // A FileFormatException, already reported by LoadPatternListFile, also keeps it open.
                // Any other exception is rethrown once the finally block has run.
                if (ex is FileNotFoundException)
                {
                    MessageBox.Show(
                        Properties.Resources.ErrorReadingFile,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else if (ex is ArgumentException)
                {
                    MessageBox.Show(
                        Properties.Resources.ErrorReadingFile,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else if (ex is SecurityException)
                {
                    MessageBox.Show(
                        Properties.Resources.ErrorReadingFile,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else if (ex is UnauthorizedAccessException)
                {
                    MessageBox.Show(
                        Properties.Resources.ErrorReadingFile,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else if (ex is System.IO.FileFormatException)
                {
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                this.btnApply.Enabled = true;
                this.ChangeTextStatusStrip(string.Empty);
            }
        }

        /// <summary>
        /// Reads the file named in the text box and copies its pattern list name and patterns into
        /// the configurator. If the name check fails it shows a message and returns without reading
        /// and without throwing.
        /// </summary>
        private void LoadPatternListFile()
        {
            // ファイルパスチェック
            if (!FileHelper.IsValidFileName(this.txtPatternListFile.Text))
            {
                MessageBox.Show(
                    string.Format(Properties.Resources.IllegalValue, this.label3.Text),
                    Properties.Resources.ApplicationName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            var reader = new PatternListFileReader();

            try
            {
                var patternListFile = reader.Read(this.txtPatternListFile.Text);

                this.VideoWallConfiguratorObject.PatternListName = patternListFile.PatternListName;

                // Copies by index: with 3 patterns in the file, slots 0, 1 and 2 are overwritten
                // and no later slot in VideoWallPatterns is touched by this loop; with no patterns
                // it does nothing.
                for (var i = 0; i <= patternListFile.Patterns.Count - 1; i++)
                {
                    this.VideoWallConfiguratorObject.VideoWallPatterns[i] = patternListFile.Patterns[i];
                }

                MessageBox.Show(
                    Properties.Resources.CompleteReadFile,
                    Properties.Resources.ApplicationName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            catch (System.IO.FileFormatException)
            {
                // Reports the format error here and rethrows, so btnApply_Click, which catches
                // FileFormatException without a message, skips the config write and keeps the
                // dialog open.
                MessageBox.Show(
                    Properties.Resources.ErrorReadingFile,
                    Properties.Resources.ApplicationName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                throw;
            }
        }

        private void ChangeTextStatusStrip(string message)
        {
            this.toolStripStatusLabel1.Text = message;
        }

        private void LoadSolutionForm_Load(object sender, EventArgs e)
        {
            this.LoadFileName();
        }

        private void btnGroupFileDialog_Click(object sender, EventArgs e)
        {
            var f = new OpenFileDialog();

            // FilterIndex is 1-based, so 2 preselects the txt filter; RestoreDirectory puts the
            // process working directory back after the dialog closes. Cancelling leaves the text
            // box unchanged.
            f.Filter = "All files (*.*)|*.*|txt files (*.txt)|*.txt";
            f.FilterIndex = 2;
            f.RestoreDirectory = true;
            f.InitialDirectory = this.txtPatternListFile.Text;

            if (f.ShowDialog() == DialogResult.OK)
            {
                this.txtPatternListFile.Text = f.FileName;
            }
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            // Matches the DialogResult the designer assigns to btnClose, and closes the form
            // explicitly here as well.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Fills the text box from the stored config path; when the reader reports no path the box
        /// is set to empty, so the out value is not used.
        /// </summary>
        private void LoadFileName()
        {
            var filePath = string.Empty;

            if (!this.TryGetPatternListFilePath(out filePath))
            {
                filePath = string.Empty;
            }

            this.txtPatternListFile.Text = filePath;
        }

        private bool TryGetPatternListFilePath(out string filePath)
        {
            return ConfigFileReader.TryGetPatternListFilePath(out filePath);
        }

        private static string GetConfigFilePath()
        {
            // Same location that btnApply_Click writes the new path to; the parts are joined with
            // a literal backslash.
            return Application.UserAppDataPath + "\\" + Program.GetConfigFileName();
        }

        #region Windows Form部品

        /// <summary>
        /// リソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(LoadPatternListForm));
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.label2 = new Label();
            this.btnClose = new Button();
            this.btnApply = new Button();
            this.label3 = new Label();
            this.btnGroupFileDialog = new Button();
            this.txtPatternListFile = new TextBox();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.Transparent;
            this.label2.Name = "label2";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click_1);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.Transparent;
            this.label3.Name = "label3";
            // 
            // btnGroupFileDialog
            // 
            resources.ApplyResources(this.btnGroupFileDialog, "btnGroupFileDialog");
            this.btnGroupFileDialog.Name = "btnGroupFileDialog";
            this.btnGroupFileDialog.UseVisualStyleBackColor = true;
            this.btnGroupFileDialog.Click += new EventHandler(this.btnGroupFileDialog_Click);
            // 
            // txtPatternListFile
            // 
            resources.ApplyResources(this.txtPatternListFile, "txtPatternListFile");
            this.txtPatternListFile.Name = "txtPatternListFile";
            // 
            // LoadPatternListForm
            // 
            this.AcceptButton = this.btnApply;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnGroupFileDialog);
            this.Controls.Add(this.txtPatternListFile);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadPatternListForm";
            this.Load += new EventHandler(this.LoadSolutionForm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
