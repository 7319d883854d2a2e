/*
 * Builds the resolution choices. The list offered depends on whether every unit in the group
 * carries a 4K scaler board. Each entry pairs display text with the numeric value the device uses,
 * so the combobox selects and reports by value.
 */
using BRIVIRIO.MultiViewLegacy;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class FDX2SeriesVideoWallCommonSettingsForm : Form
    {
        private void InitResolutionComboBox()
        {
            var pModel = FDX2SeriesObject.Unit.ProductModel;
            var version = FDX2SeriesObject.Unit.Version;

            List<KeyValuePair<string, int>> items = GetResolutionItems();

            // Binding by Key and Value makes SelectedValue the resolution number that IndexToValue
            // and LoadResolution work with.
            cmbResolution.DataSource = items;
            cmbResolution.DisplayMember = "Key";
            cmbResolution.ValueMember = "Value";
        }

        /// <summary>
        /// Unboxes the bound value of the selected item. Callers must ensure an item is selected,
        /// because a null SelectedValue cannot be cast to int.
        /// </summary>
        private int IndexToValue()
        {
            var value = (int)cmbResolution.SelectedValue;
            return value;
        }

        private List<KeyValuePair<string, int>> GetResolutionItems()
        {
            List<Resolution> resolutions = GetResolutions();
            // A placeholder heads the list, so device resolutions start at index 1.
            List<KeyValuePair<string, int>> items = new()
            {
                new KeyValuePair<string, int>("--- Please Select ---", PleaseSelectResolutionValue)
            };
            foreach (Resolution res in resolutions)
            {
                string text = ResolutionTypeExtension2.ToComboboxText(res.Type);
                items.Add(new KeyValuePair<string, int>(text, res.Value));
            }

            return items;
        }

        private List<Resolution> GetResolutions()
        {
            ProductModel pModel = FDX2SeriesObject.Unit.ProductModel;
            string version = FDX2SeriesObject.Unit.Version;

            // Uses the 2K list as soon as any unit in the group lacks the 4K board.
            if (!Is4KScalerBoadOnly())
            {
                return pModel.Get2KResolutionValues(version);
            }
            else
            {
                return pModel.GetResolutionValues(version);
            }
        }
    }
}
