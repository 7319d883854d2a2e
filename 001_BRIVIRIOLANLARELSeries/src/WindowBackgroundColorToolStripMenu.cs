/*
 * A context-menu item that lets the user pick a background color for the selected multi-view
 * window. It writes the color to the product setting, raises WindowBackgroundColorChanged with the
 * window number and redraws all window pictures. Subscribe supplies the product object and the
 * picture box group and attaches the Click handler, so clicks have no effect until it has been
 * called.
 */
using BRIVIRIO.LANLARELSeries;
using BRIVIRIO.MultiView.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    class WindowBackgroundColorToolStripMenu : ToolStripMenuItem
    {
        private BRIVIRIO.MultiView.Controls.WindowPictureBoxGroup WindowPictureBoxes { get; set; }
        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }
        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }

        public event EventHandler WindowBackgroundColorChanged;

        private System.Windows.Forms.ColorDialog colorDialog1;

        /// <summary>
        /// Falls back to window 1 when nothing is selected, although the click path returns before
        /// reaching that case.
        /// </summary>
        public int WindowNumber
        {
            get { return this.WindowPictureBoxes.SelectedWindow == null ? 1 : this.WindowPictureBoxes.SelectedWindow.WindowNumber; }
        }

        public WindowBackgroundColorToolStripMenu()
        {
            this.Initialize();
            // One dialog is kept and reused on every click, and its color is reset from the
            // product before each showing.
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
        }

        public void Subscribe(FDX2SeriesObject fdx2SeriesObject, BRIVIRIO.MultiView.Controls.WindowPictureBoxGroup windowPictureBoxes)
        {
            this.FDX2SeriesObject = fdx2SeriesObject;
            this.WindowPictureBoxes = windowPictureBoxes;
            this.QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
            this.UpdaterCreator = new ProductModelSettingUpdaterCreator(fdx2SeriesObject);
            this.SetEventHandler();
        }

        private void Initialize()
        {
            this.Text = LANLAREL_Series_Multi.Properties.Resources.BackgroundColor;
        }

        private void SetEventHandler()
        {
            this.Click += new EventHandler(this.ClickedContextMenu);
        }

        private void ClickedContextMenu(Object sender, EventArgs e)
        {
            this.SetBackgroundColorToWindow();
        }

        private void SetBackgroundColorToWindow()
        {
            // With no window selected the menu does nothing, so the fallback window number is
            // never written.
            if (this.WindowPictureBoxes.SelectedWindow == null) return;

            ProductModelSettingQuery productModelSettingQuery = this.QueryCreator.GetQuery("MULTI_WINDOW,BACKGROUND_COLOR");
            RGBColor rgbColor = (RGBColor)productModelSettingQuery.GetValue(this.FDX2SeriesObject.ProductID, this.WindowNumber, 0);

            int red = rgbColor.Red;
            int green = rgbColor.Green;
            int blue = rgbColor.Blue;
            // Preloads the dialog with the window's stored color.
            this.colorDialog1.Color = Color.FromArgb((int)red, (int)green, (int)blue);

            // Cancelling leaves the setting unchanged and raises no event.
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;

            // Only red, green and blue are kept; the dialog's alpha is dropped.
            RGBColor realColor = new RGBColor(colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B);

            ProductModelSettingUpdater productModelSettingUpdater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,BACKGROUND_COLOR");
            productModelSettingUpdater.Update(this.FDX2SeriesObject.ProductID, this.WindowNumber, new object[] { realColor });

            // Raised only after the write, so handlers see the new color; the event arguments
            // carry the window number.
            if (this.WindowBackgroundColorChanged != null)
            {
                this.WindowBackgroundColorChanged(this, new WindowPictureBoxToolStripMenuItemEventArgs(this.WindowNumber));
            }

            // Redraws every window, not only the one that changed.
            this.WindowPictureBoxes.UpdateDisplayWindowALL();
        }

        private void InitializeComponent()
        {
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();

        }
    }
}
