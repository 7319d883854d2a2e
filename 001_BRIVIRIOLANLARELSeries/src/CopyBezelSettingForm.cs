using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Copies one monitor's size, resolution and bezel to the monitors of its group checked in the
    /// list.
    /// </summary>
    public partial class CopyBezelSettingForm : Form
    {
        #region Variables
        private MultiDisplayGroup Group { get; set; }
        private MultiDisplayMonitor Source { get; set; }
        private CopyBezelSettingController Controller { get; set; }

        /// <summary>
        /// The monitors in list order, so a checked index is a monitor.
        /// </summary>
        private List<MultiDisplayMonitor> Destinations { get; set; }
        #endregion

        #region Constructor
        public CopyBezelSettingForm()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// The group is looked up by name, so an unknown name throws KeyNotFoundException.
        /// </summary>
        public static void ShowDialog(string groupName, MultiDisplayMonitor monitor, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            var form = new CopyBezelSettingForm();
            form.Subscribe(videoWallConfiguratorObject.MultiDisplayGroups[groupName], monitor, videoWallConfiguratorObject);
            form.ShowDialog();
        }

        #region Method
        private void Subscribe(MultiDisplayGroup group, MultiDisplayMonitor monitor, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.Group = group;
            this.Source = monitor;
            this.Controller = new CopyBezelSettingController(videoWallConfiguratorObject);
            this.lblCopySource.Text = GetPositionText(monitor);
            InitList();
        }

        /// <summary>
        /// Lists every other monitor of the group, linked or not, column by column.
        /// </summary>
        private void InitList()
        {
            this.Destinations = new List<MultiDisplayMonitor>();
            this.lstDestination.Items.Clear();
            for (int h = 1; h <= this.Group.Horizontal; h++)
            {
                for (int v = 1; v <= this.Group.Vertical; v++)
                {
                    var monitor = this.Group.Monitors[h, v];
                    if (monitor != this.Source)
                    {
                        this.Destinations.Add(monitor);
                        this.lstDestination.Items.Add(GetPositionText(monitor));
                    }
                }
            }
        }

        private static string GetPositionText(MultiDisplayMonitor monitor)
        {
            return "H" + monitor.Position.Horizontal.ToString() + "V" + monitor.Position.Vertical.ToString();
        }
        #endregion

        #region event
        /// <summary>
        /// After the paste every unit of the group is set again, so the pictures keep what the user
        /// saw with the new bezels.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            var destinations = this.lstDestination.CheckedIndices.Cast<int>().Select(s => this.Destinations[s]).ToList();
            this.Controller.Paste(this.Group, this.Source, destinations);
            MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.Copied, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
