/*
 * Base for context-menu items that act like a combo box: the selected drop-down entry has the
 * Indeterminate check state, and every other entry is Unchecked. The constructor fills the entries
 * through the virtual AddItem. Subscribe later attaches the unit data and the parent strip and
 * wires the click handlers. A click moves the mark and raises ItemsClicked with the marked index.
 * Subclasses refresh the mark from stored settings by calling IsNeedUpdateItemsCheckState and then
 * UpdateItemsCheckState.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class VideoWallGroupComboboxToolStripMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// Reads through the parent strip, so it throws NullReferenceException until Subscribe has
        /// run.
        /// </summary>
        public List<MultiDisplayUnitID> MultiDisplayUnitIDs
        {
            get
            {
                return this.ParentContextMenuStrip.MultiDisplayUnitIDs;
            }
        }

        protected ProductModelUnitGroup ProductModelUnits { get; set; }

        protected IVideoWallGroupContextMenuStrip ParentContextMenuStrip { get; set; }

        protected VideoWallContextMenu VideoWallContextMenu { get; set; }

        public event EventHandler<VideoWallContextMenuEventArgs> ItemsClicked;

        public VideoWallGroupComboboxToolStripMenuItem()
        {
            // AddItem runs inside the base constructor, before a subclass constructor body sets
            // VideoWallContextMenu.
            this.Initialize();
        }

        public void Subscribe(ProductModelUnitGroup productModelUnits, IVideoWallGroupContextMenuStrip parentContextMenuStrip)
        {
            this.ProductModelUnits = productModelUnits;
            this.ParentContextMenuStrip = parentContextMenuStrip;
            this.SetEventHandler();
        }

        private void Initialize()
        {
            this.AddItem();
        }

        protected virtual void AddItem()
        {
        }

        protected void SetEventHandler()
        {
            // Each entry gets two handlers, in this order. ItemsClick moves the mark first, so the
            // delegate that raises ItemsClicked then finds the clicked entry marked. Each
            // Subscribe call attaches another pair of handlers, and the casts assume every entry
            // is a ToolStripMenuItem.
            foreach (object obj in this.DropDownItems)
            {
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)obj;
                toolStripMenuItem.Click += this.ItemsClick;
                toolStripMenuItem.Click += delegate (object sender, EventArgs e)
                {
                    if (this.ItemsClicked != null)
                    {
                        this.ItemsClicked(this, new VideoWallContextMenuEventArgs(this.VideoWallContextMenu, this.GetComboboxSelectedItemIndex()));
                    }
                };
            }
        }

        private void ItemsClick(object sender, EventArgs e)
        {
            foreach (object obj in this.DropDownItems)
            {
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)obj;
                if (sender == toolStripMenuItem)
                {
                    toolStripMenuItem.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    toolStripMenuItem.CheckState = CheckState.Unchecked;
                }
            }
        }

        private int GetComboboxSelectedItemIndex()
        {
            foreach (object obj in this.DropDownItems)
            {
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)obj;
                if (toolStripMenuItem.CheckState == CheckState.Indeterminate)
                {
                    // The owner here is the drop-down, so this is the entry's position among the
                    // drop-down items.
                    return toolStripMenuItem.Owner.Items.IndexOf(toolStripMenuItem);
                }
            }
            return -1;
        }

        protected bool IsNeedUpdateItemsCheckState(int checkTargetIndex)
        {
            // Returns false only when the target entry is already marked, for example target 2
            // with entry 2 Indeterminate. An index outside the entries, such as -1, yields true.
            for (int i = 0; i <= this.DropDownItems.Count - 1; i++)
            {
                if (((ToolStripMenuItem)this.DropDownItems[i]).CheckState == CheckState.Indeterminate && i == checkTargetIndex)
                {
                    return false;
                }
            }
            return true;
        }

        protected void UpdateItemsCheckState(int checkTargetIndex)
        {
            // Marks only the target entry. With an out-of-range index, every entry ends up
            // Unchecked.
            for (int i = 0; i <= this.DropDownItems.Count - 1; i++)
            {
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)this.DropDownItems[i];
                if (i == checkTargetIndex)
                {
                    toolStripMenuItem.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    toolStripMenuItem.CheckState = CheckState.Unchecked;
                }
            }
        }
    }
}
