/*
 * Tests that open the LANLAREL Series main window with a new LANLARELSeriesMultiObject and
 * rectangle manager. They work its menus, panels and dialogs by finding controls by name and
 * calling PerformClick, or protected handlers through reflection. Results are checked in the
 * program's store through Stored, or on the units through Ask. A dialog or message box opened by a
 * click is handled by WhenShown, which must be armed before that click. Each test closes the main
 * window in finally, which also puts the mode back to Edit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIVIRIO.IO;
using BRIVIRIO.LANLARELSeries;
using Xunit;
using static BRIVIRIO.Tests.Shared;
using static BRIVIRIO.Tests.StandInUnits;
using Resources = LANLAREL_Series_Multi.Properties.Resources;

namespace BRIVIRIO.Tests
{
    /// <summary>
    /// The LANLAREL Series main window's jobs as the forms join them: application mode, version and
    /// clear; adding units; video wall groups; laying out the wall; front settings; bezels. Offline
    /// against the store, online against the stand-in units (127.0.0.15 - 127.0.0.17).
    /// </summary>
    public class LanlarelWallTests
    {
        #region Helpers
        /// <summary>
        /// Sets the mode before building the object and the window, so the window is made in the
        /// mode the test asks for.
        /// </summary>
        static MainForm Open(ApplicationModeType mode, out LANLARELSeriesMultiObject obj)
        {
            ApplicationMode.SetCurrentMode(mode);
            // A pool of its own, so no socket of an earlier test's units is reused.
            var pool = Guid.NewGuid().ToString();
            obj = new LANLARELSeriesMultiObject(SocketPool.GetSocketPool(pool), SerialPortPool.GetSocketPool(pool));
            // ClearInstance comes before Create so that the manager given to the window is made
            // for this test's object.
            VideoWallCreatorRectangleManager.ClearInstance();
            var form = new MainForm(obj, VideoWallCreatorRectangleManager.Create(obj));
            // Show and DoEvents create the window's handles and run its pending messages before
            // the test works its controls.
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Owned windows such as FrontForm are closed first, then the main window. The mode is left
        /// at Edit, whatever mode the test switched to.
        /// </summary>
        static void Close(Form form)
        {
            foreach (var owned in form.OwnedForms) { owned.Close(); }
            form.Close();
            ApplicationMode.SetCurrentMode(ApplicationModeType.Edit);
        }

        /// <summary>
        /// Searches the whole menu tree, drop-downs included, by item name; Single throws if the
        /// name is missing or repeated.
        /// </summary>
        static void Click(Form form, string menu) => Items(Find<MenuStrip>(form, "menuStrip").Items).Single(i => i.Name == menu).PerformClick();

        /// <summary>
        /// Flattens the menu depth-first: each item, then the items of its drop-down.
        /// </summary>
        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? Items(m.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

        /// <summary>
        /// Finds a context menu item by its shown text, usually a resource string. A subItem of -1
        /// clicks the item itself; any other value clicks that drop-down entry instead.
        /// </summary>
        static void ClickMenu(LANLARELSeriesVideoWallPanel panel, string text, int subItem = -1)
        {
            var item = panel.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
            (subItem < 0 ? item : item.DropDownItems[subItem]).PerformClick();
        }

        /// <summary>
        /// Runs <paramref name="act"/> on the first shown form that matches, from inside the modal
        /// loop of a dialog or message box about to be opened.
        /// </summary>
        static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // A Forms timer ticks on the UI thread while any message loop runs, including the
            // modal loop of the dialog the next click opens, so it can reach that dialog every 50
            // ms.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) { return; }
                // The timer is disposed before act runs, so act runs once even when it opens a
                // modal loop of its own, as the bezel copy does.
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Message boxes are recognised by the runtime type name of their form.
        /// </summary>
        static bool IsMessageBox(Form form) => form.GetType().Name == "MessageBoxForm";

        static void AddUnits(Form form, LANLARELSeriesMultiObject obj, string first, string last, ProductModel model = ProductModel.LANLAREL_01UHD)
        {
            using (var add = new AddIPAddressForm())
            {
                add.Subscribe(obj);
                add.Show(form);
                // A null last address adds one unit; otherwise the range radio button is checked
                // and both ends are typed in.
                Find<RadioButton>(add, "rdoRange").Checked = last != null;
                Find<TextBox>(add, "txtIPAddress").Text = first;
                Find<TextBox>(add, "txtLastIPAddress").Text = last ?? "";
                // The model combo holds the models' IDs, so the ID is selected rather than the
                // enum value.
                Find<ComboBox>(add, "cmbModel").SelectedItem = model.ToID();
                var button = Find<Button>(add, "btnAdd");
                // Mono's WinForms context sends every await back through one control, made by the
                // first thread that made a control, and xunit may run this test on another thread:
                // the dialog's awaits come back through the dialog, as they do in the program.
                var context = System.Threading.SynchronizationContext.Current;
                System.Threading.SynchronizationContext.SetSynchronizationContext(new ControlContext(add));
                button.PerformClick();
                // A range is added from a worker thread; the button is enabled again when it ends.
                for (var i = 0; i < 400 && !button.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                // The earlier context is put back before the dialog is disposed, so nothing posted
                // later goes to a disposed control.
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>
        /// Only Post is overridden, so awaits continue through BeginInvoke on the control's thread;
        /// Send keeps the base behaviour.
        /// </summary>
        sealed class ControlContext : System.Threading.SynchronizationContext
        {
            private readonly Control control;

            public ControlContext(Control control) { this.control = control; }

            public override void Post(System.Threading.SendOrPostCallback d, object state) => control.BeginInvoke(d, state);
        }

        /// <summary>
        /// Drops the unit on a cell through the handler a drop from the unit tree runs (a real
        /// drag-and-drop hangs in Mono under Xvfb).
        /// </summary>
        static void Drop(LANLARELSeriesVideoWallPanel panel, LANLARELSeriesMultiObject obj, string address, int horizontal, int vertical)
        {
            var box = panel.VideoWallPictureBox;
            // Aims at the centre of the cell: x = width × (2h − 1) / (2 × columns). On a 400-pixel
            // box with 2 columns, h = 2 gives 400 × 3 / 4 = 300, the middle of the right half. The
            // point is turned into screen coordinates because DragEventArgs carries screen
            // coordinates.
            var point = box.PointToScreen(new Point(box.Width * (2 * horizontal - 1) / (2 * panel.Group.Horizontal), box.Height * (2 * vertical - 1) / (2 * panel.Group.Vertical)));
            var data = new DataObject();
            // The data carries the ProductInformation whose HostName is the address, the same
            // object the unit tree offers.
            data.SetData(typeof(ProductInformation), obj.ProductInformationGroup.Single(i => i.HostName == address));
            typeof(LANLARELSeriesVideoWallPanel).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(panel, new object[] { new DragEventArgs(data, 0, point.X, point.Y, DragDropEffects.All, DragDropEffects.Move) });
        }

        /// <summary>
        /// Selects one cell the way a click on it does.
        /// </summary>
        static void SelectCell(LANLARELSeriesVideoWallPanel panel, int horizontal, int vertical)
        {
            // SelectStatusPositions is non-public and is read through reflection; selecting a
            // position in it is what a click on the cell does.
            var positions = typeof(VideoWallPictureBox).GetProperty("SelectStatusPositions", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel.VideoWallPictureBox);
            ((VideoWallPictureBoxPositionGroup)positions).Select(new VideoWallPosition(horizontal, vertical));
        }

        /// <summary>
        /// Store paths start with the unit's ID, so the given path is prefixed with it.
        /// </summary>
        static object Stored(LANLARELSeriesMultiObject obj, MultiDisplayUnitID id, string path) => obj.ProductModelUnits[id.ID].GetValue(id.ID + "," + path);
        #endregion

        [Fact]
        public void ModeSwitchClearsUnitsAndGroupsVersionShowsTheProgramAndClearEmptiesTheWall()
        {
            var form = Open(ApplicationModeType.Edit, out var obj);
            try
            {
                var panel = Find<LANLARELSeriesVideoWallPanel>(form, "videoWallPanel");
                AddUnits(form, obj, "127.0.0.15", null);
                // With the group already there, this makes two groups, which the first mode dialog
                // must leave alone.
                obj.MultiDisplayGroups.Add();

                // OK with the mode unchanged keeps everything.
                WhenShown(f => f is ApplicationModeForm, f => Find<Button>(f, "btnApply").PerformClick());
                Click(form, "menuApplicationMode");
                Assert.Equal(2, obj.MultiDisplayGroups.Count);

                // Switching to Synchronize removes every unit and leaves a single group, the one
                // the panel shows, and the status bar reads "Online".
                WhenShown(f => f is ApplicationModeForm, f => { Find<RadioButton>(f, "optSynchronize").Checked = true; Find<Button>(f, "btnApply").PerformClick(); });
                Click(form, "menuApplicationMode");
                Assert.Equal(ApplicationModeType.Synchronize, ApplicationMode.CurrentMode);
                Assert.Empty(obj.ProductInformationGroup);
                Assert.Empty(Find<TreeView>(form, "treeView").Nodes);
                Assert.Same(obj.MultiDisplayGroups.Single(), panel.Group);
                Assert.Equal("Online", Find<StatusStrip>(form, "statusStrip").Items["lblMode"].Text);

                string name = null, version = null;
                // The version window is read and closed inside the handler, so the click returns.
                WhenShown(f => f is ApplicationVersionForm, f => { name = Find<Label>(f, "lblName").Text; version = Find<Label>(f, "lblVersion").Text; f.Close(); });
                Click(form, "menuVersion");
                Assert.Equal(Resources.ApplicationName, name);
                Assert.Equal(Resources.Version + " 3.10 R1", version);

                // Back in Edit: one unit is added, laid on a two-column wall, and a second group
                // is added before Clear.
                WhenShown(f => f is ApplicationModeForm, f => { Find<RadioButton>(f, "optEdit").Checked = true; Find<Button>(f, "btnApply").PerformClick(); });
                Click(form, "menuApplicationMode");
                AddUnits(form, obj, "127.0.0.15", null);
                Find<NumericUpDown>(panel, "numHorizontal").Value = 2;
                Drop(panel, obj, "127.0.0.15", 1, 1);
                obj.MultiDisplayGroups.Add();
                Click(form, "menuClear");
                // Clear empties the units and the wall and, as after the mode switch, leaves one
                // group, the one the panel shows.
                Assert.Empty(obj.ProductInformationGroup);
                Assert.Empty(obj.UnitIDs);
                Assert.Same(obj.MultiDisplayGroups.Single(), panel.Group);
                Assert.Empty(panel.Group.UnitIDs);
            }
            finally { Close(form); }
        }

        [Fact]
        public void OfflineTheTypedUnitsAreAddedOnceAndAMalformedAddressIsRefused()
        {
            var form = Open(ApplicationModeType.Edit, out var obj);
            try
            {
                AddUnits(form, obj, "127.0.0.15", null, ProductModel.LANLAREL_01HD);
                AddUnits(form, obj, "127.0.0.15", "127.0.0.17");
                var nodes = Find<TreeView>(form, "treeView").Nodes.Cast<TreeNode>().ToList();
                Assert.Equal(new[] { "127.0.0.15", "127.0.0.16", "127.0.0.17" }, nodes.Select(n => n.Text));
                // The address held already keeps the model it was added with.
                Assert.Equal(new[] { ProductModel.LANLAREL_01HD, ProductModel.LANLAREL_01UHD, ProductModel.LANLAREL_01UHD }, nodes.Select(n => ((ProductInformation)n.Tag).Verison.Model).ToArray());

                // Not an address, and a range leaving its segment: a message, nothing added.
                foreach (var range in new[] { new[] { "127.0.0.300", null }, new[] { "127.0.0", null }, new[] { "127.0.0.18", "127.0.1.2" } })
                {
                    var shown = false;
                    // Armed before each AddUnits, so every input must show its own message box.
                    WhenShown(IsMessageBox, f => { shown = true; f.Close(); });
                    AddUnits(form, obj, range[0], range[1]);
                    Assert.True(shown);
                    // The count stays at the three units added above.
                    Assert.Equal(3, obj.ProductInformationGroup.Count);
                }
            }
            finally { Close(form); }
        }

        [Fact]
        public void OnlineOnlyTheAnsweringUnitsOfTheSearchedModelAreAdded()
        {
            using (new StandInUnits("127.0.0.15=LANLAREL-01UHD", "127.0.0.16=LANLAREL-01UHD"))
            {
                var form = Open(ApplicationModeType.Synchronize, out var obj);
                try
                {
                    // The units report LANLAREL-01UHD, so a search for LANLAREL-01HD adds nothing.
                    AddUnits(form, obj, "127.0.0.15", null, ProductModel.LANLAREL_01HD);
                    Assert.Empty(obj.ProductInformationGroup);
                    AddUnits(form, obj, "127.0.0.15", null);
                    // 127.0.0.17 does not answer; 127.0.0.15 is held already.
                    AddUnits(form, obj, "127.0.0.15", "127.0.0.17");
                    Assert.Equal(new[] { "127.0.0.15", "127.0.0.16" }, Find<TreeView>(form, "treeView").Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.All(obj.ProductInformationGroup, i => Assert.Equal(ProductModel.LANLAREL_01UHD, i.Verison.Model));
                }
                finally { Close(form); }
            }
        }

        [Fact]
        public void GroupsAreCreatedRenamedAndDeletedUpToSixteenAndTheMainWindowFollows()
        {
            var form = Open(ApplicationModeType.Edit, out var obj);
            var edit = new EditVideoWallGroupForm();
            try
            {
                edit.Show(obj);
                var add = Find<Button>(edit, "btnAdd");
                // Add is clicked until it is disabled, which happens at 16 groups.
                while (add.Enabled) { add.PerformClick(); }
                Assert.Equal(16, obj.MultiDisplayGroups.Count);
                // The main window's group list follows, with all 16 groups.
                Assert.Equal(16, Find<ComboBox>(form, "cmbGroup").Items.Count);

                // The last added group is selected: rename it, then refuse a name held already and
                // one with a comma (the group file's separator).
                Find<TextBox>(edit, "txtGroupName").Text = "Lobby";
                Find<Button>(edit, "btnRename").PerformClick();
                foreach (var name in new[] { obj.MultiDisplayGroups[0].Name, "A,B" })
                {
                    var shown = false;
                    WhenShown(IsMessageBox, f => { shown = true; f.Close(); });
                    Find<TextBox>(edit, "txtGroupName").Text = name;
                    Find<Button>(edit, "btnRename").PerformClick();
                    Assert.True(shown);
                }
                var groups = Find<ComboBox>(form, "cmbGroup");
                // The renamed group is the last, index 15, and the two refused renames left its
                // name as "Lobby".
                Assert.Equal("Lobby", groups.GetItemText(groups.Items[15]));
                groups.SelectedIndex = 15;
                Assert.Equal("Lobby", Find<LANLARELSeriesVideoWallPanel>(form, "videoWallPanel").Group.Name);

                // Deleting the shown group shows the first; the last group cannot be deleted.
                var delete = Find<Button>(edit, "btnDelete");
                // The group being deleted is the one the main window shows, selected at index 15
                // just above.
                Find<ListBox>(edit, "lstGroups").SelectedIndex = 15;
                delete.PerformClick();
                Assert.DoesNotContain(groups.Items.Cast<MultiDisplayGroup>(), g => g.Name == "Lobby");
                Assert.Same(obj.MultiDisplayGroups[0], Find<LANLARELSeriesVideoWallPanel>(form, "videoWallPanel").Group);
                // Deleting goes on until the button is disabled, which leaves a single group.
                while (delete.Enabled) { delete.PerformClick(); }
                Assert.Single(groups.Items);
            }
            finally { edit.Close(); Close(form); }
        }

        [Fact]
        public void OfflineTheWallLayoutIsKeptInTheStore()
        {
            var form = Open(ApplicationModeType.Edit, out var obj);
            try
            {
                var panel = Find<LANLARELSeriesVideoWallPanel>(form, "videoWallPanel");
                AddUnits(form, obj, "127.0.0.15", "127.0.0.17");
                Find<NumericUpDown>(panel, "numHorizontal").Value = 2;
                Find<NumericUpDown>(panel, "numVertical").Value = 2;
                // The wall is 2 × 2 and .16 is dropped on cell (2, 2).
                Drop(panel, obj, "127.0.0.16", 2, 2);
                var id = panel.Group.Monitors[2, 2].Tag;
                Assert.Equal("127.0.0.16", id.IPAddress);
                Assert.Equal("H:2 V:2", Stored(obj, id, "VideoWall,Video Wall Position").ToString());
                // One monitor spans 1000 in each direction, so the cell one column right and one
                // row down is offset to (-1000, -1000).
                Assert.Equal("H:-1000 V:-1000", Stored(obj, id, "VideoWall,Video Position").ToString());

                // Auto-link fills the wall row by row with the units in no group.
                ClickMenu(panel, Resources.AutoLink);
                // Auto-link places the units in address order along the first row, then the next,
                // leaving (2, 2) empty.
                Assert.Equal(new[] { "127.0.0.15", "127.0.0.16", "127.0.0.17" }, new[] { panel.Group.Monitors[1, 1], panel.Group.Monitors[2, 1], panel.Group.Monitors[1, 2] }.Select(m => m.Tag.IPAddress));
                Assert.Null(panel.Group.Monitors[2, 2].Tag);
                // Every unit in the tree is linked and drawn blue; after an unlink below, the
                // unlinked one is black.
                Assert.All(Find<TreeView>(form, "treeView").Nodes.Cast<TreeNode>(), n => Assert.Equal(Color.Blue, n.ForeColor));

                var ids = panel.Group.UnitIDs;
                Find<ComboBox>(panel, "cmbTestPattern").SelectedIndex = 3;
                Find<ComboBox>(panel, "cmbExternalSync").SelectedIndex = 2;
                // Test pattern and external sync are group settings, stored on every unit of the
                // wall.
                Assert.All(ids, i => Assert.Equal(3, Stored(obj, i, "OutputTiming,Test Pattern,1")));
                Assert.All(ids, i => Assert.Equal(2, Stored(obj, i, "VideoWall,External Sync")));
                SelectCell(panel, 2, 1);
                // Input and output aspect reach only the selected cell, and the drop-down index is
                // the value stored, 2 and 4 here.
                ClickMenu(panel, Resources.InputAspect, 2);
                ClickMenu(panel, Resources.OutputAspect, 4);
                var right = panel.Group.Monitors[2, 1].Tag;
                Assert.Equal(new object[] { 2, 4 }, new[] { Stored(obj, right, "InputTiming,Input Aspect,1"), Stored(obj, right, "OutputTiming,Monitor Aspect,1") });
                Assert.Equal(0, Stored(obj, panel.Group.Monitors[1, 1].Tag, "InputTiming,Input Aspect,1"));

                SelectCell(panel, 1, 2);
                ClickMenu(panel, Resources.ClearVideoWallLink);
                Assert.Null(panel.Group.Monitors[1, 2].Tag);
                Assert.Equal(Color.Black, Find<TreeView>(form, "treeView").Nodes[2].ForeColor);
                ClickMenu(panel, Resources.SelectAll);
                // Select all counts all four cells, including the empty (1, 2).
                Assert.Equal(4, panel.VideoWallPictureBox.SelectedCollection.Count);

                // One display, one output: each unit shows the whole picture by itself.
                Find<CheckBox>(panel, "chkOneDisplayOneVideoOutput").Checked = true;
                Assert.All(panel.Group.UnitIDs, i => Assert.Equal("H:1000 V:1000", Stored(obj, i, "VideoWall,Video Size").ToString()));
                Find<CheckBox>(panel, "chkOneDisplayOneVideoOutput").Checked = false;
                // Unchecking restores the right cell's part of the 2 × 2 wall: one column right,
                // top row, (-1000, 0).
                Assert.Equal("H:-1000 V:0", Stored(obj, right, "VideoWall,Video Position").ToString());

                // Keep-aspect on a 2 x 1 wall halves the picture's width (a 2 x 2 wall is 16:9).
                Find<NumericUpDown>(panel, "numVertical").Value = 1;
                Drop(panel, obj, "127.0.0.15", 1, 1);
                ClickMenu(panel, Resources.AspectMode, 0);
                Assert.Equal(VideoWallAspectMode.KeepAspect, panel.Group.AspectMode);
                // Without keep-aspect a 2 × 1 wall gives each unit a picture H:2000 V:1000, as the
                // online test reads back; keep-aspect halves the width to 1000.
                Assert.Equal("H:1000 V:1000", Stored(obj, panel.Group.Monitors[1, 1].Tag, "VideoWall,Video Size").ToString());

                // Vertical mounting turns every unit and keeps the wall to one row.
                Find<CheckBox>(panel, "chkVerticalMounting").Checked = true;
                Assert.Equal(Rotate.Deg90, Stored(obj, panel.Group.Monitors[1, 1].Tag, "OutputTiming,Output Rotate,1"));
                // The 2 × 1 wall is stored turned, as 1 × 2.
                Assert.Equal("H:1 V:2", Stored(obj, panel.Group.Monitors[1, 1].Tag, "VideoWall,Video Wall Type").ToString());
                Assert.Equal(1, Find<NumericUpDown>(panel, "numVertical").Maximum);
            }
            finally { Close(form); }
        }

        [Fact]
        public void OnlineTheUnitsFollowTheWallAndTheirStatusIsReadBack()
        {
            using (new StandInUnits("127.0.0.15=LANLAREL-01UHD", "127.0.0.16=LANLAREL-01UHD"))
            {
                var form = Open(ApplicationModeType.Synchronize, out var obj);
                try
                {
                    var panel = Find<LANLARELSeriesVideoWallPanel>(form, "videoWallPanel");
                    AddUnits(form, obj, "127.0.0.15", "127.0.0.16");
                    // .16 is set on the unit directly, before the drop, so the value read back
                    // after the drop can only come from the unit.
                    Ask("127.0.0.16", "@SOB,110");
                    Find<NumericUpDown>(panel, "numHorizontal").Value = 2;
                    // "Link only" links the dropped unit and sends it nothing.
                    Find<CheckBox>(panel, "chkApplySizeAndPosition").Checked = true;
                    Drop(panel, obj, "127.0.0.15", 1, 1);
                    Assert.Equal("127.0.0.15", panel.Group.Monitors[1, 1].Tag.IPAddress);
                    // .15 still reports the wall it started with.
                    Assert.Equal("@GVW,1,1,1,1", Ask("127.0.0.15", "@GVW"));
                    Find<CheckBox>(panel, "chkApplySizeAndPosition").Checked = false;
                    Drop(panel, obj, "127.0.0.16", 2, 1);
                    Assert.Equal("@GVW,2,1,2,1", Ask("127.0.0.16", "@GVW"));
                    // .16 on the right of a 2 × 1 wall gets the whole picture, 2000 × 1000, moved
                    // one monitor left, (-1000, 0), as in the offline store.
                    Assert.Equal("@GMR,2000,1000,-1000,0", Ask("127.0.0.16", "@GMR"));
                    // A drop reads the unit's settings back into the store.
                    Assert.Equal(110, Stored(obj, panel.Group.Monitors[2, 1].Tag, "OutputTiming,Output Brightness,1"));

                    Find<ComboBox>(panel, "cmbTestPattern").SelectedIndex = 4;
                    Find<ComboBox>(panel, "cmbExternalSync").SelectedIndex = 0;
                    SelectCell(panel, 2, 1);
                    ClickMenu(panel, Resources.InputAspect, 5);
                    ClickMenu(panel, Resources.OutputAspect, 1);
                    // Test pattern and external sync reach .15 too, though only the right cell is
                    // selected.
                    Assert.Equal(new[] { "@GTP,4", "@GES,0" }, new[] { Ask("127.0.0.15", "@GTP"), Ask("127.0.0.15", "@GES") });
                    // The aspect items reach only the selected .16; .15 keeps @GAP,0, and the
                    // drop-down indexes 5 and 1 are the values sent.
                    Assert.Equal(new[] { "@GAP,0", "@GAP,5", "@GUM,1" }, new[] { Ask("127.0.0.15", "@GAP"), Ask("127.0.0.16", "@GAP"), Ask("127.0.0.16", "@GUM") });

                    Find<CheckBox>(panel, "chkOneDisplayOneVideoOutput").Checked = true;
                    // With one display, one output, .16 is sent a 1 × 1 wall.
                    Assert.Equal("@GVW,1,1,1,1", Ask("127.0.0.16", "@GVW"));
                    Find<CheckBox>(panel, "chkOneDisplayOneVideoOutput").Checked = false;
                    // Vertical mounting turns the units and gives them the wall as turned (1 x 2).
                    Find<CheckBox>(panel, "chkVerticalMounting").Checked = true;
                    Assert.Equal("@GVW,1,2,2,1", Ask("127.0.0.16", "@GVW"));
                    // Vertical mounting also sends the rotation the offline test stores as Deg90.
                    Assert.Equal("@GWR,1", Ask("127.0.0.16", "@GWR"));
                }
                finally { Close(form); }
            }
        }

        [Fact]
        public void FrontSlidersSetPositionAndSizeAndAudioOfTheSelectedUnits()
        {
            using (new StandInUnits("127.0.0.15=LANLAREL-01UHD", "127.0.0.16=LANLAREL-01UHD"))
            {
                var form = Open(ApplicationModeType.Synchronize, out var obj);
                try
                {
                    var panel = Find<LANLARELSeriesVideoWallPanel>(form, "videoWallPanel");
                    AddUnits(form, obj, "127.0.0.15", "127.0.0.16");
                    Find<NumericUpDown>(panel, "numHorizontal").Value = 2;
                    Drop(panel, obj, "127.0.0.15", 1, 1);
                    Drop(panel, obj, "127.0.0.16", 2, 1);
                    // The level is set on both units after they are linked, so the Front window
                    // must read it when it opens.
                    Ask("127.0.0.15", "@SSL,-12");
                    Ask("127.0.0.16", "@SSL,-12");

                    ClickMenu(panel, Resources.SelectAll);
                    ClickMenu(panel, Resources.FrontSettings);
                    // The Front window is owned by the main window, so Close closes it too.
                    var front = form.OwnedForms.OfType<FrontForm>().Single();
                    // Opening reads the level from the units.
                    Assert.Equal(-12, Find<AudioOutputLevelPanel>(front, "audioOutputLevelPanel").Value);

                    ((SliderBar)Find<Control>(front, "sldHPosition")).Value = 300;
                    ((SliderBar)Find<Control>(front, "sldVSize")).Value = 1500;
                    // The horizontal position 300 and vertical size 1500 go to both units. .15, in
                    // the first column, gets position 300 as it is, and .16, one column to the
                    // right, gets 300 − 1000 = -700.
                    Assert.Equal("@GMR,2000,1500,300,0", Ask("127.0.0.15", "@GMR"));
                    Assert.Equal("@GMR,2000,1500,-700,0", Ask("127.0.0.16", "@GMR"));

                    // The audio panel is on the third tab.
                    Find<TabControl>(front, "tabControl1").SelectedIndex = 2;
                    var audio = Find<AudioOutputLevelPanel>(front, "audioOutputLevelPanel");
                    // The mute button sends @GAM,1 to every selected unit.
                    Find<Button>(audio, "btnMute1").PerformClick();
                    var level = Find<TrackBar>(audio, "trkBarOut1");
                    level.Value = 40;
                    // Setting Value does not raise Scroll, so the protected OnScroll is called
                    // through reflection to run the level handler; track value 40 is sent as level
                    // -20.
                    typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(level, new object[] { EventArgs.Empty });
                    Assert.Equal(new[] { "@GSL,-20", "@GAM,1" }, new[] { Ask("127.0.0.15", "@GSL"), Ask("127.0.0.15", "@GAM") });
                    Assert.Equal(new[] { "@GSL,-20", "@GAM,1" }, new[] { Ask("127.0.0.16", "@GSL"), Ask("127.0.0.16", "@GAM") });
                }
                finally { Close(form); }
            }
        }

        [Fact]
        public void BezelOfACellKeepsThePictureAndIsCopiedToOtherCells()
        {
            var form = Open(ApplicationModeType.Edit, out var obj);
            try
            {
                var panel = Find<LANLARELSeriesVideoWallPanel>(form, "videoWallPanel");
                AddUnits(form, obj, "127.0.0.15", "127.0.0.17");
                Find<NumericUpDown>(panel, "numHorizontal").Value = 3;
                ClickMenu(panel, Resources.AutoLink);
                var group = panel.Group;
                // Helpers that read the stored size or position of the unit in column h of the
                // only row.
                string size(int h) => Stored(obj, group.Monitors[h, 1].Tag, "VideoWall,Video Size").ToString();
                string position(int h) => Stored(obj, group.Monitors[h, 1].Tag, "VideoWall,Video Position").ToString();

                // Using bezels gives every monitor 10 mm on each side; 10 mm of a 550 mm monitor
                // hides 18 of its 1000. The picture grows by the bezels at the two seams and each
                // unit's part moves past the hidden strips left of it.
                SelectCell(panel, 1, 1);
                WhenShown(f => f is BezelForm, f => { Find<CheckBox>(f, "chkUsedBezel").Checked = true; f.Close(); });
                ClickMenu(panel, Resources.Bezel);
                // Each seam hides 18 + 18 = 36, so the picture grows from 3000 by 2 × 36 to 3072.
                // The second unit moves to -1000 − 36 = -1036 and the third to -2000 − 72 = -2072.
                Assert.Equal(new[] { "H:3072 V:1000", "H:-1036 V:0", "H:-2072 V:0" }, new[] { size(1), position(2), position(3) });

                // 20 mm on the left cell: its seam hides 36.
                WhenShown(f => f is BezelForm, f => { Find<NumericUpDown>(Find<Control>(f, "atxtHorizontal"), "numNormal").Value = 20; f.Close(); });
                ClickMenu(panel, Resources.Bezel);
                // 20 mm of 550 is 36 of 1000, so the first seam hides 36 + 18 = 54. The size
                // becomes 3000 + 54 + 36 = 3090, and the positions become -1054 and -2000 − 90 =
                // -2090.
                Assert.Equal(new[] { "H:3090 V:1000", "H:-1054 V:0", "H:-2090 V:0" }, new[] { size(1), position(2), position(3) });

                // Copied to the right cell, whose seam then hides 36 too.
                WhenShown(f => f is CopyBezelSettingForm, f =>
                {
                    var list = Find<CheckedListBox>(f, "lstDestination");
                    list.SetItemChecked(list.Items.IndexOf("H3V1"), true);
                    // Copying shows a message box, closed by a second handler armed before the
                    // copy button is clicked.
                    WhenShown(IsMessageBox, m => m.Close());
                    Find<Button>(f, "btnCopy").PerformClick();
                    f.Close();
                });
                ClickMenu(panel, Resources.BezelCopy);
                Assert.Equal(20, group.Monitors[3, 1].Bezel.Left);
                // The second seam now hides 18 + 36 = 54 as well. The size becomes 3000 + 54 + 54
                // = 3108, the second unit stays at -1054, and the third moves to -2000 − 108 =
                // -2108.
                Assert.Equal(new[] { "H:3108 V:1000", "H:-1054 V:0", "H:-2108 V:0" }, new[] { size(1), position(2), position(3) });
            }
            finally { Close(form); }
        }
    }
}
