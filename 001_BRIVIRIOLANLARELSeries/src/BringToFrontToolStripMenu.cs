/*
 * Adds a context menu item that brings the selected window to the front. Subscribe supplies the
 * window group, the priority updater and the video panel, and attaches the click handler. A click
 * turns the selected window's number into one relative to the panel's output and passes both
 * numbers to the updater. Nothing happens when no window is selected.
 */
using System;
using System.Windows.Forms;
using LANLAREL_Series_Multi.Properties;
using BRIVIRIO.MultiView.Controls;

namespace BRIVIRIO.LANLARELSeries
{
    internal class BringToFrontToolStripMenu : ToolStripMenuItem
    {
        private WindowPictureBoxGroup WindowPictureBoxes { get; set; }

        private WindowPriorityUpdater WindowPriorityUpdater { get; set; }

        private CombinationVideoPanel CombinationVideoPanel { get; set; }

        public int Output
        {
            // Without a panel the output is taken as 0.
            get { return CombinationVideoPanel == null ? 0 : CombinationVideoPanel.OutputNumber; }
        }

        public BringToFrontToolStripMenu()
        {
            Initialize();
        }

        public void Subscribe(WindowPictureBoxGroup windowPictureBoxes, WindowPriorityUpdater windowPriorityUpdater,
            CombinationVideoPanel combinationVideoPanel)
        {
            WindowPictureBoxes = windowPictureBoxes;
            WindowPriorityUpdater = windowPriorityUpdater;
            CombinationVideoPanel = combinationVideoPanel;
            SetEventHandler();
        }

        private void Initialize()
        {
            Text = Resources.BringToFront;
        }

        private void SetEventHandler()
        {
            Click += ClickedContextMenu;
        }

        private void ClickedContextMenu(object sender, EventArgs e)
        {
            BringToFrontWindow();
        }

        private void BringToFrontWindow()
        {
            if (WindowPictureBoxes.SelectedWindow == null) return;
            // For example, window 5 on output 3 gives 5 - 3 + 1 = 3. With no panel, Output is 0,
            // so window 5 becomes 6.
            var windowNumber = WindowPictureBoxes.SelectedWindow.WindowNumber - Output + 1;
            WindowPriorityUpdater.BringToFrontWindow(Output, windowNumber);
        }
    }
}
