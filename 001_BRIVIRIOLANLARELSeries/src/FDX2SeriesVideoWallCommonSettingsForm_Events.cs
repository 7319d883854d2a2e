/*
 * Turns control edits into device writes. Each change handler collects the target output channels
 * and writes the new value to each one through an updater chosen by a setting key. It stops at the
 * first channel whose update returns false. Otherwise it rebuilds the group's shared parameter
 * record and reloads that control from the units. SetEventHandler and RemoveEventHandler attach
 * and detach all the handlers together, so loads can fill controls without triggering writes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRIVIRIO.MultiViewLegacy;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class FDX2SeriesVideoWallCommonSettingsForm : Form
    {
        #region EventHandler

        private void cmbResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means no entry is selected, so there is no value to send.
            if (((ComboBox)sender).SelectedIndex < 0) { return; }

            List<int> targets = GetTargetOutputChannels();

            foreach (var number in targets)
            {
                // On a failed write the remaining channels are skipped, and neither the shared
                // record nor the control is refreshed.
                if (!UpdateResolution(number)) { return; }
            }

            // The shared record is rebuilt from every control, not just the one that changed.
            UpdateVideoWallCommonParameter();

            // Reloading shows what the targets now report and sets whether the various-value label
            // is visible.
            LoadResolution();
        }

        private void cmbAspectRatio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedIndex < 0) { return; }

            List<int> targets = GetTargetOutputChannels();

            foreach (var number in targets)
            {
                if (!UpdateAspectRatio(number)) { return; }
            }

            UpdateVideoWallCommonParameter();

            LoadAspectRatio();
        }

        private void cmbTestPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedIndex < 0) { return; }

            List<int> targets = GetTargetOutputChannels();

            foreach (var number in targets)
            {
                if (!UpdateTestPattern(number)) { return; }
            }

            UpdateVideoWallCommonParameter();

            LoadTestPattern();
        }

        /// <summary>
        /// Runs when the swatch color is assigned, which btnBackgroundColor_Click does after the
        /// color dialog returns OK.
        /// </summary>
        private void picBackColor_BackColorChanged(object sender, EventArgs e)
        {
            List<int> targets = GetTargetOutputChannels();

            foreach (var number in targets)
            {
                if (!UpdateBackgroundColor(number)) { return; }
            }

            UpdateVideoWallCommonParameter();

            LoadBackgroundColor();
        }

        private void NumBrightness_ValueChanged(object sender, EventArgs e)
        {
            List<int> targets = GetTargetOutputChannels();

            foreach (var number in targets)
            {
                if (!UpdateOutputBrightness(number)) { return; }
            }

            UpdateVideoWallCommonParameter();

            LoadOutputBrightness();
        }

        /// <summary>
        /// Shared by NumR, NumG and NumB: a change to any one of them sends all three together as
        /// one RGB contrast value.
        /// </summary>
        private void NumContrast_ValueChanged(object sender, EventArgs e)
        {
            List<int> targets = GetTargetOutputChannels();

            foreach (var number in targets)
            {
                if (!UpdateOutputContrast(number)) { return; }
            }

            UpdateVideoWallCommonParameter();

            LoadOutputContrast();
        }

        private void NumGamma_ValueChanged(object sender, EventArgs e)
        {
            List<int> targets = GetTargetOutputChannels();

            foreach (var number in targets)
            {
                if (!UpdateOutputGamma(number)) { return; }
            }

            UpdateVideoWallCommonParameter();

            LoadOutputGamma();
        }

        private void SetEventHandler()
        {
            // Removes first, so calling it twice (as Subscribe does right after LoadToControls)
            // never attaches a handler twice. Removing a handler that is not attached has no
            // effect.
            RemoveEventHandler();
            // A target change is wired to LoadToControls rather than to an update, so switching
            // targets only reads.
            cmbTarget.SelectedIndexChanged += LoadToControls;
            cmbResolution.SelectedIndexChanged += cmbResolution_SelectedIndexChanged;
            cmbAspectRatio.SelectedIndexChanged += cmbAspectRatio_SelectedIndexChanged;
            cmbTestPattern.SelectedIndexChanged += cmbTestPattern_SelectedIndexChanged;
            picBackgroundColor.BackColorChanged += picBackColor_BackColorChanged;
            NumBrightness.ValueChanged += NumBrightness_ValueChanged;
            NumR.ValueChanged += NumContrast_ValueChanged;
            NumG.ValueChanged += NumContrast_ValueChanged;
            NumB.ValueChanged += NumContrast_ValueChanged;
            NumGamma.ValueChanged += NumGamma_ValueChanged;
        }

        /// <summary>
        /// Must list exactly the same subscriptions as SetEventHandler, or a handler left attached
        /// would write while controls are being loaded.
        /// </summary>
        private void RemoveEventHandler()
        {
            cmbTarget.SelectedIndexChanged -= LoadToControls;
            cmbResolution.SelectedIndexChanged -= cmbResolution_SelectedIndexChanged;
            cmbAspectRatio.SelectedIndexChanged -= cmbAspectRatio_SelectedIndexChanged;
            cmbTestPattern.SelectedIndexChanged -= cmbTestPattern_SelectedIndexChanged;
            picBackgroundColor.BackColorChanged -= picBackColor_BackColorChanged;
            NumBrightness.ValueChanged -= NumBrightness_ValueChanged;
            NumR.ValueChanged -= NumContrast_ValueChanged;
            NumG.ValueChanged -= NumContrast_ValueChanged;
            NumB.ValueChanged -= NumContrast_ValueChanged;
            NumGamma.ValueChanged -= NumGamma_ValueChanged;
        }

        #endregion

        #region UpdateVideowall

        private bool UpdateResolution(int number)
        {
            // Setting keys are category and item separated by a comma; the matching Load method
            // queries with the same key.
            ProductModelSettingUpdater updater = UpdaterCreator.GetUpdater("OUTPUT_IMAGE,RESOLUTION");
            
            int selectValue = IndexToValue();
            // The selected value goes through CreateZeroAsAuto. LoadResolution maps an auto
            // resolution back to 0, so the value 0 stands for auto in both directions.
            var res = FDX2Resolution.CreateZeroAsAuto(FDX2SeriesObject.ProductModel, selectValue);
            return updater.Update(FDX2SeriesObject.ProductID, number, res);
        }

        private bool UpdateAspectRatio(int number)
        {
            // The aspect index is sent as it is, so list order must match the device's numbering.
            // The optional 256:135 entry is appended last, at index 6.
            return UpdaterCreator.GetUpdater("OUTPUT_IMAGE,ASPECT_RATIO").Update(FDX2SeriesObject.ProductID, number, cmbAspectRatio.SelectedIndex);
        }

        private bool UpdateTestPattern(int number)
        {
            // The test pattern is likewise sent as its list index, 0 to 10 for the eleven designer
            // items.
            return UpdaterCreator.GetUpdater("OUTPUT_IMAGE,TEST_PATTERN").Update(FDX2SeriesObject.ProductID, number, cmbTestPattern.SelectedIndex);
        }

        private bool UpdateBackgroundColor(int number)
        {
            var oldColor = picBackgroundColor.BackColor;
            Color c = picBackgroundColor.BackColor;
            RGBColor color = new(c.R, c.G, c.B);
            RGBColor backup = new(oldColor.R, oldColor.G, oldColor.B);
            return UpdaterCreator.GetUpdater("OUTPUT_IMAGE,BACKGROUND_COLOR").Update(FDX2SeriesObject.ProductID, number, color, backup);
        }

        private bool UpdateOutputBrightness(int number)
        {
            // The control has no decimal places and a range of 0 to 200, so the cast to int keeps
            // the exact value.
            return UpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS").Update(FDX2SeriesObject.ProductID, number, (int)NumBrightness.Value);
        }

        private bool UpdateOutputContrast(int number)
        {
            var rc = new RGBColor((int)NumR.Value, (int)NumG.Value, (int)NumB.Value);
            return UpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,OUTPUT_CONTRAST").Update(FDX2SeriesObject.ProductID, number, rc);
        }

        private bool UpdateOutputGamma(int number)
        {
            ProductModelSettingUpdater updater = UpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,OUTPUT_GAMMA");
            // Gamma is stored in tenths: the control's 0.1 steps from 0.1 to 3.0 become 1 to 30,
            // so 2.2 is sent as 22.
            var val = (int)(NumGamma.Value * 10);
            return updater.Update(FDX2SeriesObject.ProductID, number, val);
        }
        #endregion
    }
}
