using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Unit settings dialog: the tree lists the pages of the object's PageTree, and the selected
    /// page is shown beside it. A menu's page is its list of entries; an entry's page (a numbered
    /// node) is the menu's detail panel showing that number.
    /// </summary>
    public partial class FDX2SeriesUnitSettingsForm : Form
    {
        #region Variables
        private FDX2SeriesUnitSettingsController Controller { get; set; } = new FDX2SeriesUnitSettingsController();
        private List<MultiDisplayUnitID> UnitIDs { get; set; }
        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private PageTree PageTree { get; set; }
        /// <summary>
        /// Panel of each page path; a detail panel serves every number of its menu.
        /// </summary>
        private Dictionary<string, Control> Pages { get; set; } = new Dictionary<string, Control>();
        /// <summary>
        /// Panels are subscribed when first shown, so only the pages opened talk to the unit.
        /// </summary>
        private HashSet<Control> SubscribedPages { get; set; } = new HashSet<Control>();
        private string CurrentPath { get; set; }
        #endregion

        #region Constructor
        public FDX2SeriesUnitSettingsForm()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Opens the dialog on the output image page of the first unit's output. Returns false,
        /// without opening it, when that page's values cannot be read from the unit.
        /// </summary>
        public static bool ShowDialog(IEnumerable<MultiDisplayUnitID> unitIDs, FDX2SeriesObject fdx2SeriesObject)
        {
            using (var form = new FDX2SeriesUnitSettingsForm())
            {
                form.Subscribe(unitIDs, fdx2SeriesObject);
                try
                {
                    var node = form.PageTree.Nodes.FindNode("OUTPUT IMAGE," + unitIDs.First().IDTOutputChannelInFDX2Series()) ?? form.PageTree.Nodes.First();
                    if (!form.ShowPage(node))
                    {
                        return false;
                    }
                    form.treeView.Select(node.GetFulPath());
                    form.ShowDialog();
                    return true;
                }
                finally
                {
                    // The PageTree outlives the dialog.
                    form.PageTree.SelectionChanged -= form.PageTree_SelectionChanged;
                }
            }
        }

        #region Method
        private void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, FDX2SeriesObject fdx2SeriesObject)
        {
            this.UnitIDs = unitIDs.ToList();
            this.FDX2SeriesObject = fdx2SeriesObject;
            this.PageTree = fdx2SeriesObject.PageTree;

            RegisterPage("OUTPUT IMAGE", new FDX2SeriesOutputImageListPanel(), new FDX2SeriesOutputImagePanel());
            RegisterPage("OUTPUT SETTINGS", new FDX2SeriesOutputSettingsListPanel(), new FDX2SeriesOutputSettingPanel());
            RegisterPage("INPUT IMAGE", new FDX2SeriesInputImageListPanel(), new FDX2SeriesInputImagePanel());
            RegisterPage("INPUT SETTINGS", new FDX2SeriesInputSettingsListPanel(), new FDX2SeriesInputSettingPanel());
            RegisterPage("INPUT TIMING", new FDX2SeriesInputTimingListPanel(), new FDX2SeriesInputTimingPanel());
            RegisterPage("PICTURE ADJUSTMENT", new PictureAdjustmentPanel(), null);
            RegisterPage("PICTURE ADJUSTMENT,Input", new FDX2SeriesInputPictureAdjustmentListPanel(), new FDX2SeriesInputPictureAdjustmentPanel());
            RegisterPage("PICTURE ADJUSTMENT,Output", new FDX2SeriesOutputPictureAdjustmentListPanel(), new OutputPictureAdjustmentPanel());
            RegisterPage("OUTPUT AUDIO SETTINGS", new FDX2SeriesOutputAudioSettingsListPanel(), new FDX2SeriesAudioOutputPanel());
            RegisterPage("EDID SETTINGS", new FDX2SeriesEDIDSettingsListPanel(), new FDX2SeriesEDIDPanel());
            RegisterPage("RS-232C SETTINGS", new FDX2SeriesRS232CSettingsPanel(), null);
            RegisterPage("LAN SETTINGS", new FDX2SeriesLANPanel(), null);
            RegisterPage("USER PRESET", new UserPresetPanel(), new FDX2SeriesCrossPointMemoryPanel());
            RegisterPage("PRESET MEMORY", new FDX2SeriesPresetMemoryPanel(), null);
            RegisterPage("BITMAP", new FDX2SeriesBitmapListPanel(), new FDX2SeriesBitmapPanel());
            RegisterPage("SYSTEM SETTINGS", new FDX2SeriesOthersPanel(), null);

            this.treeView.Subscribe(this.PageTree);
            this.treeView.UpdateDisplay();
            this.PageTree.SelectionChanged += PageTree_SelectionChanged;
        }

        /// <summary>
        /// Registers a menu's page under its path and its detail panel under the path of each of
        /// its numbered nodes. A page the page file leaves out is not registered.
        /// </summary>
        private void RegisterPage(string path, Control page, Control detailPage)
        {
            var node = this.PageTree.Nodes.FindNode(path);
            if (node == null)
            {
                return;
            }
            AddPage(path, page);
            if (detailPage == null)
            {
                return;
            }
            foreach (var child in node.Nodes)
            {
                AddPage(child.GetFulPath(), detailPage);
            }
        }

        private void AddPage(string path, Control page)
        {
            this.Pages.Add(path, page);
            this.Controller.Register(path, page);
            if (!this.pnlPage.Controls.Contains(page))
            {
                page.Location = new System.Drawing.Point(0, 0);
                page.Visible = false;
                this.pnlPage.Controls.Add(page);
            }
        }

        /// <summary>
        /// Shows the page of the node, set to the node's number, after reading its values from
        /// the unit while synchronizing. Returns false when that read fails; the page is shown
        /// with the values held so far.
        /// </summary>
        private bool ShowPage(CurrentNode node)
        {
            if (node == null || !this.Pages.ContainsKey(node.GetFulPath()) || node.GetFulPath() == this.CurrentPath)
            {
                return true;
            }
            this.CurrentPath = node.GetFulPath();
            var page = this.Pages[this.CurrentPath];
            if (this.SubscribedPages.Add(page))
            {
                if (page is IVideoWallConfiguratorObserverable observerable)
                {
                    observerable.Subscribe(this.UnitIDs, this.FDX2SeriesObject);
                }
                else if (page is PictureAdjustmentPanel pictureAdjustmentPanel)
                {
                    pictureAdjustmentPanel.Subscribe(this.PageTree);
                }
            }
            if (node.Tag is int number && page is IChannelSettingPanel channelSettingPanel)
            {
                channelSettingPanel.Number = number;
            }
            var result = true;
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize && page is IGettableStatus gettableStatus)
            {
                result = gettableStatus.GetStatus();
            }
            if (page is IUpdatableDisplay updatableDisplay)
            {
                updatableDisplay.UpdateDisplay();
            }
            this.Controller.SwitchDisplay(this.CurrentPath);
            return result;
        }

        private void PageTree_SelectionChanged(object sender, EventArgs e)
        {
            if (!ShowPage(this.PageTree.SelectedNode))
            {
                MessageBox.Show(Resources.CommunicationError, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
