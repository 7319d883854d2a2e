/*
 * Collects an output parent folder and a folder name, then writes the configurator's layout as
 * files, choosing the layout by the product model of the first unit. ApplyButton_Click calls
 * SaveFiles, which dispatches to one per-series routine. Each step shows its own message and
 * returns false on failure, and the first false stops the remaining steps without the completion
 * message. Unit files are written by UnitFilesWriter, which receives SetSheetCount and
 * AddCountProgressBarSaving as callbacks that drive the status-bar progress bar through
 * SheetCountMaximum and SheetPosition. Subscribe must run before the form loads, since Load reads
 * the pattern list and pattern names.
 */
namespace BRIVIRIO.LANLARELSeries
{
    using BRIVIRIO.IO;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows.Forms;
    using BRIVIRIO.MultiViewLegacy;
    using Properties = LANLAREL_Series_Multi.Properties;

    /// <summary>
    /// Dialog that writes the current layout to disk. LANLAREL models get a pattern file listing one
    /// group file per display group, plus a subfolder per group holding unit files and that group
    /// file. FDF models get only the unit files for the first group and unit.
    /// </summary>
    public class SaveSettingFileForm : Form
    {
        private IContainer components;
        private Label lblGroup;
        private TextBox txtGroupFolderParent;
        private Button btnGroupFileDialog;
        private Button button2;
        private Button ApplyButton;
        private Label lblGroupFolder;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private TextBox txtFolderName;
        private Label lblFolderName;
        /// <summary>
        /// Maximum the progress bar was last given by SetSheetCount; AddCountProgressBarSaving
        /// wraps SheetPosition against it.
        /// </summary>
        private int SheetCountMaximum { get; set; }
        /// <summary>
        /// Last value shown on the progress bar; SetSheetCount does not reset it, only the wrap in
        /// AddCountProgressBarSaving does.
        /// </summary>
        private int SheetPosition { get; set; }

        public SaveSettingFileForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The dialog result is discarded, so callers cannot tell from this method whether files
        /// were written.
        /// </summary>
        public static void ShowDialog(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            var form = new SaveSettingFileForm();
            form.Subscribe(videoWallConfiguratorObject);
            form.ShowDialog();
        }

        public void Subscribe(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.VideoWallConfiguratorObject = videoWallConfiguratorObject;
        }

        /// <summary>
        /// Source of the pattern list and pattern names, the groups and the units that get written;
        /// null until Subscribe runs.
        /// </summary>
        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }

        private void SaveSettingFileForm_Load(object sender, EventArgs e)
        {
            // The default parent folder is UserFolderPath\PatternListName\EditFile, so a list
            // named L under folder U gives U\L\EditFile; the folder name defaults to the pattern
            // name.
            this.txtGroupFolderParent.Text = Program.UserFolderPath + "\\" + this.VideoWallConfiguratorObject.PatternListName + "\\EditFile";
            this.txtFolderName.Text = this.VideoWallConfiguratorObject.PatternName;
        }

        /// <summary>
        /// Closes without writing anything.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the synchronous save runs; the finally block enables
            // it and clears the status even when SaveFiles throws, and that exception then carries
            // on to the caller.
            this.ApplyButton.Enabled = false;

            this.ChangeTextStatusStrip(Properties.Resources.PleaseWait);

