/*
 * Builds the right-click menu for a video wall group and turns menu choices into dialogs or
 * controller calls. The constructor creates the items and wires their clicks. Subscribe must then
 * attach the panel, configurator object and rectangle manager, start tracking the picture box
 * selection and create the controller. Each click raises ItemsClicked with a menu type, and
 * ClickedContextMenu, subscribed to that same event, dispatches to the matching form or action. On
 * opening, items are enabled from the last reported selection, split by single or multiple
 * selection and by whether it is linked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries {
    public class FDX2SeriesVideoWallGroupContextMenuStrip : ContextMenuStrip, IVideoWallGroupContextMenuStrip {

        ToolStripMenuItem toolStripMenuItemFrontSettings { get; set; }
        ToolStripMenuItem toolStripMenuItemSettings { get; set; }
        ToolStripMenuItem toolStripMenuItemBezel { get; set; }
        ToolStripMenuItem toolStripMenuItemAutoLink { get; set; }
        ToolStripMenuItem toolStripMenuItemCopy { get; set; }
        ToolStripMenuItem toolStripMenuItemBezelCopy { get; set; }
        ToolStripMenuItem toolStripMenuItemSelectAll { get; set; }

        AspectModeToolStripMenuItem toolStripMenuItemAspectMode { get; set; }

        VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }

        /// <summary>
        /// Reads through VideoWallPanel, so it can be used only after Subscribe has set the panel;
        /// before that the access throws NullReferenceException.
        /// </summary>
        VideoWallPictureBox VideoWallPictureBox {
            get {
                return VideoWallPanel.VideoWallPictureBox;
            }
        }
        
        IVideoWallPanel VideoWallPanel { get; set; }

        IVideoWallGroupContextMenuController Controller { get; set; }

        /// <summary>
        /// Null until Subscribe has attached a panel. After that it follows whatever group the
        /// panel currently reports.
        /// </summary>
        public MultiDisplayGroup Group {
            get {
                if (this.VideoWallPanel == null) {
                    return null;
                }
                return this.VideoWallPanel.Group;
            }
        }

        /// <summary>
        /// Returns null when there is no selection or when any selected picture has a null ID, so
        /// callers see either a complete list or nothing. Otherwise each read builds a new list in
        /// selection order, and two reads never return the same instance.
        /// </summary>
        public List<MultiDisplayUnitID> MultiDisplayUnitIDs {
            get {
                if (SelectedPictures == null) {
                    return null;
                }
                if (SelectedPictures.Any((s) => s.ID == null)) {
                    return null;
                }

                return SelectedPictures.Select((s) => s.ID).ToList();
            }
        }
        
        /// <summary>
        /// Raised by every menu item, including items forwarded from the aspect mode submenu. The
        /// strip subscribes its own ClickedContextMenu, so outside subscribers receive the same
        /// events that the strip handles itself.
        /// </summary>
        public event EventHandler<VideoWallContextMenuEventArgs> ItemsClicked;

        private VideoWallCreatorRectangleManager VideoWallRectangleManager { get; set; }

        /// <summary>
        /// Set by VideoWallSelectChanged whenever the picture box reports a new selection. The
        /// opening handler and MultiDisplayUnitIDs both read this value, not the picture box
        /// directly.
        /// </summary>
        public SelectedVideoWallPictureBoxPositionCollection SelectedPictures {
            get;
            set;
        }

        public event EventHandler ClearedLinkedID;

        /// <summary>
        /// AddItem must run before SetEventHandler, because the handlers attach to the menu items
        /// it creates. Reversing the order throws NullReferenceException.
        /// </summary>
        public FDX2SeriesVideoWallGroupContextMenuStrip() {
            Initialize();
            SetEventHandler();
        }

        /// <summary>
        /// The panel is assigned first because the next line reaches the picture box through it.
        /// Calling Subscribe again adds a second SelectChanged handler and replaces the controller.
        /// </summary>
        public void Subscribe(IVideoWallPanel parent, VideoWallConfiguratorObject videoWallConfiguratorObject, VideoWallCreatorRectangleManager manager) {
            this.VideoWallPanel = parent;
            this.VideoWallPictureBox.SelectChanged += new EventHandler<VideoWallSelectChangedEventArgs>(VideoWallSelectChanged);
            this.VideoWallConfiguratorObject = videoWallConfiguratorObject;
            this.VideoWallRectangleManager = manager;
            this.Controller = IVideoWallGroupContextMenuControllerCreator.Create(this, parent, this.VideoWallConfiguratorObject);

            // Gives the aspect mode submenu the product units it lists and this strip as its
            // owner.
            this.toolStripMenuItemAspectMode.Subscribe(this.VideoWallConfiguratorObject.ProductModelUnits, this);
        }

        /// <summary>
        /// Each item's Click becomes one ItemsClicked event with the matching menu type. The aspect
        /// mode submenu instead forwards its own event arguments unchanged, so its Value carries
        /// the chosen mode.
        /// </summary>
        void SetEventHandler() {
            this.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip1_Opening);
            this.ItemsClicked += new EventHandler<VideoWallContextMenuEventArgs>(ClickedContextMenu);
            this.toolStripMenuItemFrontSettings.Click += (sender, e) => {
                if (this.ItemsClicked != null) {
                    this.ItemsClicked(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.FrontSettings));
                }
            };
            this.toolStripMenuItemSettings.Click += (sender, e) => {
                if (this.ItemsClicked != null) {
                    this.ItemsClicked(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.Settings));
                }
            };
            this.toolStripMenuItemBezel.Click += (sender, e) => {
                if (this.ItemsClicked != null) {
                    this.ItemsClicked(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.Bezel));
                }
            };
            this.toolStripMenuItemSelectAll.Click += (sender, e) => {
                if (this.ItemsClicked != null) {
                    this.ItemsClicked(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.SelectAll));
                }
            };
            this.toolStripMenuItemAutoLink.Click += (sender, e) => {
                if (this.ItemsClicked != null) {
                    this.ItemsClicked(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.AutoLink));
                }
            };

            this.toolStripMenuItemCopy.Click += (sender, e) => {
                if (this.ItemsClicked != null) {
                    this.ItemsClicked(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.Copy));
                }
            };
            this.toolStripMenuItemBezelCopy.Click += (sender, e) => {
                if (this.ItemsClicked != null) {
                    this.ItemsClicked(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.BezelCopy));
                }
            };

            // Forwarded as is, so ClickedContextMenu sees the aspect mode type and value produced
            // by the submenu.
            this.toolStripMenuItemAspectMode.ItemsClicked += (sender, e) => {
                if (this.ItemsClicked != null)
                {
                    this.ItemsClicked(this, e);
                }
            };
        }

        void Initialize() {
            AddItem();
        }

        /// <summary>
        /// A "-" entry in Items.Add becomes a separator, which splits the menu into five groups:
        /// front settings; settings and bezel; select all and auto link; the two copy items; and
        /// aspect mode. The aspect mode item gets no text here.
        /// </summary>
        void AddItem() {

            this.toolStripMenuItemFrontSettings = new ToolStripMenuItem();
            this.toolStripMenuItemFrontSettings.Text = LANLAREL_Series_Multi.Properties.Resources.FrontSettingsFDX2Series;

            this.toolStripMenuItemSettings = new ToolStripMenuItem();
            this.toolStripMenuItemSettings.Text = LANLAREL_Series_Multi.Properties.Resources.Settings;

            this.toolStripMenuItemBezel = new ToolStripMenuItem();
            this.toolStripMenuItemBezel.Text = LANLAREL_Series_Multi.Properties.Resources.Bezel;


            this.toolStripMenuItemSelectAll = new ToolStripMenuItem();
            this.toolStripMenuItemSelectAll.Text = LANLAREL_Series_Multi.Properties.Resources.SelectAll;

            this.toolStripMenuItemAutoLink = new ToolStripMenuItem();
            this.toolStripMenuItemAutoLink.Text = LANLAREL_Series_Multi.Properties.Resources.AutoLink;


            this.toolStripMenuItemCopy = new ToolStripMenuItem();
            this.toolStripMenuItemCopy.Text = LANLAREL_Series_Multi.Properties.Resources.ChannelCopy;

            this.toolStripMenuItemBezelCopy = new ToolStripMenuItem();
            this.toolStripMenuItemBezelCopy.Text = LANLAREL_Series_Multi.Properties.Resources.BezelCopy;

            this.toolStripMenuItemAspectMode = new AspectModeToolStripMenuItem();

        


            Items.Add(this.toolStripMenuItemFrontSettings);
            Items.Add("-");
            Items.Add(this.toolStripMenuItemSettings);
            Items.Add(toolStripMenuItemBezel);
            Items.Add("-");
            Items.Add(this.toolStripMenuItemSelectAll);
            Items.Add(this.toolStripMenuItemAutoLink);
            Items.Add("-");
            Items.Add(this.toolStripMenuItemCopy);
            Items.Add(toolStripMenuItemBezelCopy);
            Items.Add("-");
            Items.Add(this.toolStripMenuItemAspectMode);


        }

        /// <summary>
        /// With no selection, front settings, settings, bezel, copy and bezel copy are disabled.
        /// </summary>
        void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            // Select all and auto link are never disabled by this handler. The aspect mode list is
            // refreshed on every opening, with or without a selection.
            if (SelectedPictures == null) {
                // none
                toolStripMenuItemFrontSettings.Enabled = false;
                toolStripMenuItemSettings.Enabled = false;
                toolStripMenuItemBezel.Enabled = false;
                toolStripMenuItemCopy.Enabled = false;
                toolStripMenuItemBezelCopy.Enabled = false;
            }
            else {
                ChangeVisibleContextMenuStrip1ItemInSelected();
            }

            toolStripMenuItemAspectMode.UpdateAspectModeCombobox();
        }

        /// <summary>
        /// MultiSelect chooses between the single- and multi-selection rules; both then branch on
        /// whether the selection is linked.
        /// </summary>
        void ChangeVisibleContextMenuStrip1ItemInSelected() {
            if (SelectedPictures.MultiSelect == false) {
                ChangeVisibleContextMenuStrip1ItemInSingleSelected();
            }
            else {
                ChangeVisibleContextMenuStrip1ItemInMultiSelected();
            }
        }

        /// <summary>
        /// For an unlinked single selection only bezel and bezel copy are enabled. For a linked one
        /// all five selection-dependent items are enabled.
        /// </summary>
        void ChangeVisibleContextMenuStrip1ItemInSingleSelected() {
            if (SelectedPictures.Linked == false) {
                // Input
                this.toolStripMenuItemFrontSettings.Enabled = false;
                this.toolStripMenuItemSettings.Enabled = false;
                this.toolStripMenuItemBezel.Enabled = true;
                toolStripMenuItemCopy.Enabled = false;
                this.toolStripMenuItemBezelCopy.Enabled = true;
            }
            else {
                // Output

                this.toolStripMenuItemFrontSettings.Enabled = true;
                this.toolStripMenuItemSettings.Enabled = true;
                this.toolStripMenuItemBezel.Enabled = true;
                this.toolStripMenuItemCopy.Enabled = true;
                this.toolStripMenuItemBezelCopy.Enabled = true;
            }
        }

    /// <summary>
    /// For a multiple selection only front settings can be enabled, and only when the selection is
    /// linked. Otherwise all five items are disabled.
    /// </summary>
    void ChangeVisibleContextMenuStrip1ItemInMultiSelected() {
      if (SelectedPictures.Linked == false) {
        // Input
        this.toolStripMenuItemFrontSettings.Enabled = false;
        this.toolStripMenuItemSettings.Enabled = false;
        this.toolStripMenuItemBezel.Enabled = false;
        this.toolStripMenuItemBezelCopy.Enabled = false;
        this.toolStripMenuItemCopy.Enabled = false;
      }
      else {// Output
        this.toolStripMenuItemFrontSettings.Enabled = true;
        this.toolStripMenuItemSettings.Enabled = false;
        this.toolStripMenuItemBezel.Enabled = false;
        this.toolStripMenuItemCopy.Enabled = false;
        this.toolStripMenuItemBezelCopy.Enabled = false;
      }
    }

        /// <summary>
        /// Aspect mode requires a non-null Value, which is converted with Convert.ToInt32 before
        /// reaching the controller. Menu types not listed here do nothing.
        /// </summary>
        void ClickedContextMenu(object sender, VideoWallContextMenuEventArgs e) {
            switch (e.Type) {
                case VideoWallContextMenu.FrontSettings:
                    OpenFrontForm();
                    break;
                case VideoWallContextMenu.Settings:
                    OpenUnitSettingForm();
                    break;
                case VideoWallContextMenu.Bezel:
                    OpenBezelForm();
                    break;
                case VideoWallContextMenu.SelectAll:
                    SelectAll();
                    break;
                case VideoWallContextMenu.AutoLink:
                    AutoLink();
                    break;
                case VideoWallContextMenu.Copy:
                    OpenCopySettingsForm();
                    break;
                case VideoWallContextMenu.BezelCopy:
                    OpenCopyBezelSettingForm();
                    break;
                case VideoWallContextMenu.TestPattern:
                    if (e.Value == null) {
                        return;
                    }
                    var testPatternNumber = Convert.ToInt32(e.Value);
                    break;

                case VideoWallContextMenu.VideoWallPattern:
                    OpenSaveVideoWallPatternForm();
                    break;

                case VideoWallContextMenu.AspectMode:
                    if (e.Value == null) {
                        return;
                    }
                    int aspectMode = Convert.ToInt32(e.Value);
                    OutputAspectMode(aspectMode);
                    break;

            }
        }

        /// <summary>
        /// Passes the mode to the controller created in Subscribe, so this works only after
        /// Subscribe.
        /// </summary>
        void OutputAspectMode(int aspectMode) {
            this.Controller.UpdateAspectMode(aspectMode);

        }

        void SelectAll() {
            this.VideoWallPanel.VideoWallPictureBox.SelectAll();
        }

        void AutoLink() {
            Controller.AutoLink();
        }

        /// <summary>
        /// Throws ArgumentException when the selection holds no IDs. The cast limits this dialog to
        /// FDX2SeriesObject; any other configurator type throws InvalidCastException.
        /// </summary>
        bool OpenUnitSettingForm() {
            if (this.MultiDisplayUnitIDs.Count() < 1) {
                throw new ArgumentException();
            }

            return FDX2SeriesUnitSettingsForm.ShowDialog(this.MultiDisplayUnitIDs, (FDX2SeriesObject)this.VideoWallConfiguratorObject);
        }

        /// <summary>
        /// Only stores the selection. Item states are worked out later, when the menu opens.
        /// </summary>
        void VideoWallSelectChanged(object sender, VideoWallSelectChangedEventArgs e) {
            this.SelectedPictures = e.SelectedID;
        }

        /// <summary>
        /// Needs a complete ID list, otherwise InvalidOperationException is thrown. The panel is
        /// cast to UserControl to find the owning form. A false result from the child form is
        /// reported to the user as a communication error.
        /// </summary>
        void OpenFrontForm() {
            if (this.MultiDisplayUnitIDs == null) {
                throw new InvalidOperationException();
            }

            bool showDialogResult = FrontForm.ShowChildForm(((UserControl)this.VideoWallPanel).ParentForm,
                                       this.MultiDisplayUnitIDs,
                                       this.VideoWallConfiguratorObject,
                                       this.VideoWallPictureBox.Group.Name, 
                                       this.VideoWallRectangleManager);

            if(showDialogResult == false) {
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError,
                    LANLAREL_Series_Multi.Properties.Resources.ApplicationName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the picture box selection directly rather than SelectedPictures. Anything other
        /// than exactly one selected picture returns false with no message. The monitor is looked
        /// up by the horizontal and then the vertical position of that picture.
        /// </summary>
        bool OpenBezelForm() {
            var selectedPictures = this.VideoWallPictureBox.SelectedCollection;
            if (selectedPictures.Count() != 1) {
                return false;
            }
            var selectedPosition = selectedPictures[0];
            MultiDisplayMonitor monitor = this.Group.Monitors[selectedPosition.Position.Horizontal, selectedPosition.Position.Vertical];

            VideoWallCreatorRectangleUpdater rectangleUpdater =  new VideoWallCreatorRectangleUpdater(this.Group, VideoWallConfiguratorObject);

            BezelForm.ShowDialog(this.Group, monitor, rectangleUpdater);
            return true;
        }

        /// <summary>
        /// Needs exactly one ID, otherwise InvalidOperationException is thrown. The dialog is
        /// chosen by the runtime type of the configurator object, and LANLARELSeriesMultiObject is
        /// tested first. If the object is neither type, no dialog opens and true is still returned.
        /// </summary>
        bool OpenCopySettingsForm() {
            if (this.MultiDisplayUnitIDs == null) {
                throw new InvalidOperationException();
            }
            if (this.MultiDisplayUnitIDs.Count() != 1) {
                throw new InvalidOperationException();
            }
            

            var unitID = this.MultiDisplayUnitIDs.First();

            if (this.VideoWallConfiguratorObject is LANLARELSeriesMultiObject) {
                LANLARELSeriesCopySettingsForm copySettingsForm = new LANLARELSeriesCopySettingsForm();
                copySettingsForm.ShowDialog(unitID, (LANLARELSeriesMultiObject)VideoWallConfiguratorObject);
            }
            else if (this.VideoWallConfiguratorObject is FDX2SeriesObject) {
                FDX2SeriesCopySettingsForm copySettingsForm = new FDX2SeriesCopySettingsForm();
                copySettingsForm.ShowDialog(unitID, (FDX2SeriesObject)VideoWallConfiguratorObject);
            }

            return true;
        }

        /// <summary>
        /// Uses the first selected picture to find the source monitor, which is passed with the
        /// group name to the bezel copy dialog.
        /// </summary>
        void OpenCopyBezelSettingForm() {
            var selectedPictures = this.VideoWallPictureBox.SelectedCollection;
            if (this.VideoWallPictureBox.SelectedCollection == null) {
                throw new InvalidOperationException();
            }
            var selectedPosition = selectedPictures[0];
            MultiDisplayMonitor monitor = this.Group.Monitors[selectedPosition.Position.Horizontal, selectedPosition.Position.Vertical];
            CopyBezelSettingForm.ShowDialog(this.Group.Name, monitor, this.VideoWallConfiguratorObject);
        }

        /// <summary>
        /// Opens the pattern dialog modally for the whole configurator object, independent of the
        /// selection, and always returns true.
        /// </summary>
        bool OpenSaveVideoWallPatternForm() {
            var form = new VideoWallPatternForm();
            form.ShowDialog(this.VideoWallConfiguratorObject);
            return true;

        }
    }
}
