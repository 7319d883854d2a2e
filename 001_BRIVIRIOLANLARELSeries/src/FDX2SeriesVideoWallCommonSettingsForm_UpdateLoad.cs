/*
 * Reads each setting back from the units into its control, querying its setting key for the
 * current target IDs. When the query reports a match, that value is shown and the setting's
 * various-value label is hidden. Otherwise the first unit of the whole group supplies the shown
 * value and the label is made visible. LoadToControls runs all of them with handlers detached;
 * each change handler calls one of them after a write.
 */
using BRIVIRIO.MultiViewLegacy;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class FDX2SeriesVideoWallCommonSettingsForm : Form
    {
        #region UpdateLoad
        private void LoadResolution()
        {
            // An empty group leaves the controls as they are. The check also keeps FirstID, which
            // calls First, from being reached.
            if (VideoWallGroup.UnitIDs.Count < 1) { return; }

            object outParam = null;

            ProductModelSettingQuery query = QueryCreator.GetQuery("OUTPUT_IMAGE,RESOLUTION");
            var same = GetTargetIDs();
            if (query.TryGetMatchValue(same, ref outParam))
            {
                var res = (FDXResolution)outParam;
                // An auto resolution is shown as value 0, the same value used for auto when
                // writing. Any other resolution selects the entry whose bound value equals
                // res.Value.
                int value = res.IsAuto ? 0 : res.Value;
                cmbResolution.SelectedValue = value;
                lblVariousValueResolution.Visible = false;
            }
            else
            {
                // Uses the group's first unit and its channel, which need not be one of the
                // current targets.
                var val = (FDXResolution)query.GetValue(FirstID, FirstChannel);
                cmbResolution.SelectedValue = val.IsAuto ? 0 : val.Value;
                lblVariousValueResolution.Visible = true;
            }

        }

        private void LoadAspectRatio()
        {
            if (VideoWallGroup.UnitIDs.Count < 1) { return; }

            int defaultValue = 0;
            object outParam = null;

            ProductModelSettingQuery query = QueryCreator.GetQuery("OUTPUT_IMAGE,ASPECT_RATIO");
            var same = GetTargetIDs();
            if (query.TryGetMatchValue(same, ref outParam))
            {
                // A null match value selects index 0.
                int selectedindex = outParam != null ? (int)outParam : defaultValue;
                cmbAspectRatio.SelectedIndex = selectedindex;
                lblVariousValueAspectRatio.Visible = false;
            }
            else
            {
                // The raw value is used as the index, so a value past the list's last entry makes
                // the assignment throw.
                cmbAspectRatio.SelectedIndex = (int)query.GetValue(FirstID, FirstChannel);
                lblVariousValueAspectRatio.Visible = true;
            }
        }

        private void LoadTestPattern()
        {
            if (VideoWallGroup.UnitIDs.Count < 1) { return; }

            int defaultValue = 0;
            object outParam = null;

            ProductModelSettingQuery query = QueryCreator.GetQuery("OUTPUT_IMAGE,TEST_PATTERN");
            var same = GetTargetIDs();
            if (query.TryGetMatchValue(same, ref outParam))
            {
                int selectedindex = outParam != null ? (int)outParam : defaultValue;
                cmbTestPattern.SelectedIndex = selectedindex;
                lblVariousValueTestPattern.Visible = false;
            }
            else
            {
                cmbTestPattern.SelectedIndex = (int)query.GetValue(FirstID, FirstChannel);
                lblVariousValueTestPattern.Visible = true;
            }
        }

        private void LoadBackgroundColor()
        {
            if (VideoWallGroup.UnitIDs.Count < 1) { return; }

            object outParam = null;

            ProductModelSettingQuery query = QueryCreator.GetQuery("OUTPUT_IMAGE,BACKGROUND_COLOR");
            var same = GetTargetIDs();
            if (query.TryGetMatchValue(same, ref outParam))
            {
                var rc = (RGBColor)outParam;
                picBackgroundColor.BackColor = rc.ToColor();
                lblVariousValueBackgroundColor.Visible = false;
            }
            else
            {
                picBackgroundColor.BackColor = ((RGBColor)query.GetValue(FirstID, FirstChannel)).ToColor();
                lblVariousValueBackgroundColor.Visible = true;
            }

        }

        private void LoadOutputBrightness()
        {
            if (VideoWallGroup.UnitIDs.Count < 1) { return; }

            int defaultValue = 0;
            object outParam = null;

            ProductModelSettingQuery query = QueryCreator.GetQuery("PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS");
            var same = GetTargetIDs();
            if (query.TryGetMatchValue(same, ref outParam))
            {
                int selectedindex = outParam != null ? (int)outParam : defaultValue;
                // NumericUpDown throws for values outside its 0 to 200 range, so the unit's value
                // must fall inside it.
                NumBrightness.Value = selectedindex;
                lblVariousValueOutputBrightness.Visible = false;
            }
            else
            {
                NumBrightness.Value = (int)query.GetValue(FirstID, FirstChannel);
                lblVariousValueOutputBrightness.Visible = true;
            }
        }

        private void LoadOutputContrast()
        {
            if (VideoWallGroup.UnitIDs.Count < 1) { return; }

            object outParam = null;

            ProductModelSettingQuery query = QueryCreator.GetQuery("PICTURE_ADJUSTMENT,OUTPUT_CONTRAST");
            var same = GetTargetIDs();
            if (query.TryGetMatchValue(same, ref outParam))
            {
                var rc = (RGBColor)outParam;
                // The three contrast components go to the R, G and B spinners, each limited to 0
                // to 200.
                NumR.Value = rc.Red;
                NumG.Value = rc.Green;
                NumB.Value = rc.Blue;
                lblVariousValueOutputContrast.Visible = false;
            }
            else
            {
                var rc = (RGBColor)query.GetValue(FirstID, FirstChannel);
                NumR.Value = rc.Red;
                NumG.Value = rc.Green;
                NumB.Value = rc.Blue;
                lblVariousValueOutputContrast.Visible = true;
            }
        }

        private void LoadOutputGamma()
        {
            if (VideoWallGroup.UnitIDs.Count < 1) { return; }

            // The default of 10 tenths shows as gamma 1.0 when the match value is null.
            int defaultValue = 10;
            object outParam = null;

            ProductModelSettingQuery query = QueryCreator.GetQuery("PICTURE_ADJUSTMENT,OUTPUT_GAMMA");
            var same = GetTargetIDs();
            if (query.TryGetMatchValue(same, ref outParam))
            {
                int selectedindex = outParam != null ? (int)outParam : defaultValue;
                // Converts tenths back to the control's scale, so 22 becomes 2.2. Values below 1
                // or above 30 fall outside 0.1 to 3.0 and make the assignment throw.
                NumGamma.Value = (decimal)(selectedindex / 10.0);
                lblVariousValueOutputGamma.Visible = false;
            }
            else
            {
                NumGamma.Value = (decimal)((int)query.GetValue(FirstID, FirstChannel) / 10.0);
                lblVariousValueOutputGamma.Visible = true;
            }

        }
        #endregion
    }
}
