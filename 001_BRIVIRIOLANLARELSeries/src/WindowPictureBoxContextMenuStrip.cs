/*
 * Builds the right-click menu for a window picture in a multi-view layout and forwards each change
 * made through it to other outputs when the combination panel asks for that. The constructor
 * creates the submenus, lays them out and hooks their change events. Subscribe then binds each
 * submenu to the window group and device object and creates the linker, so it must run before the
 * menu opens or any change event fires. Opening refreshes the submenus from the selected window.
 * Each Link handler passes the output number and the changed window's number to
 * VideoWallMultiViewLinker.
 */
using BRIVIRIO.MultiView.Controls;
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Holds one instance of each submenu for the strip's lifetime; they are created once in the
    /// constructor and Subscribe only binds them, never replaces them.
    /// </summary>
    internal class WindowPictureBoxContextMenuStrip : ContextMenuStrip
    {
        private InputChannelToolStripMenu InputChannelToolStripMenu { get; set; }

        private SizeToolStripMenu SizeToolStripMenu { get; set; }

        private VideoSwitchingEffectMenu VideoSwitchingEffectMenu { get; set; }

        private OverlayTextPositionMenu OverlayTextPositionMenu { get; set; }

        private OverlayTextSizeMenu OverlayTextSizeMenu { get; set; }

        private BorderSizeMenu BorderSizeMenu { get; set; }

        private WindowBackgroundColorToolStripMenu WindowBackgroundColorToolStripMenu { get; set; }

        private BringToFrontToolStripMenu BringToFrontToolStripMenu { get; set; }

        private SendToBackToolStripMenu SendToBackToolStripMenu { get; set; }

        private IsAttachBorderPositionToolStripMenu IsAttachBorderPositionToolStripMenu { get; set; }

        /// <summary>
        /// Set only by Subscribe and null until then; both WindowNumber and the Opening handler
        /// read it.
        /// </summary>
        private WindowPictureBoxGroup WindowPictureBoxes { get; set; }

        /// <summary>
        /// Created anew on each Subscribe call from the device object and combination panel passed
        /// there.
        /// </summary>
        private VideoWallMultiViewLinker VideoWallMultiViewLinker { get; set; }

        /// <summary>
        /// Supplies the apply-to-other-outputs flag and the output number, which every Link handler
        /// reads at the moment of the change.
        /// </summary>
        private CombinationVideoPanel CombinationVideoPanel { get; set; }

        public event EventHandler ItemsClicked;

        /// <summary>
        /// Returns 1 when no window is selected instead of failing; with window 3 selected it
        /// returns 3.
        /// </summary>
        public int WindowNumber 
        { 
            get 
            {
                if (WindowPictureBoxes.SelectedWindow == null)
                {
                    return 1;
                }
                else
                {
                    return WindowPictureBoxes.SelectedWindow.WindowNumber;
                }
            }
        }

        /// <summary>
        /// The submenus must exist before SetEventHandler attaches to their events, hence this
        /// order.
        /// </summary>
        public WindowPictureBoxContextMenuStrip() : base()
        {
            Initialize();
            SetEventHandler();
        }

        /// <summary>
        /// Every submenu gets the same group, but only some also get the device object or the
        /// priority updater; the strip keeps the group and panel for its own handlers.
        /// </summary>
        public void Subscribe(WindowPictureBoxGroup initParent, FDX2SeriesObject fdx2SeriesObject, WindowPriorityUpdater windowPriorityUpdater, CombinationVideoPanel combinationVideoPanel)
        {
            WindowPictureBoxes = initParent;

            InputChannelToolStripMenu.Subscribe(fdx2SeriesObject, initParent);
            SizeToolStripMenu.Subscribe(initParent);
            VideoSwitchingEffectMenu.Subscribe(fdx2SeriesObject, initParent);
            OverlayTextPositionMenu.Subscribe(fdx2SeriesObject, initParent);
            OverlayTextSizeMenu.Subscribe(fdx2SeriesObject, initParent);
            BorderSizeMenu.Subscribe(fdx2SeriesObject, initParent);
            WindowBackgroundColorToolStripMenu.Subscribe(fdx2SeriesObject, initParent);
            BringToFrontToolStripMenu.Subscribe(initParent, windowPriorityUpdater, combinationVideoPanel);
            SendToBackToolStripMenu.Subscribe(initParent, windowPriorityUpdater, combinationVideoPanel);
            IsAttachBorderPositionToolStripMenu.Subscribe(initParent);

            // The Link handlers read both this linker and CombinationVideoPanel, so neither
            // handler may run before this point.
            VideoWallMultiViewLinker = new VideoWallMultiViewLinker(fdx2SeriesObject, combinationVideoPanel);
            CombinationVideoPanel = combinationVideoPanel;
        }

        private void Initialize()
        {
            InputChannelToolStripMenu = new InputChannelToolStripMenu();
            SizeToolStripMenu = new SizeToolStripMenu();
            VideoSwitchingEffectMenu = new VideoSwitchingEffectMenu();
            OverlayTextPositionMenu = new OverlayTextPositionMenu();
            OverlayTextSizeMenu = new OverlayTextSizeMenu();
            BorderSizeMenu = new BorderSizeMenu();
            WindowBackgroundColorToolStripMenu = new WindowBackgroundColorToolStripMenu();
            BringToFrontToolStripMenu = new BringToFrontToolStripMenu();
            SendToBackToolStripMenu = new SendToBackToolStripMenu();
            IsAttachBorderPositionToolStripMenu = new IsAttachBorderPositionToolStripMenu();

            Items.Add(InputChannelToolStripMenu);
            Items.Add(SizeToolStripMenu);
            // Adding "-" makes the strip insert a separator, grouping input and size, then
            // appearance settings, then stacking order, then border attachment.
            Items.Add("-");
            Items.Add(VideoSwitchingEffectMenu);
            Items.Add(OverlayTextPositionMenu);
            Items.Add(OverlayTextSizeMenu);
            Items.Add(BorderSizeMenu);
            Items.Add(WindowBackgroundColorToolStripMenu);
            Items.Add("-");
            Items.Add(BringToFrontToolStripMenu);
            Items.Add(SendToBackToolStripMenu);
            Items.Add("-");
            Items.Add(IsAttachBorderPositionToolStripMenu);
        }

        /// <summary>
        /// Only the seven value submenus report changes here; the stacking and border-attachment
        /// items have no link handler, so this class does not forward their changes.
        /// </summary>
        private void SetEventHandler()
        {
            Opening += WindowPictureBoxContextMenuStrip_Opening;

            InputChannelToolStripMenu.InputChannelChanged += LinkCrossPoint;
            SizeToolStripMenu.SizeChanged += LinkSize;
            VideoSwitchingEffectMenu.VideoSwitchingEffectChanged += LinkVideoSwitchingEffect;
            OverlayTextPositionMenu.OverlayTextPositionChanged += LinkOverlayTextPosition;
            OverlayTextSizeMenu.OverlayTextSizeChanged += LinkOverlayTextSize;
            BorderSizeMenu.BorderSizeChanged += LinkBorderSize;
            WindowBackgroundColorToolStripMenu.WindowBackgroundColorChanged += LinkWindowBackgroundColor;
        }

        /// <summary>
        /// Runs each time the menu is about to open, so the refreshed submenus describe the window
        /// selected now rather than at the last opening.
        /// </summary>
        private void WindowPictureBoxContextMenuStrip_Opening(object sender, System.EventArgs e)
        {
            // With no selection the menu still opens, but the submenus keep whatever state they
            // last showed.
            if (WindowPictureBoxes.SelectedWindow == null)
            {
                return;
            }

            InputChannelToolStripMenu.UpdateItem();
            VideoSwitchingEffectMenu.UpdateVideoSwitchingEffect();
            OverlayTextPositionMenu.UpdateOverlayTextPosition();
            OverlayTextSizeMenu.UpdateOverlayTextPosition();
            BorderSizeMenu.UpdateBorderSize();
            IsAttachBorderPositionToolStripMenu.UpdateIsAttachToBorder();
        }

        /// <summary>
        /// Forwards an input-channel change with this panel's output number and the changed
        /// window's number; for example, output 2 and window 3 give LinkCrossPoint(2, 3).
        /// </summary>
        private void LinkCrossPoint(object sender, System.EventArgs e)
        {
            // When the apply-to-other-outputs flag is off, nothing is forwarded and the handler
            // does nothing.
            if (!CombinationVideoPanel.IsApplySettingsToOtherOutput)
            {
                return;
            }

            // The submenu must raise this event-args type; any other EventArgs makes the cast
            // throw InvalidCastException.
            WindowPictureBoxToolStripMenuItemEventArgs args = (WindowPictureBoxToolStripMenuItemEventArgs)e;
            VideoWallMultiViewLinker.LinkCrossPoint(CombinationVideoPanel.OutputNumber, args.WindowNumber);
        }

        /// <summary>
        /// Same gate and forwarding as LinkCrossPoint, here for size and position changes.
        /// </summary>
        private void LinkSize(object sender, System.EventArgs e)
        {
            if (!CombinationVideoPanel.IsApplySettingsToOtherOutput)
            {
                return;
            }

            WindowPictureBoxToolStripMenuItemEventArgs args = (WindowPictureBoxToolStripMenuItemEventArgs)e;
            VideoWallMultiViewLinker.LinkSizeAndPosition(CombinationVideoPanel.OutputNumber, args.WindowNumber);
        }

        /// <summary>
        /// Same pattern, for video switching effect changes.
        /// </summary>
        private void LinkVideoSwitchingEffect(object sender, System.EventArgs e)
        {
            if (!CombinationVideoPanel.IsApplySettingsToOtherOutput)
            {
                return;
            }

            WindowPictureBoxToolStripMenuItemEventArgs args = (WindowPictureBoxToolStripMenuItemEventArgs)e;
            VideoWallMultiViewLinker.LinkVideoSwitchingEffect(CombinationVideoPanel.OutputNumber, args.WindowNumber);
        }

        /// <summary>
        /// Same pattern, for overlay text position.
        /// </summary>
        private void LinkOverlayTextPosition(object sender, System.EventArgs e)
        {
            if (!CombinationVideoPanel.IsApplySettingsToOtherOutput)
            {
                return;
            }

            WindowPictureBoxToolStripMenuItemEventArgs args = (WindowPictureBoxToolStripMenuItemEventArgs)e;
            VideoWallMultiViewLinker.LinkOverlayTextPosition(CombinationVideoPanel.OutputNumber, args.WindowNumber);
        }

        /// <summary>
        /// Same pattern, for overlay text size.
        /// </summary>
        private void LinkOverlayTextSize(object sender, System.EventArgs e)
        {
            if (!CombinationVideoPanel.IsApplySettingsToOtherOutput)
            {
                return;
            }

            WindowPictureBoxToolStripMenuItemEventArgs args = (WindowPictureBoxToolStripMenuItemEventArgs)e;
            VideoWallMultiViewLinker.LinkOverlayTextSize(CombinationVideoPanel.OutputNumber, args.WindowNumber);
        }

        /// <summary>
        /// Same pattern, for border size.
        /// </summary>
        private void LinkBorderSize(object sender, System.EventArgs e)
        {
            if (!CombinationVideoPanel.IsApplySettingsToOtherOutput)
            {
                return;
            }

            WindowPictureBoxToolStripMenuItemEventArgs args = (WindowPictureBoxToolStripMenuItemEventArgs)e;
            VideoWallMultiViewLinker.LinkBorderSize(CombinationVideoPanel.OutputNumber, args.WindowNumber);
        }

        /// <summary>
        /// Same pattern, for window background color, the last of the seven events hooked in
        /// SetEventHandler.
        /// </summary>
        private void LinkWindowBackgroundColor(object sender, System.EventArgs e)
        {
            if (!CombinationVideoPanel.IsApplySettingsToOtherOutput)
            {
                return;
            }

            WindowPictureBoxToolStripMenuItemEventArgs args = (WindowPictureBoxToolStripMenuItemEventArgs)e;
            VideoWallMultiViewLinker.LinkWindowBackgroundColor(CombinationVideoPanel.OutputNumber, args.WindowNumber);
        }


    }
}
