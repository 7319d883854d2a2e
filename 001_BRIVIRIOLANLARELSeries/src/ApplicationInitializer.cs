/*
 * Runs the startup sequence that picks a product mode and then makes sure a pattern list and a
 * current pattern are in place. SetPatternListAndPattern first shows the product mode dialog,
 * because every later step goes through VideoWallConfiguratorObject, which chooses the LANLAREL or
 * the FDX2 object from Program.ProductMode. A pattern list is then loaded from the path stored in
 * the config file. If the config file, that path or the list file is missing or cannot be read,
 * the user is asked to create or load a list instead. Last, if the last used pattern file is
 * missing, the user is asked for a pattern in a way that depends on the application mode.
 */
using System;
using System.IO;
using System.Security;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    using Properties = LANLAREL_Series_Multi.Properties;

    public class ApplicationInitializer
    {
        private LANLARELSeriesMultiObject LANLARELSeriesMultiObject { get; set; }
        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        /// <summary>
        /// Reads Program.ProductMode on every access, so the object returned follows the mode
        /// current at that moment. Any mode other than the two handled here throws
        /// NotImplementedException.
        /// </summary>
        private VideoWallConfiguratorObject VideoWallConfiguratorObject
        {
            get
            {
                switch (Program.ProductMode)
                {
                    case ProductMode.LANLARELSeries:
                        return LANLARELSeriesMultiObject;

                    case ProductMode.FDX2Series:
                        return FDX2SeriesObject;

                    default:
                        throw new System.NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Both objects are kept because the one in use is only decided later, once the product
        /// mode has been chosen.
        /// </summary>
        public ApplicationInitializer(
            LANLARELSeriesMultiObject lanlarelSeriesMultiObject, 
            FDX2SeriesObject fdx2SeriesObject
            )
        {
            this.LANLARELSeriesMultiObject = lanlarelSeriesMultiObject;
            this.FDX2SeriesObject = fdx2SeriesObject;
        }

        /// <summary>
        /// The order matters: the mode is chosen before the pattern list and pattern steps use
        /// VideoWallConfiguratorObject, which depends on that mode.
        /// </summary>
        public void SetPatternListAndPattern()
        {
            SelectProductMode();
            SetPatternList();
            SetPattern();
        }

        private void SelectProductMode()
        {
            SelectProductModeForm form = new SelectProductModeForm();
            // ShowDialog blocks until the form closes, so the later steps run only after the user
            // has made a choice.
            form.ShowDialog();
        }

        private void SetPatternList()
        {
            // Without a config file there is no stored list path to read, so the user is asked to
            // create or load a list.
            if (!File.Exists(GetConfigFilePath()))
            {
                InitPatternList();
            }
            else
            {
                TryLoadPatternList();
            }
        }

        private void SetPattern()
        {
            // The prompt is shown only when the last used pattern file is missing; when the file
            // exists, this step does nothing.
            if (!File.Exists(Properties.Settings.Default.LastUsedPatternPath))
            {
                InitPattern();
            }
        }

        private void InitPatternList()
        {
            // Cancelling either form calls this method again, so the user is asked repeatedly
            // until a list is created or loaded. Any other result returns without setting a list.
            switch (NotFoundSolutionForm.ShowDialog2())
            {
                case NotFoundSolutionDialogResult.New:
                    if (NewPatternListForm.ShowDialog(VideoWallConfiguratorObject, true) == DialogResult.Cancel)
                    {
                        InitPatternList();
                    }
                    break;

                case NotFoundSolutionDialogResult.ReadFile:
                    if (LoadPatternListForm.ShowDialog(VideoWallConfiguratorObject) == DialogResult.Cancel)
                    {
                        InitPatternList();
                    }
                    break;

                default:
                    break;
            }
        }

        private void InitPattern()
        {
            // In Edit mode the user chooses between a new pattern and a file. In Synchronize mode
            // a new pattern is always started. Other modes do nothing here.
            switch (ApplicationMode.CurrentMode)
            {
                case ApplicationModeType.Edit:
                    InitPatternInEditMode();
                    break;

                case ApplicationModeType.Synchronize:
                    InitPatternInSynchronizeMode();
                    break;

                default:
                    break;
            }
        }

        private void InitPatternInEditMode()
        {
            // Results other than New and ReadFile leave without creating or loading a pattern.
            switch(NotFoundVideoWallPatternForm.ShowDialog2())
            {
                case NotFoundVideoWallPatternDialogResult.New:
                    {
                        NewVideoWallPatternForm.ShowDialog(VideoWallConfiguratorObject);
                    }
                    break;

                case NotFoundVideoWallPatternDialogResult.ReadFile:
                    {
                        // Cancelling the load reopens this choice, as InitPatternList does.
                        if (LoadSettingFileForm.ShowDialog(VideoWallConfiguratorObject) == DialogResult.Cancel)
                        {
                            InitPatternInEditMode();
                        }
                    }
                    break;
            }
        }

        private void InitPatternInSynchronizeMode()
        {
            NewVideoWallPatternForm.ShowDialog(VideoWallConfiguratorObject);
        }

        private void TryLoadPatternList()
        {
            try
            {
                string filePath = string.Empty;
                // The config file can exist and still yield no list path. That case, and a stored
                // path to a file that no longer exists, both fall back to asking the user.
                if (!TryGetPatternListFilePath(out filePath))
                {
                    InitPatternList();
                    return;
                }

                if (!File.Exists(filePath))
                {
                    InitPatternList();
                    return;
                }

                LoadPatternList(filePath);
            }
            catch (FileFormatException)
            {
                // A FileFormatException reaches this handler only from getting the path, because
                // LoadPatternList catches its own. The error is shown and the user picks a list
                // instead.
                MessageBox.Show(Properties.Resources.ErrorReadingFile, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                InitPatternList();
            }
        }

        private bool TryGetPatternListFilePath(out string filePath)
        {
            return ConfigFileReader.TryGetPatternListFilePath(out filePath);
        }

        private void LoadPatternList(string filePath)
        {
            try
            {
                PatternListFileReader reader = new PatternListFileReader();

                PatternListFile patternListFile = reader.Read(filePath);

                VideoWallConfiguratorObject.PatternListName = patternListFile.PatternListName;
                // Each read pattern is copied to the same index. With 3 patterns, Count - 1 = 2,
                // so indices 0, 1 and 2 are filled. Slots past the file's count are not touched by
                // this loop.
                for (int loop = 0; loop <= patternListFile.Patterns.Count - 1; loop++)
                {
                    VideoWallConfiguratorObject.VideoWallPatterns[loop] = patternListFile.Patterns[loop];
                }
            }
            catch (FileFormatException)
            {
                // Every read failure shows the same error message and sends the user back to the
                // create-or-load prompt.
                MessageBox.Show(Properties.Resources.ErrorReadingFile, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                InitPatternList();
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show(Properties.Resources.ErrorReadingFile, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                InitPatternList();
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(Properties.Resources.ErrorReadingFile, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                InitPatternList();
            }
            catch (SecurityException)
            {
                MessageBox.Show(Properties.Resources.ErrorReadingFile, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                InitPatternList();
            }
            catch (IOException)
            {
                // This handler must stay after the FileNotFoundException one, which derives from
                // IOException; C# rejects a base-type catch placed ahead of a derived one.
                MessageBox.Show(Properties.Resources.ErrorReadingFile, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                InitPatternList();
            }
        }

        private static string GetConfigFilePath()
        {
            // The config file name is joined with a backslash onto the per-user application data
            // folder.
            return Application.UserAppDataPath + @"\" + Program.GetConfigFileName();
        }
    }
}