            try
            {
                this.SaveFiles();
            }
            finally
            {
                this.ApplyButton.Enabled = true;
                this.ChangeTextStatusStrip(string.Empty);
            }
        }

        private void SaveFiles()
        {
            // The first unit's model decides the layout; a model not listed below writes nothing
            // and shows no message. First() throws if the configurator has no units.
            ProductModel productModel = this.GetProductModel();

            switch (productModel)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    this.SaveFilesInLANLARELSeries();
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    this.SaveFilesInFDX2Series();
                    break;
            }
        }

        private void SaveFilesInLANLARELSeries()
        {
            // The pattern file goes first; it lists the group files that the loop below then
            // creates.
            if (!this.WriteVideoWallPatternFile())
            {
                return;
            }

            // Groups are written in order and the loop stops at the first failure; files for
            // earlier groups stay on disk and no completion message is shown.
            foreach (var group in this.VideoWallConfiguratorObject.MultiDisplayGroups)
            {
                var units = this.VideoWallConfiguratorObject.GetUnits(group.Name);

                if (!this.WriteGroupFolderFiles(group, units))
                {
                    return;
                }
            }

            MessageBox.Show(
                Properties.Resources.CompleteWriteFile,
                Properties.Resources.ApplicationName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        private void SaveFilesInFDX2Series()
        {
            // Unit files go straight into parent\folderName, with no per-group subfolder and no
            // pattern or group file.
            var unitFilesName = this.txtGroupFolderParent.Text + "\\" + this.txtFolderName.Text;
            var group = this.VideoWallConfiguratorObject.MultiDisplayGroups.First();
            // Only the first group and first unit are written; both First() calls run before the
            // folder check and throw if their collections are empty.
            var units = new List<ProductModelUnit> { this.VideoWallConfiguratorObject.ProductModelUnits.First() };

            if (!FileHelper.IsValidFolderName(unitFilesName))
            {
                MessageBox.Show(
                    string.Format(Properties.Resources.IllegalValue, this.lblFolderName.Text),
                    Properties.Resources.ApplicationName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return;
            }

            if (!this.WriteUnitFiles(unitFilesName, group, units))
            {
                return;
            }

            MessageBox.Show(
                Properties.Resources.CompleteWriteFile,
                Properties.Resources.ApplicationName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        private bool WriteVideoWallPatternFile()
        {
            try
            {
                // With parent C:\Out, folder name P and pattern name A, the folder is C:\Out\P and
                // the file C:\Out\P\A.txt; the file name comes from PatternName, not from the
                // folder name text.
                var patternFolderPath = this.txtGroupFolderParent.Text + "\\" + this.txtFolderName.Text;
                var patternFilePath = patternFolderPath + "\\" + this.VideoWallConfiguratorObject.PatternName + ".txt";

                if (!FileHelper.IsValidFolderName(patternFolderPath))
                {
                    MessageBox.Show(
                        string.Format(Properties.Resources.IllegalValue, this.lblFolderName.Text),
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                // Rejects folder names in which the helper finds a directory separator, which
                // keeps the pattern folder one level under the parent.
                if (FileHelper.ContainsDirectorySeparatorChar(this.txtFolderName.Text))
                {
                    MessageBox.Show(
                        string.Format(Properties.Resources.IllegalValue, this.lblFolderName.Text),
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                // The folder is created before the overwrite question, so it remains even when the
                // user cancels.
                if (!System.IO.Directory.Exists(patternFolderPath))
                {
                    System.IO.Directory.CreateDirectory(patternFolderPath);
                }

                if (System.IO.File.Exists(patternFilePath))
                {
                    // Only OK continues; Cancel returns false and stops the whole save.
                    var result = MessageBox.Show(
                            Properties.Resources.ExistSameNameFile,
                            Properties.Resources.ApplicationName,
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question);

                    if (result != DialogResult.OK)
                    {
                        return false;
                    }
                }

                if (!FileHelper.IsValidFileName(patternFilePath))
                {
                    MessageBox.Show(
                        string.Format(Properties.Resources.IllegalValue, this.lblFolderName.Text),
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                // A StreamWriter opened with only a path replaces any existing file of that name.
                using (var stream = new System.IO.StreamWriter(patternFilePath))
                {
                    foreach (var x in this.VideoWallConfiguratorObject.MultiDisplayGroups)
                    {
                        // Each line is the path that WriteGroupFile later writes for that group,
                        // folder\Name\Name.txt, so group G1 gives C:\Out\P\G1\G1.txt; both paths
                        // must keep being built the same way.
                        var groupFilePath = patternFolderPath + "\\" + x.Name + "\\" + x.Name + ".txt";
                        stream.WriteLine(groupFilePath);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // FileNotFoundException is tested before IOException because it derives from it;
                // the other order would never show the file name message.
                if (ex is System.IO.FileNotFoundException)
                {
                    var fileNotFoundException = (System.IO.FileNotFoundException)ex;
                    MessageBox.Show(
                        Properties.Resources.NotExistFile + ":" + fileNotFoundException.FileName,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                // Any other IOException, such as a missing directory or an overlong path, is
                // reported as a bad value in the group folder field.
                if (ex is System.IO.IOException)
                {
                    MessageBox.Show(
                        string.Format(Properties.Resources.IllegalValue, this.lblGroup.Text),
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                if (ex is SecurityException)
                {
                    MessageBox.Show(
                        string.Format(Properties.Resources.IllegalValue, this.lblGroup.Text),
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                if (ex is UnauthorizedAccessException)
                {
                    MessageBox.Show(
                        string.Format(Properties.Resources.IllegalValue, this.lblGroup.Text),
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                // Exceptions not listed here rise through SaveFiles to ApplyButton_Click.
                throw;
            }
        }

        private bool WriteGroupFolderFiles(MultiDisplayGroup group, List<ProductModelUnit> units)
        {
            // One subfolder per group, parent\folderName\groupName, shared by that group's unit
            // files and its group file.
            var unitFilesFolderPath = this.txtGroupFolderParent.Text + "\\" + this.txtFolderName.Text + "\\" + group.Name;

            if (!FileHelper.IsValidFolderName(unitFilesFolderPath))
            {
                MessageBox.Show(
                    string.Format(Properties.Resources.IllegalValue, this.lblFolderName.Text),
                    Properties.Resources.ApplicationName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }

            // Unit files are written first; the group file is then built from the same folder,
            // group and units.
            if (!this.WriteUnitFiles(unitFilesFolderPath, group, units))
            {
                return false;
            }

            if (!this.WriteGroupFile(unitFilesFolderPath, group, units))
            {
                return false;
            }

            return true;
        }

        private bool WriteUnitFiles(string unitFilesFolderName, MultiDisplayGroup group, List<ProductModelUnit> units)
        {
            // Create runs outside the try, so anything it throws is not turned into a message here
            // and reaches the caller.
            var unitFilesSet = UnitFilesSet.Create(unitFilesFolderName, units, group);

            try
            {
                // CreateDirectory does nothing when the folder already exists, so saving again
                // into the same folder does not fail at this step.
                System.IO.Directory.CreateDirectory(unitFilesFolderName);

                var writer = new UnitFilesWriter();

                this.toolStripProgressBar.Visible = true;

                // The writer calls SetSheetCount and AddCountProgressBarSaving while it works; the
                // latter updates the bar through Invoke.
                writer.Write(unitFilesSet, this.SetSheetCount, this.AddCountProgressBarSaving);

                return true;
            }
            catch (Exception ex)
            {
                if (ex is System.IO.FileNotFoundException)
                {
                    var fileNotFoundException = (System.IO.FileNotFoundException)ex;
                    MessageBox.Show(
                        Properties.Resources.NotExistFile + ":" + fileNotFoundException.FileName,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                // Here an IOException other than FileNotFoundException reports a communication
                // error, unlike WriteVideoWallPatternFile, which reports a bad folder value.
                if (ex is System.IO.IOException)
                {
                    MessageBox.Show(
                        Properties.Resources.CommunicationError,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                if (ex is SecurityException)
                {
                    MessageBox.Show(
                        Properties.Resources.LoadFileError,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                if (ex is UnauthorizedAccessException)
                {
                    MessageBox.Show(
                        Properties.Resources.LoadFileError,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                // Only this method handles COMException; it shows the same load file error text as
                // the security and access failures.
                if (ex is COMException)
                {
                    MessageBox.Show(
                        Properties.Resources.LoadFileError,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return false;
                }

                throw;
            }
            finally
            {
                // Hides the progress bar again whether the write succeeded or failed.
                this.Enabled = true;
                this.toolStripProgressBar.Visible = false;
            }
        }

        private bool WriteGroupFile(string groupFolderPath, MultiDisplayGroup group, List<ProductModelUnit> units)
        {
            // Only LANLAREL models get a group file. For any other model this returns true without
            // writing.
            var productModel = units.First().ProductModel;

            switch (productModel)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    {
                        // Built from the same folder, group and units given to WriteUnitFiles,
                        // then written as groupFolder\groupName.txt, the same path the pattern
                        // file lists for this group.
                        var unitFileIDGroup = LANLARELSeriesUnitFileIDGroup.Create(groupFolderPath, group, units);
                        var groupFilePath = groupFolderPath + "\\" + group.Name + ".txt";
                        return this.WriteGroupFile(groupFilePath, group, unitFileIDGroup);
                    }
            }

            return true;
        }

        /// <summary>
        /// Writes one group file. The catch order and messages follow WriteUnitFiles, except that
        /// COMException is not handled here and rises to the caller.
        /// </summary>
        private bool WriteGroupFile(string filePath, MultiDisplayGroup group, LANLARELSeriesUnitFileIDGroup unitFileIDs)
        {
            try
            {
                var writer = new GroupFileWriter();
                writer.Write(filePath, group, unitFileIDs);
            }
            catch (Exception ex)
            {
                if (ex is System.IO.FileNotFoundException)
                {
                    var fileNotFoundException = (System.IO.FileNotFoundException)ex;
                    MessageBox.Show(
                        Properties.Resources.NotExistFile + ":" + fileNotFoundException.FileName,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                if (ex is System.IO.IOException)
                {
                    MessageBox.Show(
                        Properties.Resources.CommunicationError,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                if (ex is SecurityException)
                {
                    MessageBox.Show(
                        Properties.Resources.LoadFileError,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                if (ex is UnauthorizedAccessException)
                {
                    MessageBox.Show(
                        Properties.Resources.LoadFileError,
                        Properties.Resources.ApplicationName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                throw;
            }

            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Sets only the parent folder; the folder name stays in its own text box. Cancelling
            // keeps the current text.
            var f = new FolderBrowserDialog();

            if (f.ShowDialog() == DialogResult.OK)
            {
                this.txtGroupFolderParent.Text = f.SelectedPath;
            }
        }

        private void ChangeTextStatusStrip(string message)
        {
            this.toolStripStatusLabel1.Text = message;
        }

        private ProductModel GetProductModel()
        {
            return this.VideoWallConfiguratorObject.ProductModelUnits.First().ProductModel;
        }

        /// <summary>
        /// Called by UnitFilesWriter before counting starts: sets the bar range to 0 through
        /// sheetCount and redraws at once. SheetPosition is not reset here, and the wrap in
        /// AddCountProgressBarSaving keeps it in range.
        /// </summary>
        private void SetSheetCount(int sheetCount)
        {
            this.SheetCountMaximum = sheetCount;
            this.toolStripProgressBar.Maximum = this.SheetCountMaximum;
            this.toolStripProgressBar.Value = 0;
            this.Refresh();
        }

        private void AddCountProgressBarSaving()
        {
            // Wraps so the bar value never passes its maximum: with a maximum of 3 the values go
            // 1, 2, 3 and then 1 again. If a smaller maximum follows a larger run, for example
            // position 3 and a new maximum of 2, the first call resets to 0 and shows 1.
            if (this.SheetCountMaximum <= this.SheetPosition)
            {
                this.SheetPosition = 0;
            }

            this.SheetPosition += 1;

            // Invoke runs the update on the UI thread and waits for it, so the callback works from
            // whichever thread the writer calls it on.
            this.Invoke((MethodInvoker)delegate
            {
                this.toolStripProgressBar.Value = this.SheetPosition;
            });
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
            var resources = new ComponentResourceManager(typeof(SaveSettingFileForm));
            this.lblGroup = new Label();
            this.txtGroupFolderParent = new TextBox();
            this.btnGroupFileDialog = new Button();
            this.button2 = new Button();
            this.ApplyButton = new Button();
            this.lblGroupFolder = new Label();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.txtFolderName = new TextBox();
            this.lblFolderName = new Label();
            this.toolStripProgressBar = new ToolStripProgressBar();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources((object)this.lblGroup, "lblGroup");
            this.lblGroup.BackColor = Color.Transparent;
            this.lblGroup.Name = "lblGroup";
            resources.ApplyResources((object)this.txtGroupFolderParent, "txtGroupFolderParent");
            this.txtGroupFolderParent.Name = "txtGroupFolderParent";
            resources.ApplyResources((object)this.btnGroupFileDialog, "btnGroupFileDialog");
            this.btnGroupFileDialog.Name = "btnGroupFileDialog";
            this.btnGroupFileDialog.UseVisualStyleBackColor = true;
            this.btnGroupFileDialog.Click += new EventHandler(this.button1_Click);
            resources.ApplyResources((object)this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            resources.ApplyResources((object)this.ApplyButton, "ApplyButton");
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new EventHandler(this.ApplyButton_Click);
            resources.ApplyResources((object)this.lblGroupFolder, "lblGroupFolder");
            this.lblGroupFolder.BackColor = Color.Transparent;
            this.lblGroupFolder.Name = "lblGroupFolder";
            resources.ApplyResources((object)this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar});
            this.statusStrip1.Name = "statusStrip1";
            resources.ApplyResources((object)this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources((object)this.txtFolderName, "txtFolderName");
            this.txtFolderName.Name = "txtFolderName";
            resources.ApplyResources((object)this.lblFolderName, "lblFolderName");
            this.lblFolderName.BackColor = Color.Transparent;
            this.lblFolderName.Name = "lblFolderName";
            // 
            // toolStripProgressBar
            // 
            resources.ApplyResources(this.toolStripProgressBar, "toolStripProgressBar");
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            resources.ApplyResources((object)this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.lblFolderName);
            this.Controls.Add((Control)this.txtFolderName);
            this.Controls.Add((Control)this.statusStrip1);
            this.Controls.Add((Control)this.lblGroupFolder);
            this.Controls.Add((Control)this.button2);
            this.Controls.Add((Control)this.ApplyButton);
            this.Controls.Add((Control)this.btnGroupFileDialog);
            this.Controls.Add((Control)this.txtGroupFolderParent);
            this.Controls.Add((Control)this.lblGroup);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveSettingFileForm";
            this.Load += new EventHandler(this.SaveSettingFileForm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
