/*
 * Offers a border size menu of 0 to 15 pixels for one window of a multi-window display.
 * UpdateBorderSize reads the stored setting through a query and marks the matching item. A click
 * marks the chosen item, writes its index back through an updater, raises BorderSizeChanged and
 * refreshes the selected window. Subscribe must run before UpdateBorderSize or any click, because
 * it supplies the product object, the query and updater creators, and the item click handlers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LANLAREL_Series_Multi.Properties;
using BRIVIRIO.MultiView.Controls;

namespace BRIVIRIO.LANLARELSeries
{
    internal class BorderSizeMenu : ToolStripMenuItem
    {
        private WindowPictureBoxGroup WindowPictureBoxes { get; set; }

        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }

        public event EventHandler BorderSizeChanged;

        /// <summary>
        /// When no window is selected this falls back to window 1, so reads and writes still target
        /// a window.
        /// </summary>
        public int WindowNumber => 
            WindowPictureBoxes.SelectedWindow == null ? 1 : WindowPictureBoxes.SelectedWindow.WindowNumber;

        public BorderSizeMenu()
        {
            Initialize();
        }

        public void Subscribe(FDX2SeriesObject fdx2SeriesObject, WindowPictureBoxGroup windowPictureBoxes)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            WindowPictureBoxes = windowPictureBoxes;
            QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
            UpdaterCreator = new ProductModelSettingUpdaterCreator(fdx2SeriesObject);
            SetEventHandler();
        }

        public void UpdateBorderSize()
        {
            // The stored value is used directly as an item index, so a value of 3 marks "3pixel";
            // a value outside 0 to 15 leaves every item unchecked.
            var borderSize =
                (int)
                QueryCreator.GetQuery("MULTI_WINDOW,BORDER_SIZE").GetValue(FDX2SeriesObject.ProductID, WindowNumber, 0);
            for (var index = 0; index <= DropDownItems.Count - 1; index++)
            {
                var t = (ToolStripMenuItem)DropDownItems[index];
                // Indeterminate, not Checked, marks the current choice, and GetIndexBorderSize
                // searches for exactly this state.
                if (index == borderSize) t.CheckState = CheckState.Indeterminate;
                else t.CheckState = CheckState.Unchecked;
            }
        }

        private void Initialize()
        {
            Text = Resources.BorderSize;
            // Sixteen items are created, 0 through 15, so each item's index equals its pixel
            // count.
            var lstNumber = Enumerable.Range(0, 16).ToList();
            foreach (var number in lstNumber)
                DropDownItems.Add(number + "pixel");
        }

        private void SetEventHandler()
        {
            foreach (ToolStripMenuItem dropDownItem in DropDownItems)
            {
                // BorderSizeClick is attached before ClickedContextMenu, so the clicked item is
                // already Indeterminate when GetIndexBorderSize reads it. In the reverse order the
                // previously marked size would be saved.
                dropDownItem.Click += BorderSizeClick;
                dropDownItem.Click += ClickedContextMenu;
            }
        }

        private void ClickedContextMenu(object sender, EventArgs e)
        {
            var updateBorderSize = GetIndexBorderSize();
            UpdaterCreator.GetUpdater("MULTI_WINDOW,BORDER_SIZE")
                .Update(FDX2SeriesObject.ProductID, WindowNumber, updateBorderSize);
            // Subscribers get the window number that was just written to.
            if (BorderSizeChanged != null)
                BorderSizeChanged(this, new WindowPictureBoxToolStripMenuItemEventArgs(WindowNumber));
            if (WindowPictureBoxes.SelectedWindow == null) return;
            WindowPictureBoxes.SelectedWindow.UpdateDisplay();
        }

        private void BorderSizeClick(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem dropDownItem in DropDownItems)
                if (sender == dropDownItem) dropDownItem.CheckState = CheckState.Indeterminate;
                else dropDownItem.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Returns the marked item's position in its owning menu, which is also its pixel size, or
        /// -1 when no item is marked.
        /// </summary>
        private int GetIndexBorderSize()
        {
            foreach (ToolStripMenuItem dropDownItem in DropDownItems)
                if (dropDownItem.CheckState == CheckState.Indeterminate)
                    return ((ToolStripDropDownMenu)dropDownItem.Owner).Items.IndexOf(dropDownItem);

            return -1;
        }
    }
}
