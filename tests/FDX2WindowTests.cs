using System;
using System.Linq;
using System.Windows.Forms;
using BRIVIRIO.IO;
using BRIVIRIO.LANLARELSeries;
using BRIVIRIO.MultiView.Controls;
using Xunit;
using static BRIVIRIO.Tests.Shared;
using static BRIVIRIO.Tests.StandInUnits;

namespace BRIVIRIO.Tests
{
    /// <summary>
    /// FDX2 Series jobs on a connected stand-in FDX-S16: bezel and bezel copy, copy of one
    /// output's settings, video sync, multi-window and the status monitor, through the classes the
    /// forms join. Outputs 5 to 16 sit on scan-converter boards, output 1 on a multi-window board.
    /// </summary>
    public class FDX2WindowTests
    {
        #region Helpers

        /// <summary>
        /// Links cells {h, v, output} of the object's 2x2 group in the order given; after each link
        /// the whole group is written to the unit, as the wall panel does on IDLinked.
        /// </summary>
        static MultiDisplayGroup Wall(FDX2SeriesObject obj, params int[][] cells)
        {
            if (obj.MultiDisplayGroups.Count == 0) obj.MultiDisplayGroups.Add();
            var group = obj.MultiDisplayGroups[0];
            group.Monitors.Resize(2, 2);
            VideoWallCreatorRectangleManager.ClearInstance();
            var manager = VideoWallCreatorRectangleManager.Create(obj);
            manager.Update(group);
            var updater = new FDX2SeriesMultiDisplayGroupUpdater(obj, manager);
            var parameter = new FDX2SeriesVideoWallCommonParameter(new VideoWallType(2, 2), 1, FDX2Resolution.CreateInFDX2Series(27, true), 0, 0, new RGBColor(0, 0, 0), 100, new RGBColor(100, 100, 100), 10);
            obj.VideoWallCommonParameters[group] = parameter;
            foreach (var cell in cells)
            {
                group.Monitors[cell[0], cell[1]].Tag = obj.UnitIDs[cell[2] - 1];
                foreach (var monitor in group.Monitors.MultiDisplayMonitorPositions)
                {
                    updater.Update(monitor.ID, monitor.Position, group, parameter);
                }
            }
            return group;
        }

        #endregion

        [Fact]
        public void BezelAndBezelCopyWidenTheWallByTheBezelsAtTheUnitScale()
        {
            const string host = "127.0.0.41";
            using (new StandInUnits(host + "=FDX-S16"))
            {
                InMode(ApplicationModeType.Synchronize, () =>
                {
                    var obj = Connect(NewFDX2Object(), host);
                    var group = Wall(obj, new[] { 1, 1, 5 }, new[] { 2, 1, 6 }, new[] { 1, 2, 7 }, new[] { 2, 2, 8 });
                    Assert.Equal("@GSD,5,20000,20000,0,0", Ask(host, "@GSD,5"));

                    // As the bezel dialog: the updater is made before the change, the bezel is
                    // switched on for the group and the group is set again.
                    var controller = new BezelSettingController(new VideoWallCreatorRectangleUpdater(group, obj));
                    var source = group.Monitors[1, 1];
                    group.Monitors.ChangeBezelUsed(true);
                    source.Bezel = new Bezel(15, 15, 20, 20, BezelType.MiliMeter) { IsUsed = true };
                    Assert.True(controller.SetPositionAndSizeKeepSeeming(group));
                    // 550 mm monitors, one monitor is 10000: 10 mm is 181, 15 mm 272, 20 mm 363.
                    Assert.Equal("@GSD,5,20544,20453,0,0", Ask(host, "@GSD,5"));
                    Assert.Equal("@GSD,6,20544,20362,-10544,0", Ask(host, "@GSD,6"));

                    new CopyBezelSettingController(obj).Paste(group, source, new[] { group.Monitors[2, 1], group.Monitors[1, 2], group.Monitors[2, 2] });
                    Assert.Equal("20,20,15,15,MiliMeter,1", group.Monitors[2, 2].Bezel.ToString());
                    Assert.Equal("@GSD,8,20726,20544,-10726,-10544", Ask(host, "@GSD,8"));
                });
            }
        }

