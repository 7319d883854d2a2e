/*
 * Provides the right-click menu for a video wall group and routes its commands to dialogs or to a
 * controller. The constructor builds the items and wires their clicks; Subscribe must then be
 * called with the panel, configurator object and rectangle manager, because the controller, panel
 * and selection tracking are all set up there and most commands depend on them. The picture box's
 * SelectChanged event keeps SelectedPictures current, and each time the menu opens it enables
 * items according to that selection. Every click, including those forwarded from the aspect
 * submenus, is raised as ItemsClicked, which this class also handles itself in ClickedContextMenu
 * to run the command.
 */
using BRIVIRIO.MultiView;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class VideoWallGroupContextMenuStrip : ContextMenuStrip, IVideoWallGroupContextMenuStrip
    {
        ///////////////　フィールドの宣言　Start　\\\\\\\\\\\\\\\\
        InputAspectToolStripMenuItem toolStripMenuItemInputAspect { get; set; }
        OutputAspectToolStripMenuItem toolStripMenuItemOutputAspect { get; set; }
        ToolStripMenuItem toolStripMenuItemFrontSettings { get; set; }
        ToolStripMenuItem toolStripMenuItemSettings { get; set; }
        ToolStripMenuItem toolStripMenuItemBezel { get; set; }
        ToolStripMenuItem toolStripMenuItemAutoLink { get; set; }
        ToolStripMenuItem toolStripMenuItemCopy { get; set; }
        ToolStripMenuItem toolStripMenuItemBezelCopy { get; set; }
        ToolStripMenuItem toolStripMenuItemClear { get; set; }
        ToolStripMenuItem toolStripMenuItemSelectAll { get; set; }
        AspectModeToolStripMenuItem toolStripMenuItemAspectMode { get; set; }

        VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }
        /// <summary>
        /// Read through VideoWallPanel on every access, so it throws NullReferenceException until
        /// Subscribe has set the panel.
        /// </summary>
        VideoWallPictureBox VideoWallPictureBox
        {
            get { return VideoWallPanel.VideoWallPictureBox; }
        }
        IVideoWallPanel VideoWallPanel { get; set; }
        IVideoWallGroupContextMenuController Controller { get; set; }

        /// <summary>表示するグループを取得します。</summary>
        public MultiDisplayGroup Group
        {
            // Returns null until Subscribe has set the panel.
            get { return VideoWallPanel == null ? null : VideoWallPanel.Group; }
        }

        /// <summary>表示するMultiDisplayIDのリストを取得します。</summary>
        public System.Collections.Generic.List<MultiDisplayUnitID> MultiDisplayUnitIDs
        {
            // All-or-nothing: returns null when there is no selection or when any selected
            // position has no linked ID, so callers never receive a partial list. An empty
            // selection gives an empty list, and each read builds a new list.
            get
            {
                if (SelectedPictures == null)
                {
                    return null;
                }
                if (SelectedPictures.Any(s => s.ID == null))
                {
                    return null;
                }
                return SelectedPictures.Select(s => s.ID).ToList();
            }
        }






        /// <summary>PictureBox上で選択されているボックスの位置情報</summary>
        public SelectedVideoWallPictureBoxPositionCollection SelectedPictures { get; set; }
        ///////////////　フィールドの宣言　End　\\\\\\\\\\\\\\\\

        ///////////////　イベント宣言　Start　\\\\\\\\\\\\\\\\
        public event EventHandler<VideoWallContextMenuEventArgs> ItemsClicked;
        //End

        public event EventHandler ClearedLinkedID;
        //End
        ///////////////　イベント宣言　End　\\\\\\\\\\\\\\\\



        VideoWallCreatorRectangleManager VideoWallRectangleManager { get; set; }

        /// <summary>VideoWallGroupContextMenuStripのインスタンスを生成します。</summary>
        public VideoWallGroupContextMenuStrip()
        {
            // Initialize must run first, because SetEventHandler attaches handlers to the items
            // that AddItem creates and would throw on null items.
            Initialize();
            SetEventHandler();
        }

        /// <summary>VideoWallPanelにサブスクライブします。</summary>
        /// <param name="parent"></param>
        public void Subscribe(IVideoWallPanel parent, VideoWallConfiguratorObject videoWallConfiguratorObject, VideoWallCreatorRectangleManager manager)
        {
            // The panel is stored first because VideoWallPictureBox reads through it on the next
            // line.
            VideoWallPanel = parent;
            // From here on, each selection change in the picture box replaces SelectedPictures.
            VideoWallPictureBox.SelectChanged += VideoWallSelectChanged;

            VideoWallConfiguratorObject = videoWallConfiguratorObject;
            VideoWallRectangleManager = manager;

            // The SetInputAspect, SetOutputAspect and ClearLinkedID commands act only when the
            // created controller is a LANLARELSeriesVideoWallGroupContextMenuController.
            Controller = IVideoWallGroupContextMenuControllerCreator.Create(this, parent, VideoWallConfiguratorObject);

            toolStripMenuItemInputAspect.Subscribe(VideoWallConfiguratorObject.ProductModelUnits, this);
            toolStripMenuItemOutputAspect.Subscribe(VideoWallConfiguratorObject.ProductModelUnits, this);
            toolStripMenuItemAspectMode.Subscribe(VideoWallConfiguratorObject.ProductModelUnits, this);
        }

        /// <summary>イベントハンドラーを設定します。</summary>
        void SetEventHandler()
        {
            // Opening runs before the menu is shown, so the item states are recalculated from the
            // current selection each time.
            Opening += contextMenuStrip1_Opening;

            // The menu handles its own ItemsClicked event; because this subscription is made in
            // the constructor, it runs before any handler attached from outside.
            ItemsClicked += ClickedContextMenu;

            // Plain items raise ItemsClicked with a null value, since ClickedContextMenu needs
            // only the type for these commands.
            toolStripMenuItemFrontSettings.Click += delegate { ItemsClicked?.Invoke(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.FrontSettings, null)); };

            toolStripMenuItemSettings.Click += delegate { ItemsClicked?.Invoke(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.Settings, null)); };

            toolStripMenuItemBezel.Click += delegate { ItemsClicked?.Invoke(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.Bezel, null)); };

            toolStripMenuItemSelectAll.Click += delegate { ItemsClicked?.Invoke(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.SelectAll, null)); };

            toolStripMenuItemAutoLink.Click += delegate { ItemsClicked?.Invoke(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.AutoLink, null)); };

            toolStripMenuItemCopy.Click += delegate { ItemsClicked?.Invoke(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.Copy, null)); };

            toolStripMenuItemBezelCopy.Click += delegate { ItemsClicked?.Invoke(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.BezelCopy, null)); };

            toolStripMenuItemClear.Click += delegate { ItemsClicked?.Invoke(this, new VideoWallContextMenuEventArgs(VideoWallContextMenu.Clear, null)); };

            // The submenus supply their own event args, whose Value carries the chosen index, and
            // these are re-raised unchanged with this menu as the sender.
            toolStripMenuItemOutputAspect.ItemsClicked += delegate (object sender, VideoWallContextMenuEventArgs e) { ItemsClicked?.Invoke(this, e); };
            toolStripMenuItemInputAspect.ItemsClicked += delegate (object sender, VideoWallContextMenuEventArgs e) { ItemsClicked?.Invoke(this, e); };
            toolStripMenuItemAspectMode.ItemsClicked += delegate (object sender, VideoWallContextMenuEventArgs e) { ItemsClicked?.Invoke(this, e); };
        }

        /// <summary>初期化を行います。</summary>
        void Initialize()
        {
            AddItem();
        }

        /// <summary>アイテムを追加します。</summary>
        void AddItem()
        {
            toolStripMenuItemInputAspect = new InputAspectToolStripMenuItem();
            toolStripMenuItemOutputAspect = new OutputAspectToolStripMenuItem();

            toolStripMenuItemFrontSettings = new ToolStripMenuItem();
            toolStripMenuItemFrontSettings.Text = LANLAREL_Series_Multi.Properties.Resources.FrontSettings;
            toolStripMenuItemSettings = new ToolStripMenuItem();
            toolStripMenuItemSettings.Text = LANLAREL_Series_Multi.Properties.Resources.Settings;
            toolStripMenuItemBezel = new ToolStripMenuItem();
            toolStripMenuItemBezel.Text = LANLAREL_Series_Multi.Properties.Resources.Bezel;
            toolStripMenuItemSelectAll = new ToolStripMenuItem();
            toolStripMenuItemSelectAll.Text = LANLAREL_Series_Multi.Properties.Resources.SelectAll;
            toolStripMenuItemAutoLink = new ToolStripMenuItem();
            toolStripMenuItemAutoLink.Text = LANLAREL_Series_Multi.Properties.Resources.AutoLink;
            toolStripMenuItemCopy = new ToolStripMenuItem();
            toolStripMenuItemCopy.Text = LANLAREL_Series_Multi.Properties.Resources.Copy;
            toolStripMenuItemBezelCopy = new ToolStripMenuItem();
            toolStripMenuItemBezelCopy.Text = LANLAREL_Series_Multi.Properties.Resources.BezelCopy;
            toolStripMenuItemClear = new ToolStripMenuItem();
            toolStripMenuItemClear.Text = LANLAREL_Series_Multi.Properties.Resources.ClearVideoWallLink;


            toolStripMenuItemAspectMode = new AspectModeToolStripMenuItem();

            // The order of these Add calls is the order shown in the menu; each "-" string is
            // turned by the strip into a separator between item groups.
            Items.Add(toolStripMenuItemInputAspect);
            Items.Add(toolStripMenuItemOutputAspect);
            Items.Add(toolStripMenuItemFrontSettings);
            Items.Add("-");
            Items.Add(toolStripMenuItemSettings);
            Items.Add(toolStripMenuItemBezel);
            Items.Add("-");
            Items.Add(toolStripMenuItemSelectAll);
            Items.Add(toolStripMenuItemAutoLink);
            Items.Add(toolStripMenuItemClear);
            Items.Add("-");
            Items.Add(toolStripMenuItemCopy);
            Items.Add(toolStripMenuItemBezelCopy);
            Items.Add("-");
            Items.Add(toolStripMenuItemAspectMode);
        }

        /// <summary>ContextMenuStrip1が開いた時に実行する処理</summary>
        void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // With no selection, the eight selection-dependent items are disabled. Select All,
            // Auto Link and Aspect Mode are never enabled or disabled by this class, so they stay
            // as they are.
            if (SelectedPictures == null)
            {
                toolStripMenuItemInputAspect.Enabled = false;
                toolStripMenuItemOutputAspect.Enabled = false;
                toolStripMenuItemFrontSettings.Enabled = false;
                toolStripMenuItemSettings.Enabled = false;
                toolStripMenuItemBezel.Enabled = false;
                toolStripMenuItemBezelCopy.Enabled = false;
                toolStripMenuItemCopy.Enabled = false;
                toolStripMenuItemClear.Enabled = false;
            }
            else
            {
                ChangeVisibleContextMenuStrip1ItemInSelected();
            }
            // The input and output aspect lists are refreshed only for LANLARELSeriesMultiObject. With
            // other configurators they keep their earlier contents.
            if (VideoWallConfiguratorObject is LANLARELSeriesMultiObject)
            {
                toolStripMenuItemInputAspect.UpdateInputAspectComboBox();
                toolStripMenuItemOutputAspect.UpdateOutputAspectComboBox();
            }
            // The aspect mode list is refreshed for every configurator type.
            toolStripMenuItemAspectMode.UpdateAspectModeCombobox();
        }

        /// <summary>
        /// 選択されているアイテムによって、contextMenuStrip1のVisibleを変える
        /// </summary>
        void ChangeVisibleContextMenuStrip1ItemInSelected()
        {
            // MultiSelect decides which of the two rule sets below applies.
            if (!SelectedPictures.MultiSelect)
            {
                ChangeVisibleContextMenuStrip1ItemInSingleSelected();
            }
            else
            {
                ChangeVisibleContextMenuStrip1ItemInMultiSelected();
            }
        }

        /// <summary>
        /// シングル選択時のcontextMenuStrip1のVisibleを変える。
        /// </summary>
        void ChangeVisibleContextMenuStrip1ItemInSingleSelected()
        {
            // An unlinked single position still allows editing and copying its bezel, which need
            // only a position, while every item that needs a unit ID is disabled.
            if (!SelectedPictures.Linked)
            {
                toolStripMenuItemInputAspect.Enabled = false;
                toolStripMenuItemOutputAspect.Enabled = false;
                toolStripMenuItemFrontSettings.Enabled = false;
                toolStripMenuItemSettings.Enabled = false;
                toolStripMenuItemBezel.Enabled = true;
                toolStripMenuItemCopy.Enabled = false;
                toolStripMenuItemBezelCopy.Enabled = true;
                toolStripMenuItemClear.Enabled = false;
            }
            else
            {
                // A linked single position enables all eight items.
                toolStripMenuItemInputAspect.Enabled = true;
                toolStripMenuItemOutputAspect.Enabled = true;
                toolStripMenuItemFrontSettings.Enabled = true;
                toolStripMenuItemSettings.Enabled = true;
                toolStripMenuItemBezel.Enabled = true;
                toolStripMenuItemCopy.Enabled = true;
                toolStripMenuItemBezelCopy.Enabled = true;
                toolStripMenuItemClear.Enabled = true;
            }
        }

        /// <summary>
        /// マルチ選択時のcontextMenuStrip1のVisibleを変える。
        /// </summary>
        void ChangeVisibleContextMenuStrip1ItemInMultiSelected()
        {
            // A multi-selection with any unlinked position disables all eight items.
            if (!SelectedPictures.Linked)
            {
                toolStripMenuItemInputAspect.Enabled = false;
                toolStripMenuItemOutputAspect.Enabled = false;
                toolStripMenuItemFrontSettings.Enabled = false;
                toolStripMenuItemSettings.Enabled = false;
                toolStripMenuItemBezel.Enabled = false;
                toolStripMenuItemBezelCopy.Enabled = false;
                toolStripMenuItemCopy.Enabled = false;
                toolStripMenuItemClear.Enabled = false;
            }
            else
            {
                // For a linked multi-selection, only the two aspect submenus and Front Settings
                // stay enabled; Settings, Bezel, both copy items and Clear are disabled.
                toolStripMenuItemInputAspect.Enabled = true;
                toolStripMenuItemOutputAspect.Enabled = true;
                toolStripMenuItemFrontSettings.Enabled = true;
                toolStripMenuItemSettings.Enabled = false;
                toolStripMenuItemBezel.Enabled = false;
                toolStripMenuItemCopy.Enabled = false;
                toolStripMenuItemBezelCopy.Enabled = false;
                toolStripMenuItemClear.Enabled = false;
            }
        }

        /// <summary>クリックしたContextMenuのtypeのイベントの後に呼び出されます。</summary>
        void ClickedContextMenu(object sender, VideoWallContextMenuEventArgs e)
        {
            // Dispatches on the clicked item's type. Types that carry a choice read it from Value
            // with Convert.ToInt32 and do nothing when Value is null; any type not listed does
            // nothing.
            switch (e.Type)
            {
                case VideoWallContextMenu.InputAspect:
                    if (e.Value == null)
                    {
                        return;
                    }
                    {
                        int index = System.Convert.ToInt32(e.Value);
                        SetInputAspect(index);
                    }
                    break;

                case VideoWallContextMenu.OutputAspect:
                    if (e.Value == null)
                    {
                        return;
                    }
                    {
                    int index = System.Convert.ToInt32(e.Value);
                        SetOutputAspect(index);
                    }
                    break;
                case VideoWallContextMenu.FrontSettings:
                    // The return values of the Open... methods are ignored, and any exception they
                    // throw propagates out of the click handler.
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

                case VideoWallContextMenu.Clear:
                    ClearLinkedID();
                    break;

                case VideoWallContextMenu.TestPattern:
                    if (e.Value == null)
                    {
                        return;
                    }
                    {
                        int index = System.Convert.ToInt32(e.Value);
                    }
                    break;

                case VideoWallContextMenu.VideoWallPattern:
                    OpenSaveVideoWallPatternForm();
                    break;

                case VideoWallContextMenu.AspectMode:
                    if (e.Value == null)
                    {
                        return;
                    }
                    {
                        int index = System.Convert.ToInt32(e.Value);
                        OutputAspectMode(index);
                    }
                    break;
            }
        }

        /// <summary>
        /// インプットアスペクト比を変更する
        /// </summary>
        /// <param name="inputAspect"></param>
        void SetInputAspect(int inputAspect)
        {
            // Aspect changes apply only when the controller is the LANLAREL Series controller.
            // Otherwise the call does nothing.
            if (!(Controller is LANLARELSeriesVideoWallGroupContextMenuController))
            {
                return;
            }
            (Controller as LANLARELSeriesVideoWallGroupContextMenuController).SetInputAspect(inputAspect);
        }

        /// <summary>
        /// アウトプットアスペクト比を変更する
        /// </summary>
        /// <param name="outputAspect"></param>
        void SetOutputAspect(int outputAspect)
        {
            // As with SetInputAspect, this does nothing unless the controller is the LANLAREL
            // Series controller.
            if (!(Controller is LANLARELSeriesVideoWallGroupContextMenuController))
            {
                return;
            }
            (Controller as LANLARELSeriesVideoWallGroupContextMenuController).SetOutputAspect(outputAspect);
        }

        /// <summary>
        /// アウトプットアスペクトモードを変更する
        /// </summary>
        void OutputAspectMode(int aspectMode)
        {
            // Goes through the controller interface, so aspect mode changes work with any
            // controller, unlike the input and output aspect commands.
            Controller.UpdateAspectMode(aspectMode);
        }

        /// <summary>
        /// 全て選択する
        /// </summary>
        void SelectAll()
        {
            VideoWallPanel.VideoWallPictureBox.SelectAll();
        }

        /// <summary>
        /// オートリンクを実行する
        /// </summary>
        void AutoLink()
        {
            Controller.AutoLink();
        }

        /// <summary>
        /// 選択されているリンクIDをクリアする。
        /// </summary>
        void ClearLinkedID()
        {
            // Works from the picture box's current SelectedCollection rather than from the
            // SelectedPictures snapshot held by this menu.
            if (!(Controller is LANLARELSeriesVideoWallGroupContextMenuController))
            {
                return;
            }
            (Controller as LANLARELSeriesVideoWallGroupContextMenuController).ClearLinkedID(VideoWallPanel.VideoWallPictureBox.SelectedCollection);
            // ClearedLinkedID is raised only after the LANLAREL Series controller has cleared the
            // links. Other controllers return before this point and raise nothing.
            ClearedLinkedID?.Invoke(this, new System.EventArgs());
        }

        /// <summary>
        /// ユニット設定フォームの開く
        /// </summary>
        bool OpenUnitSettingForm()
        {
            // With an empty selection, this throws ArgumentException before any dialog opens.
            if (MultiDisplayUnitIDs.Count() < 1)
            {
                throw new System.ArgumentException();
            }
            {
                // The cast throws InvalidCastException when the configurator is not a
                // LANLARELSeriesMultiObject.
                LANLARELSeriesUnitSettingsForm.ShowDialog(MultiDisplayUnitIDs, (LANLARELSeriesMultiObject)VideoWallConfiguratorObject);
            }
            // Always true when the method returns normally; ClickedContextMenu does not read the
            // result.
            return true;
        }



        /// <summary>VideoWallPictureBoxの選択PictureBoxが変更されたときに呼び出されます。</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void VideoWallSelectChanged(object sender, VideoWallSelectChangedEventArgs e)
        {
            // The stored collection is a snapshot of the event's selection. It is null when the
            // event was raised without positions, which disables the selection-dependent items the
            // next time the menu opens.
            SelectedPictures = e.SelectedID;
        }

        /// <summary>
        /// フロント設定フォームを開く
        /// </summary>
        void OpenFrontForm()
        {
            // Every selected position must be linked, because MultiDisplayUnitIDs is null
            // otherwise.
            if (MultiDisplayUnitIDs == null)
            {
                throw new System.InvalidOperationException();
            }
            // The panel is cast to UserControl so that its parent form can own the dialog, which
            // requires the panel to be a UserControl. A false result from the form is reported as
            // a communication error.
            if (
                !FrontForm.ShowChildForm(
                ((UserControl)VideoWallPanel).ParentForm,
                MultiDisplayUnitIDs,
                VideoWallConfiguratorObject,
                VideoWallPictureBox.Group.Name,
                VideoWallRectangleManager))
            {
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ベゼル設定フォームを開く。開けたかどうかを返す。
        /// </summary>
        bool OpenBezelForm()
        {
            var selected = VideoWallPictureBox.SelectedCollection;
            // The bezel dialog edits a single monitor; with any other selection count, the method
            // returns false without showing anything.
            if (selected.Count() != 1)
            {
                return false;
            }
            var currentPosition = selected[0];

            // Group.Monitors is indexed by the selected position's horizontal and vertical values,
            // the same 1-based grid that monitor tiles use.
            var monitor = Group.Monitors[currentPosition.Position.Horizontal, currentPosition.Position.Vertical];
            // A fresh updater is built for each opening from the current group and configurator.
            var rectangleUpdater = new VideoWallCreatorRectangleUpdater(Group, VideoWallConfiguratorObject);
            BezelForm.ShowDialog(Group, monitor, rectangleUpdater);
            return true;
        }


        /// <summary>
        /// コピーフォームを開く。
        /// </summary>
        bool OpenCopySettingsForm()
        {
            // Copy needs exactly one selected position, and that position must be linked;
            // otherwise InvalidOperationException is thrown.
            if (MultiDisplayUnitIDs == null)
            {
                throw new System.InvalidOperationException();
            }
            if (MultiDisplayUnitIDs.Count() != 1)
            {
                throw new System.InvalidOperationException();
            }
            var copyID = MultiDisplayUnitIDs.First();
            // The dialog is chosen by configurator type; for any other type, no dialog opens but
            // the method still returns true.
            if(VideoWallConfiguratorObject is LANLARELSeriesMultiObject)
            {
                LANLARELSeriesCopySettingsForm settings = new LANLARELSeriesCopySettingsForm();
                settings.ShowDialog(copyID, (LANLARELSeriesMultiObject)VideoWallConfiguratorObject);
            }
            else if(VideoWallConfiguratorObject is FDX2SeriesObject)
            {
                FDX2SeriesCopySettingsForm settings = new FDX2SeriesCopySettingsForm();
                settings.ShowDialog(copyID, (FDX2SeriesObject)VideoWallConfiguratorObject);
            }
            return true;
        }
        /// <summary>
        /// コピーフォームを開く。
        /// </summary>
        void OpenCopyBezelSettingForm()
        {
            // Only the first selected position is used as the bezel copy source; any other
            // selected positions are ignored here.
            if (VideoWallPictureBox.SelectedCollection == null)
            {
                throw new System.InvalidOperationException();
            }
            var selected = VideoWallPictureBox.SelectedCollection;
            var monitor = Group.Monitors[selected[0].Position.Horizontal, selected[0].Position.Vertical];
            CopyBezelSettingForm.ShowDialog(Group.Name, monitor, VideoWallConfiguratorObject);
        }

        /// <summary>
        /// ビデオウォールパターンSaveフォームを開く。
        /// </summary>
        bool OpenSaveVideoWallPatternForm()
        {
            // A new dialog is created on every call, and it receives only the configurator object.
            BRIVIRIO.LANLARELSeries.VideoWallPatternForm form = new VideoWallPatternForm();

            /*フォームの初期設定*/
            form.ShowDialog(VideoWallConfiguratorObject);
            
            return true;
        }
    }
}
