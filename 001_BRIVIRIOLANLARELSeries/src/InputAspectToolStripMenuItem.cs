/*
 * Drop-down item that lists eight input aspect choices and marks the one matching the stored
 * setting of the selected units. The stored value is used directly as the item index. With one
 * unit selected, the value comes from that unit's settings; with several, it comes from a matched
 * value across all of them. The mark itself is the Indeterminate check state managed by the base
 * class.
 */
using System;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class InputAspectToolStripMenuItem : VideoWallGroupComboboxToolStripMenuItem
    {
        public InputAspectToolStripMenuItem()
        {
            this.VideoWallContextMenu = VideoWallContextMenu.InputAspect;
        }

        protected override void AddItem()
        {
            this.Text = global::LANLAREL_Series_Multi.Properties.Resources.InputAspect;
            // The order fixes the index: Auto 0, Full 1, 4:3 2, 5:3 3, 5:4 4, 16:9 5, 16:10 6,
            // Letter Box 7. A stored value of 4 therefore marks 5:4.
            this.DropDownItems.Add("Auto");
            this.DropDownItems.Add("Full");
            this.DropDownItems.Add("4:3");
            this.DropDownItems.Add("5:3");
            this.DropDownItems.Add("5:4");
            this.DropDownItems.Add("16:9");
            this.DropDownItems.Add("16:10");
            this.DropDownItems.Add("16:9 Letter Box");
        }

        public void UpdateInputAspectComboBox()
        {
            if (this.MultiDisplayUnitIDs == null)
            {
                return;
            }
            // A null selection leaves the marks untouched, and so does an empty one, since neither
            // branch matches a count of 0.
            if (1 < this.MultiDisplayUnitIDs.Count<MultiDisplayUnitID>())
            {
                this.UpdateInputAspectComboBoxFromVeriousUnits();
                return;
            }
            if (this.MultiDisplayUnitIDs.Count<MultiDisplayUnitID>() == 1)
            {
                this.UpdateInputAspectComboBoxFromSingleUnit();
            }
        }

        private void UpdateInputAspectComboBoxFromVeriousUnits()
        {
            string path = this.MultiDisplayUnitIDs.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(new string[]
            {
                    ProductModelMenu.InputTiming.ToID(),
                    InputTimingMenu.InputAspect.ToID(),
                    1.ToString()
            });
            object obj = null;
            // When the unit group reports no match value for the selected units, the current marks
            // stay as they are.
            if (!this.ProductModelUnits.TryGetMatchValue(path, out obj))
            {
                return;
            }
            int checkTargetIndex = (int)obj;
            if (!base.IsNeedUpdateItemsCheckState(checkTargetIndex))
            {
                return;
            }
            base.UpdateItemsCheckState(checkTargetIndex);
        }

        private void UpdateInputAspectComboBoxFromSingleUnit()
        {
            string path = BRIVIRIOAsidePath.CreatePath(new object[]
            {
                    this.MultiDisplayUnitIDs[0].ID,
                    InputTimingMenu.InputAspect,
                    1
            });
            // The unit group is indexed by the first unit's ID. The unboxing cast needs the stored
            // value to be a boxed int.
            int checkTargetIndex = (int)this.ProductModelUnits[this.MultiDisplayUnitIDs[0].ID].GetValue(path);
            if (!base.IsNeedUpdateItemsCheckState(checkTargetIndex))
            {
                return;
            }
            base.UpdateItemsCheckState(checkTargetIndex);
        }
    }
}
