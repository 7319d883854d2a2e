/*
 * Opens the application's dialogs and forms and gives each one the shared FDX2 series object. It
 * also forwards a few whole-configuration actions to that object. Most methods return true in
 * every case. Only the mode dialog and the connection dialog check what happened: a mode change
 * resets the configuration, and OK from connection settings starts remote control through the
 * caller's delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesMainController
    {
        public FDX2SeriesMainForm View { get; private set; }
        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        public FDX2SeriesMainController(FDX2SeriesMainForm view, FDX2SeriesObject fdx2SeriesObject)
        {
            this.View = view;
            this.FDX2SeriesObject = fdx2SeriesObject;
        }
        public bool OpenUnitSettingForm(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            // An empty sequence throws ArgumentException before any form opens, so callers must
            // pass at least one unit.
            if (unitIDs.Count() < 1) throw new ArgumentException();

            FDX2SeriesUnitSettingsForm.ShowDialog(unitIDs, this.FDX2SeriesObject);

            return true;
        }

        public bool OpenApplicationModeForm()
        {
            // The mode is saved before the modal dialog so a change can be detected after it
            // closes. If the mode changed, the whole object is cleared and a single new group is
            // added.
            var beforeMode = ApplicationMode.CurrentMode;
            var view = new ApplicationModeForm();
            view.ShowDialog();
            if (ApplicationMode.CurrentMode != beforeMode)
            {
                this.FDX2SeriesObject.Clear();
                this.FDX2SeriesObject.MultiDisplayGroups.Add();
            }
            return true;
        }

        public bool OpenEditGroupeForm()
        {
            var view = new EditVideoWallGroupForm();
            view.Show(this.FDX2SeriesObject);
            return true;
        }

        public bool OpenSaveVideoWallPatternForm()
        {
            var window = new VideoWallPatternForm();
            window.ShowDialog(this.FDX2SeriesObject);
            return true;
        }

        public bool OpenStatusForm(Form parent)
        {
            FDX2SeriesStatusForm.ShowChildForm(parent, this.FDX2SeriesObject);
            return true;
        }

        public void OpenConnectSettingForm(Action StartRemoteControlAction)
        {
            var window = ConnectionsSettingsForm.ShowDialogResult(this.FDX2SeriesObject);
            if (window == System.Windows.Forms.DialogResult.OK)
            {
                // The delegate runs only when the dialog returns OK; any other result leaves
                // remote control alone.
                StartRemoteControlAction();
            }
        }

        public bool OpenBackupForm()
        {
            FDX2SeriesBackupForm.ShowDialog(this.FDX2SeriesObject);
            return true;
        }

        public bool OpenRestoreForm()
        {
            FDX2SeriesRestoreForm.ShowDialog(this.FDX2SeriesObject);

            return true;
        }

        public void WriteVideoWallPattern()
        {
            SaveSettingFileForm.ShowDialog(this.FDX2SeriesObject);
        }
        public void WriteToUnitAll()
        {
            this.FDX2SeriesObject.WriteToUnitAll();
        }

        public bool OpenVersionForm()
        {
            var window = new ApplicationVersionForm();
            window.ShowDialog();
            return true;
        }
        public void ClearObject()
        {
            // Only the groups collection is cleared here, whereas a mode change calls Clear on the
            // whole object.
            this.FDX2SeriesObject.MultiDisplayGroups.Clear();
        }
    }
}
