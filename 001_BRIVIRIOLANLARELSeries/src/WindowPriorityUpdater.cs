using System;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>Provides functionality to update window priority.</summary>
    public class WindowPriorityUpdater
    {
        /// <summary>Gets or sets a reference to an FDX series device driver object.</summary>
        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        /// <summary>Gets or sets the ProductModelSettingQueryCreator object.</summary>
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        /// <summary>Gets or sets the ProductModelSettingUpdaterCreator object.</summary>
        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }

        /// <summary>Gets or sets the CombinationVideoPanel object.</summary>
        private CombinationVideoPanel CombinationVideoPanel { get; set; }


        /// <summary>Occurs when the window priority changes.</summary>
        public event EventHandler WindowPriorityChanged;

        /// <summary>Initializes a new instance of the WindowPriorityUpdater class</summary>
        /// <param name="fDX2SeriesObject">Sets the device driver object to control the device.</param>
        /// <param name="combinationVideoPanel">Sets the CombinationVideoPanel select the window number.</param>
        public WindowPriorityUpdater(FDX2SeriesObject fDX2SeriesObject, CombinationVideoPanel combinationVideoPanel)
        {
            this.FDX2SeriesObject = fDX2SeriesObject;
            this.QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
            this.UpdaterCreator = new ProductModelSettingUpdaterCreator(fDX2SeriesObject);
            this.CombinationVideoPanel = combinationVideoPanel;
        }

        /// <summary>Change the window priority.</summary>
        /// <param name="output">Sets the of output number of device.</param>
        /// <param name="windowNumberByOutput">Sets the window number.Configure it from 1.</param>
        /// <param name="priority">Sets the priority.</param>
        public void ChangeWindowPriority(int output, int windowNumberByOutput, int priority)
        {
            // Priorities are read for the panel's current output, but written back and reported
            // for the output argument, so the two should match.
            var windowPriorities = this.SearchContainGroup(this.CombinationVideoPanel.OutputNumber);
            windowPriorities.ChangeWindowPriority(windowNumberByOutput, priority);
            // The whole priority group is written back, not just the changed window.
            this.UpdateWindowPriority(output, windowPriorities);

            // Raised only after the device update returns, so handlers see the new order.
            if (this.WindowPriorityChanged != null)
            {
                this.WindowPriorityChanged.Invoke(this, new WindowPriorityUpdaterEventArgs(output, windowNumberByOutput, priority));
            }
        }

        /// <summary>Bring to front window priority.</summary>
        /// <param name="output">Sets the of output number of device.</param>
        /// <param name="windowNumberByOutput">Sets the window number.Configure it from 1.</param>
        public void BringToFrontWindow(int output, int windowNumberByOutput)
        {
            var windowPriorities = this.SearchContainGroup(this.CombinationVideoPanel.OutputNumber);
            windowPriorities.BringToFront(windowNumberByOutput);
            this.UpdateWindowPriority(output, windowPriorities);

            if (this.WindowPriorityChanged != null)
            {
                // Reports priority 1 as the front-most position.
                this.WindowPriorityChanged.Invoke(this, new WindowPriorityUpdaterEventArgs(output, windowNumberByOutput, 1));
            }
        }

        /// <summary>Send to back window priority.</summary>
        /// <param name="output">Sets the of output number of device.</param>
        /// <param name="windowNumberByOutput">Sets the window number.Configure it from 1.</param>
        public void SendToBackWindow(int output, int windowNumberByOutput)
        {
            var windowPriorities = this.SearchContainGroup(this.CombinationVideoPanel.OutputNumber);
            windowPriorities.SendToBack(windowNumberByOutput);
            this.UpdateWindowPriority(output, windowPriorities);

            if (this.WindowPriorityChanged != null)
            {
                // Reports priority 4 as the back-most position, which assumes four windows per
                // output.
                this.WindowPriorityChanged.Invoke(this, new WindowPriorityUpdaterEventArgs(output, windowNumberByOutput, 4));
            }
        }

        /// <summary>Search WindowPriorityGroup with output.</summary>
        /// <param name="output">Sets the of output number of device</param>
        /// <returns>Return the WindowPriorityGroup searched.</returns>
        private WindowPriorityGroup SearchContainGroup(int output)
        {
            var query = this.QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_PRIORITY");
            return (WindowPriorityGroup)query.GetValue(this.FDX2SeriesObject.ProductID, output, 0);
        }

        /// <summary>Update the WindowPriorityGroup.</summary>
        /// <param name="output">Sets the of output number of device.</param>
        /// <param name="windowPriorities">Sets the WindowPriorityGroup.</param>
        private void UpdateWindowPriority(int output, WindowPriorityGroup windowPriorities)
        {
            var updater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,WINDOW_PRIORITY");
            updater.Update(this.FDX2SeriesObject.ProductID, output, new object[] { windowPriorities });
        }
    }
}
