/*
 * Connects the main window's commands to the dialogs and operations that act on one shared
 * LANLARELSeriesMultiObject. Each Open method shows a form bound to that object and returns true
 * once the form has been shown, so callers learn nothing about what happened in the dialog.
 * Changing the application mode is the only command here that also resets the object's content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class MainController
    {
        #region Properties

        public MainForm View { get; private set; }

        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }

        #endregion

        #region Constructors
        public MainController(MainForm view, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            View = view;
            LANLARELSeriesObject = lanlarelSeriesObject;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true whatever the user does in the dialog.
        /// </summary>
        public bool OpenAddIPAddressForm()
        {
            AddIPAddressForm.ShowDialog(LANLARELSeriesObject);
            return true;
        }

        /// <summary>
        /// Needs at least one unit ID: an empty sequence throws ArgumentException before any form
        /// opens. Count() enumerates the whole sequence just to test for emptiness.
        /// </summary>
        public bool OpenUnitSettingForm(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (unitIDs.Count() < 1)
                throw new ArgumentException();

            LANLARELSeriesUnitSettingsForm.ShowDialog(unitIDs, LANLARELSeriesObject);
            return true;
        }

        public bool OpenApplicationModeForm()
        {
            // The mode is saved before the dialog so that a change made inside it can be detected
            // afterwards.
            ApplicationModeType origin = ApplicationMode.CurrentMode;
            ApplicationModeForm form = new ApplicationModeForm();
            form.ShowDialog();

            // Switching modes, e.g. from Edit to Synchronize, clears the object and then adds one
            // fresh group; choosing the same mode keeps everything.
            if (ApplicationMode.CurrentMode != origin)
            {
                LANLARELSeriesObject.Clear();
                LANLARELSeriesObject.MultiDisplayGroups.Add();  // valid one group always
            }

            return true;
        }

        public bool OpenEditGroupeForm()
        {
            var form = new EditVideoWallGroupForm();
            form.Show(LANLARELSeriesObject);

            return true;
        }

        public bool OpenCopySettingsForm(MultiDisplayUnitID unitID)
        {
            LANLARELSeriesCopySettingsForm form = new LANLARELSeriesCopySettingsForm();
            form.ShowDialog(unitID, LANLARELSeriesObject);
            return true;
        }

        public bool OpenSaveVideoWallPatternForm()
        {
            VideoWallPatternForm form = new VideoWallPatternForm();
            form.ShowDialog(LANLARELSeriesObject);
            return true;
        }

        /// <summary>
        /// Unlike the other Open methods, this one takes a parent form and passes it on to
        /// StatusForm.ShowChildForm.
        /// </summary>
        public bool OpenStatusForm(Form parent)
        {
            StatusForm.ShowChildForm(parent, LANLARELSeriesObject);
            return true;
        }

        public bool OpenBackupForm()
        {
            LANLARELSeriesBackupForm.ShowDialog(LANLARELSeriesObject);
            return true;
        }

        public bool OpenRestoreForm()
        {
            LANLARELSeriesRestoreForm.ShowDialog(LANLARELSeriesObject);
            return true;
        }

        /// <summary>
        /// Unlike the Open methods, this method and WriteToUnitAll return nothing.
        /// </summary>
        public void WriteVideoWallPattern()
        {
            SaveSettingFileForm.ShowDialog(LANLARELSeriesObject);
        }

        /// <summary>
        /// The write is handed entirely to the shared object.
        /// </summary>
        public void WriteToUnitAll()
        {
            LANLARELSeriesObject.WriteToUnitAll();
        }

        public bool OpenVersionForm()
        {
            ApplicationVersionForm form = new ApplicationVersionForm();
            form.ShowDialog();
            return true;
        }

        /// <summary>
        /// Clears the object without adding the single group that OpenApplicationModeForm adds
        /// after its clear.
        /// </summary>
        public void ClearObject()
        {
            LANLARELSeriesObject.Clear();
        }
        #endregion
    }
}