        [Fact]
        public void BezelRulesLimitsConversionTextAndTheDialogOnAnUnlinkedCell()
        {
            var monitor = new MultiDisplayMonitor(1, 1);
            var bezel = new Bezel(10, 10, 27, 28, BezelType.MiliMeter);
            // Each side at most a twentieth of the monitor: 550 / 20 = 27 mm, 1920 / 20 = 96 dots.
            Assert.False(bezel.IsValidate(550, 550));
            Assert.True(new Bezel(27, 27, 27, 27, BezelType.MiliMeter).IsValidate(550, 550));
            Assert.False(new Bezel(0, 0, -1, 0, BezelType.MiliMeter).IsValidate(550, 550));
            Assert.True(new Bezel(54, 54, 96, 96, BezelType.Dot).IsValidate(ResolutionType.HD1080p_60));
            Assert.False(new Bezel(55, 54, 96, 96, BezelType.Dot).IsValidate(ResolutionType.HD1080p_60));
            Assert.Equal(27, BezelHelper.GetHorizontalBezelMax(550, 300, BezelType.MiliMeter, ResolutionType.HD1080p_60));
            Assert.Equal(54, BezelHelper.GetVerticalBezelMax(550, 300, BezelType.Dot, ResolutionType.HD1080p_60));

            // Unused, a bezel changes nothing; used, it counts in parts of the caller's scale and
            // taking it off again gives the value back.
            Assert.Equal(5000, bezel.AddWidth(monitor, 5000, true, 10000));
            bezel.IsUsed = true;
            Assert.Equal(5490, bezel.AddWidth(monitor, 5000, true, 10000));
            Assert.Equal(549, bezel.AddWidth(monitor, 500, true));
            Assert.Equal(5000, bezel.RemoveWidth(monitor, bezel.AddWidth(monitor, 5000, false, 10000), false, 10000));
            Assert.Equal(-52, new Bezel(10, 10, 10, 10, BezelType.Dot) { IsUsed = true }.AddHorizontalPosition(monitor, 0, true, 10000));

            var parsed = Bezel.Parse(bezel.ToString());
            Assert.Equal("27,28,10,10,MiliMeter,1", parsed.ToString());
            Assert.Throws<InvalidCastException>(() => Bezel.Parse("1,2,3,4,Inch,1"));

            // An unlinked cell keeps the 1080p 60 the FDX2 list has not: the dialog shows the
            // first resolution.
            var productMode = Program.ProductMode;
            try
            {
                Program.ProductMode = ProductMode.FDX2Series;
                var obj = NewFDX2Object();
                obj.MultiDisplayGroups.Add();
                var group = obj.MultiDisplayGroups[0];
                using (var form = new BezelForm())
                {
                    form.Subscribe(group, group.Monitors[1, 1], new VideoWallCreatorRectangleUpdater(group, obj));
                    Assert.Equal(0, Find<ComboBox>(form, "cmbOutputResolution").SelectedIndex);
                }
            }
            finally
            {
                Program.ProductMode = productMode;
            }
        }

        [Fact]
        public void ChannelCopySendsTheSourceOutputSettingsToTheChosenOutputsOnly()
        {
            const string host = "127.0.0.42";
            using (new StandInUnits(host + "=FDX-S16"))
            {
                InMode(ApplicationModeType.Synchronize, () =>
                {
                    var obj = Connect(NewFDX2Object(), host);
                    var updaters = new ProductModelSettingUpdaterCreator(obj);
                    // Output 5 gets its own values, as the unit settings pages set them.
                    updaters.GetUpdater("OUTPUT_IMAGE,TEST_PATTERN").Update(obj.ProductID, 5, 3);
                    updaters.GetUpdater("PICTURE_ADJUSTMENT,OUTPUT_CONTRAST").Update(obj.ProductID, 5, new RGBColor(90, 91, 92));
                    updaters.GetUpdater("OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE").Update(obj.ProductID, 5, 1);

                    var controller = new FDX2SeriesCopySettingsController(obj);
                    controller.Paste(obj.UnitIDs[4], new[] { obj.UnitIDs[5], obj.UnitIDs[7] });
                    foreach (var output in new[] { 6, 8 })
                    {
                        Assert.Equal("@GTP," + output + ",3", Ask(host, "@GTP," + output));
                        Assert.Equal("@GOC," + output + ",90,91,92", Ask(host, "@GOC," + output));
                        Assert.Equal("@GAM," + output + ",1", Ask(host, "@GAM," + output));
                    }
                    Assert.Equal("@GTP,7,0", Ask(host, "@GTP,7"));

                    // In the edit mode the copy stays in the program.
                    ApplicationMode.SetCurrentMode(ApplicationModeType.Edit);
                    controller.Paste(obj.UnitIDs[4], new[] { obj.UnitIDs[6] });
                    Assert.Equal(3, new ProductModelSettingQueryCreator(obj).GetQuery("OUTPUT_IMAGE,TEST_PATTERN").GetValue(obj.ProductID, 7));
                    Assert.Equal("@GTP,7,0", Ask(host, "@GTP,7"));
                });
            }
        }

