/*
 * Drop-down item offering the two group aspect modes, keep-aspect and full, with a check mark that
 * shows the group's current mode. The group is read through the parent context menu strip, so the
 * base class's Subscribe must run first.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class AspectModeToolStripMenuItem : VideoWallGroupComboboxToolStripMenuItem
    {
        public MultiDisplayGroup Group
        {
            get
            {
                return this.ParentContextMenuStrip.Group;
            }
        }

        public AspectModeToolStripMenuItem()
        {
            this.VideoWallContextMenu = VideoWallContextMenu.AspectMode;
        }

        protected override void AddItem()
        {
            this.Text = global::LANLAREL_Series_Multi.Properties.Resources.AspectMode;
            this.DropDownItems.Add(global::LANLAREL_Series_Multi.Properties.Resources.AspectModeKeep);
            this.DropDownItems.Add(global::LANLAREL_Series_Multi.Properties.Resources.AspectModeFull);
        }

        public void UpdateAspectModeCombobox()
        {
            // KeepAspect maps to index 0 and any other mode maps to 1. This is the reverse of
            // UpdateAspectMode in the context menu controllers, where 0 selects KeepAspect.
            int checkTargetIndex = (this.Group.AspectMode == VideoWallAspectMode.KeepAspect) ? 0 : 1;
            if (!base.IsNeedUpdateItemsCheckState(checkTargetIndex))
            {
                return;
            }
            base.UpdateItemsCheckState(checkTargetIndex);
        }
    }
}
