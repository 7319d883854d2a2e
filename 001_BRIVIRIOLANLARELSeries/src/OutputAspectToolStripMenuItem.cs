/*
 * Drop-down item that lists seven output aspect choices and marks the one matching the stored
 * output aspect of the selected units. It works like the input aspect item. With several units
 * selected, it asks the unit group for one matched value across them; with one unit, it reads that
 * unit's value. The value is then used as the item index.
 */
using System;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class OutputAspectToolStripMenuItem : VideoWallGroupComboboxToolStripMenuItem
    {
        public OutputAspectToolStripMenuItem()
        {
            this.VideoWallContextMenu = VideoWallContextMenu.OutputAspect;
        }

        protected override void AddItem()
        {
            this.Text = global::LANLAREL_Series_Multi.Properties.Resources.OutputAspect;
            // Index order: RESOLUTION 0, 4:3 1, 5:3 2, 5:4 3, 16:9 4, 16:10 5, 256:135 6. A stored
            // 4 marks 16:9.
            this.DropDownItems.Add("RESOLUTION");
            this.DropDownItems.Add("4:3");
            this.DropDownItems.Add("5:3");
            this.DropDownItems.Add("5:4");
            this.DropDownItems.Add("16:9");
            this.DropDownItems.Add("16:10");
            this.DropDownItems.Add("256:135");
        }

        public void UpdateOutputAspectComboBox()
        {
            if (this.MultiDisplayUnitIDs == null)
            {
                return;
            }
            // A null or empty selection leaves the marks unchanged.
            if (1 < this.MultiDisplayUnitIDs.Count<MultiDisplayUnitID>())
            {
                this.UpdateOutputAspectComboBoxFromVeriousUnits();
                return;
            }
            if (this.MultiDisplayUnitIDs.Count<MultiDisplayUnitID>() == 1)
            {
                this.UpdateOutputAspectComboBoxFromSingleUnit();
            }
        }

        private void UpdateOutputAspectComboBoxFromVeriousUnits()
        {
            string path = this.MultiDisplayUnitIDs.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(new string[]
            {
                    ProductModelMenu.OutputTiming.ToID(),
                    OutputTimingMenu.OutputAspect.ToID(),
                    1.ToString()
            });
            object obj = null;
            // With no matched value, the current mark is left as it is.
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

        private void UpdateOutputAspectComboBoxFromSingleUnit()
        {
            string path = BRIVIRIOAsidePath.CreatePath(new object[]
            {
                    this.MultiDisplayUnitIDs[0].ID,
                    OutputTimingMenu.OutputAspect,
                    1
            });
            // The cast needs a boxed int. A value above 6 matches no item, so every item ends up
            // unchecked.
            int checkTargetIndex = (int)this.ProductModelUnits[this.MultiDisplayUnitIDs[0].ID].GetValue(path);
            if (!base.IsNeedUpdateItemsCheckState(checkTargetIndex))
            {
                return;
            }
            base.UpdateItemsCheckState(checkTargetIndex);
        }
    }
}