        [Fact]
        public void AutomaticVideoSyncFollowsTheWallOnceItsLastCellIsLinkedAndSkipsInvalidLayouts()
        {
            const string host = "127.0.0.43";
            using (new StandInUnits(host + "=FDX-S16"))
            {
                InMode(ApplicationModeType.Synchronize, () =>
                {
                    var obj = Connect(NewFDX2Object(), host);
                    var auto = new AutoVideoSyncUpdater(obj);
                    auto.RunAuto(true);
                    // H1V1 last: the sync follows the link before the unit is sent the new wall.
                    var group = Wall(obj, new[] { 2, 1, 10 }, new[] { 1, 2, 11 }, new[] { 2, 2, 12 }, new[] { 1, 1, 9 });
                    // Board 3 leads from its first output; the multi-window board 1 stays through.
                    Assert.Equal("@GIM,0,0,2,0", Ask(host, "@GIM"));
                    Assert.Equal(new[] { "1", "1", "1", "1", "0", "0" }, new[] { 9, 10, 11, 12, 13, 8 }.Select(o => Ask(host, "@GES," + o).Split(',')[2]));

                    var validater = new FDX2SeriesVideoWallGroupValidater(obj);
                    Assert.True(validater.ValidateNotContainsOutputChannelsOfLowChannelNumberAsH1V1Channel());
                    // An output on a board below the H1V1 board: the sync is left as it was.
                    group.Monitors[1, 1].Tag = obj.UnitIDs[12];
                    Assert.False(validater.ValidateNotContainsOutputChannelsOfLowChannelNumberAsH1V1Channel());
                    Assert.Equal("@GIM,0,0,2,0", Ask(host, "@GIM"));
                    // Back to a valid wall, output 15 in place of 12: board 4 joins it.
                    group.Monitors[1, 1].Tag = obj.UnitIDs[8];
                    group.Monitors[2, 2].Tag = obj.UnitIDs[14];
                    Assert.Equal("@GIM,0,0,2,1", Ask(host, "@GIM"));
                    // A second group on board 4: the sync is left as it was.
                    obj.MultiDisplayGroups.Add();
                    obj.MultiDisplayGroups[1].Monitors[1, 1].Tag = obj.UnitIDs[13];
                    Assert.False(validater.ValidateNotContainsOutputChannelsInSameSlotBoardByVariousVideoWall());
                    Assert.Equal("@GIM,0,0,2,1", Ask(host, "@GIM"));
                });
            }
        }

        [Fact]
        public void VideoSyncDialogListsScanConverterBoardsAndSendsAnEditedMode()
        {
            const string host = "127.0.0.44";
            using (new StandInUnits(host + "=FDX-S16U"))
            {
                InMode(ApplicationModeType.Synchronize, () =>
                {
                    var obj = Connect(NewFDX2Object(), host);
                    using (var form = new FDX2SeriesVideoSyncForm())
                    {
                        form.Subscribe(obj);
                        form.Show();
                        var boards = Find<DataGridView>(form, "grdBoards");
                        var outputs = Find<DataGridView>(form, "grdOutputs");
                        // 4K scan converters serve two outputs, the multi-window board one.
                        Assert.Equal("1 2 3 4", string.Join(" ", boards.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));
                        Assert.Equal("1 5 6 9 10 13 14", string.Join(" ", outputs.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));

                        var column = (DataGridViewComboBoxColumn)boards.Columns[1];
                        boards.Rows[2].Cells[1].Value = column.Items[3];
                        Application.DoEvents();
                        Assert.Equal("@GIM,0,0,2,0", Ask(host, "@GIM"));
                        // "--" is what the unit reports for an unknown mode; it is never sent.
                        boards.Rows[1].Cells[1].Value = column.Items[0];
                        Application.DoEvents();
                        Assert.Equal("@GIM,0,0,2,0", Ask(host, "@GIM"));
                    }
                });
            }
        }

