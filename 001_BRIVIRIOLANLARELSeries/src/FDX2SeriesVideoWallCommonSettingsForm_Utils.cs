/*
 * Helpers shared by the form's partial files. They fill the target and aspect lists and work out
 * which units and output channels the target choice covers. They also rebuild the group's stored
 * common parameter from the controls, and check the board and firmware conditions that decide
 * which choices are offered. Target selection is by index: entry 0 means every unit in the group,
 * and any other entry carries one output channel number.
 */
using BRIVIRIO.MultiViewLegacy;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class FDX2SeriesVideoWallCommonSettingsForm : Form
    {
        #region InitComboBox

        private void InitTargetCombobox()
        {
            cmbTarget.Items.Clear();
            // Entry 0 is All with value 0; IsTargetAll tests the index, not this value.
            List<KeyValuePair<string, int>> items = new()
            {
                new KeyValuePair<string, int>(LANLAREL_Series_Multi.Properties.Resources.All, 0)

            };

            // For example, units on channels 1 and 3 give the entries All, 1 and 3, with values 0,
            // 1 and 3.
            var values = VideoWallGroup.UnitIDs.Select(s => s.IDTOutputChannelInFDX2Series()).ToList();

            foreach (var val in values)
            {
                items.Add(new KeyValuePair<string, int>(val.ToString(), val));
            }

            cmbTarget.DataSource = items;
            cmbTarget.DisplayMember = "Key";
            cmbTarget.ValueMember = "Value";
        }
        #endregion
        private void InitAspectComboBox()
        {
            if (IsAspect256_135Used())
            {
                // Appended after the designer's six aspect entries, so it takes index 6, which is
                // the number sent to the device.
                cmbAspectRatio.Items.Add("256:135");
            }
        }

        private MultiDisplayUnitID FirstID
        {
            get
            {
                // Throws when no group has been subscribed; First also throws if the group has no
                // units.
                if (VideoWallGroup == null) { throw new System.InvalidOperationException(); }

                return VideoWallGroup.UnitIDs.First();
            }
        }

        private int FirstChannel
        {
            get
            {
                if (VideoWallGroup == null) { throw new System.InvalidOperationException(); }

                return FirstID.IDTOutputChannelInFDX2Series();
            }
        }

        private void UpdateVideoWallCommonParameter()
        {
            if (VideoWallGroup == null) { throw new System.InvalidOperationException(); }

            // Leaves the record unchanged while any of the three lists has no selection, because
            // their indexes and the resolution value are stored.
            if (cmbResolution.SelectedIndex < 0) { return; }

            if (cmbAspectRatio.SelectedIndex < 0) { return; }

            if (cmbTestPattern.SelectedIndex < 0) { return; }

            // Type and input are kept from the existing entry. Everything else is read from the
            // controls, and the entry is replaced with a new object.
            var param = FDX2SeriesObject.VideoWallCommonParameters[VideoWallGroup];
            var type = param.Type;
            FDXResolution res = FDX2Resolution.CreateZeroAsAuto(FDX2SeriesObject.ProductModel, IndexToValue());
            var ratio = cmbAspectRatio.SelectedIndex;
            var pattern = cmbTestPattern.SelectedIndex;
            var color = picBackgroundColor.BackColor;
            RGBColor background = new(color.R, color.G, color.B);
            var brightness = (int)NumBrightness.Value;
            RGBColor contrast = new((int)NumR.Value, (int)NumG.Value, (int)NumB.Value);
            // Stored in tenths, as UpdateOutputGamma sends it.
            var gamma = (int)(NumGamma.Value * 10);
            FDX2SeriesObject.VideoWallCommonParameters[VideoWallGroup] = new FDX2SeriesVideoWallCommonParameter(type, param.Input, res, ratio, pattern, background, brightness, contrast, gamma);
        }

        private void btnBackgroundColor_Click(object sender, System.EventArgs e)
        {
            colorDialog1.Color = picBackgroundColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // Assigning BackColor raises BackColorChanged, whose handler writes the color to
                // the targets. Cancelling the dialog sends nothing.
                picBackgroundColor.BackColor = colorDialog1.Color;
            }
        }

        private void label2_Click(object sender, System.EventArgs e)
        {

        }

        private List<int> GetTargetOutputChannels()
        {
            List<int> list = new();

            if (IsTargetAll)
            {
                list.AddRange(VideoWallGroup.UnitIDs.Select(s => s.IDTOutputChannelInFDX2Series()).ToList());
            }
            else
            {
                // A single target yields its channel number from the bound Value.
                list.Add((int)cmbTarget.SelectedValue);
            }

            return list;
        }

        private List<MultiDisplayUnitID> GetTargetIDs()
        {
            List<MultiDisplayUnitID> list = new();

            if (IsTargetAll)
            {
                list.AddRange(VideoWallGroup.UnitIDs);
            }
            else
            {
                // Takes the first unit whose channel equals the selected one; if two units shared
                // a channel, only the first would be a target.
                list.Add(VideoWallGroup.UnitIDs.First(s => s.IDTOutputChannelInFDX2Series() == (int)cmbTarget.SelectedValue));
            }

            return list;
        }

        private List<MultiDisplayUnitID> GetIDsInVideoWallGroup()
        {
            List<MultiDisplayUnitID> list = new();

            list.AddRange(VideoWallGroup.UnitIDs);

            return list;
        }

        private bool IsTargetAll => cmbTarget.SelectedIndex == 0;

        private void label7_Click(object sender, System.EventArgs e)
        {

        }

        // ビデオウォールの全ユニットに4Kスケーラボードがインストールされていれば trueを戻す。
        private bool Is4KScalerBoadOnly()
        {
            // The validator is built over all of the object's units, but only the channels of this
            // group's units are checked. An empty group returns true.
            var validater = new BoardValidater(FDX2SeriesObject.UnitIDs.ToList(), QueryCreator);
            foreach (var unit in GetIDsInVideoWallGroup())
            {
                var channel = unit.IDTOutputChannelInFDX2Series();
                if (!validater.Has4KScanConverterSlotBoard(channel)) { return false; }
            }
            return true;
        }

        // 256:135は　VersionFirmware1.03以降で使用可能。
        private bool IsAspect256_135Used()
        {
            // With no product model units, the extra ratio is never offered.
            if (FDX2SeriesObject.ProductModelUnits.Count() < 1) { return false; }
            return VersionHelper.ConvertValue(FDX2SeriesObject.Version.FirmwareVersion) >= 1.03;
        }
    }
}