        [Fact]
        public void MultiWindowSettingsAndWindowPatternsReachTheUnit()
        {
            const string host = "127.0.0.45";
            using (new StandInUnits(host + "=FDX-S16"))
            {
                InMode(ApplicationModeType.Synchronize, () =>
                {
                    var obj = Connect(NewFDX2Object(), host);
                    using (var panel = new CombinationVideoPanel())
                    {
                        panel.Subscribe(obj);
                        panel.UpdateDisplay();
                        var width = Find<NumericUpDown>(Find<WindowSettingsPanel>(panel, "windowSettingsPanel2"), "numWidth");
                        // By value, in output pixels of the 1920 x 1080 output.
                        width.Value = 960;
                        Assert.Equal("@GOP,2,5000,10000,0,0", Ask(host, "@GOP,2"));
                        // By the window's size menu.
                        Find<WindowPictureBox>(panel, "windowPictureBox3").SetQuarterSizeToWindow();
                        Assert.Equal("@GOP,3,5000,5000,0,0", Ask(host, "@GOP,3"));
                        // Window 4 to the front: the window in front before takes its place.
                        new WindowPriorityUpdater(obj, panel).ChangeWindowPriority(1, 4, 1);
                        Assert.Equal("@GWP,1,4,2,3,1", Ask(host, "@GWP,1"));
                        // Window 1 to the front: the windows before it each go back by one.
                        new WindowPriorityUpdater(obj, panel).BringToFrontWindow(1, 1);
                        Assert.Equal("@GWP,1,1,3,4,2", Ask(host, "@GWP,1"));

                        // Input 3 to window 2, border, overlay text and window background, as the
                        // window menu sends them.
                        var updaters = new ProductModelSettingUpdaterCreator(obj);
                        Assert.True(updaters.GetUpdater("CROSS_POINT,VIDEO").Update(obj.ProductID, 3, 2));
                        Assert.Equal("3", Ask(host, "@GSW").Split(',')[2]);
                        updaters.GetUpdater("MULTI_WINDOW,BORDER_SIZE").Update(obj.ProductID, 2, 4);
                        updaters.GetUpdater("MULTI_WINDOW,OVERLAY_TEXT_POSITION").Update(obj.ProductID, 2, 3);
                        updaters.GetUpdater("MULTI_WINDOW,BACKGROUND_COLOR").Update(obj.ProductID, 2, new RGBColor(10, 20, 30));
                        Assert.Equal("@GFW,2,4 @GTO,2,3 @GEB,2,10,20,30", string.Join(" ", new[] { "@GFW,2", "@GTO,2", "@GEB,2" }.Select(c => Ask(host, c))));

                        // Pattern 2 saved, the window changed, pattern 2 loaded and read back.
                        var executers = new ProductModelExecuterCreator(obj);
                        Assert.True(executers.GetExecuter("MULTI_WINDOW,SAVE_PATTERN").Excecute(obj.ProductID, 1, 2).IsSuccess);
                        width.Value = 1920;
                        Assert.Equal("@GOP,2,10000,10000,0,0", Ask(host, "@GOP,2"));
                        Assert.True(executers.GetExecuter("MULTI_WINDOW,LOAD_PATTERN").Excecute(obj.ProductID, 1, 2).IsSuccess);
                        Assert.True(new FDX2SeriesLoadWindowPatternClient(obj, obj.ProductID).GetStatusFromUnit(1));
                        panel.UpdateDisplay();
                        Assert.Equal(960, width.Value);
                    }
                });
            }
        }

        [Fact]
        public void StatusMonitorListsSignalsSinksBoardsFansAndSuppliesAndFollowsTheCrosspoint()
        {
            const string host = "127.0.0.46";
            using (new StandInUnits(host + "=FDX-S16"))
            {
                InMode(ApplicationModeType.Synchronize, () =>
                {
                    var obj = Connect(NewFDX2Object(), host);
                    using (var form = new FDX2SeriesStatusForm())
                    {
                        form.Subscribe(obj);
                        Func<string, string> status = name => Find<ListView>(form, "lvwStatus").Items.Cast<ListViewItem>().Single(i => i.Text == name).SubItems[1].Text;
                        Assert.True(form.UpdateStatus());
                        Assert.Equal(47, Find<ListView>(form, "lvwStatus").Items.Count);
                        Assert.Equal("P / 1080p60 / RGB / LPCM / ON", status("Input 9"));
                        Assert.Equal("ON / AUTHENTICATED", status("Output 9"));
                        Assert.Equal("38 (0)", status("Input board 3"));
                        Assert.Equal("1900 (0)", status("Fan 4"));
                        Assert.Equal("0", status("Power supply 2"));

                        // Input 2 to outputs 9 and 10: inputs 9 and 10 lose their signal.
                        var crosspoint = new ProductModelSettingUpdaterCreator(obj).GetUpdater("CROSS_POINT,VIDEO");
                        crosspoint.Update(obj.ProductID, 2, 9);
                        crosspoint.Update(obj.ProductID, 2, 10);
                        Assert.True(form.UpdateStatus());
                        Assert.Equal("N / N / N / N / N", status("Input 10"));
                        Assert.Equal("34 (0)", status("Input board 3"));

                        // The edit mode reads nothing and, not asking the unit, lists no supply.
                        ApplicationMode.SetCurrentMode(ApplicationModeType.Edit);
                        Assert.True(form.UpdateStatus());
                        Assert.Equal(45, Find<ListView>(form, "lvwStatus").Items.Count);
                    }
                });
            }
        }
    }
}
