/*
 * Drives FDX2 Series jobs through the program's forms and controllers against a StandInUnits unit,
 * then checks the result by querying that unit directly with Raw. Most tests run inside
 * InMode(Synchronize) and open a StandInUnits scope before creating the object. WithMainForm opens
 * the main window before Connect. LayOut builds the 2 x 1 wall that several tests share, so
 * routing, wall place and image size can be checked per output. Edit mode is shown to keep changes
 * in the program only. The save test keeps a copy of the user config file, and ProductMode, and
 * puts both back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIRIO.IO;
using BRIVIRIO.LANLARELSeries;
using Xunit;
using static BRIVIRIO.Tests.Shared;
using static BRIVIRIO.Tests.StandInUnits;

namespace BRIVIRIO.Tests
{
    /// <summary>
    /// FDX2 Series jobs as the forms join them: connecting and reading the unit, laying out the
    /// wall, the group's common settings, the unit settings pages, front settings, saving the wall
    /// to preset memory and writing all settings, against a stand-in FDX-S16 on 127.0.0.30 - 39.
    /// </summary>
    public class FDX2UnitTests
    {
        /// <summary>
        /// A is the host the unit is opened on. No StandInUnits entry is opened on Silent, so a
        /// connection to it has nothing to answer.
        /// </summary>
        const string A = "127.0.0.30", Silent = "127.0.0.39";

        /// <summary>
        /// Sends a command straight to host A without going through the program's object, so
        /// assertions see what the unit holds, not what the program stored.
        /// </summary>
        static string Raw(string command) => Ask(A, command);

        /// <summary>
        /// The main window of the object, opened before the object connects as in the program, and
        /// shown so that closing it unhooks it again.
        /// </summary>
        static void WithMainForm(FDX2SeriesObject obj, Action<FDX2SeriesMainForm, FDX2SeriesVideoWallPanel> action)
        {
            // The manager's instance is cleared before Create and again in finally, so each window
            // starts from a cleared manager and leaves one behind.
            VideoWallCreatorRectangleManager.ClearInstance();
            var form = new FDX2SeriesMainForm(obj, VideoWallCreatorRectangleManager.Create(obj));
            try
            {
                form.Show();
                action(form, Find<FDX2SeriesVideoWallPanel>(form, "videoWallPanel"));
            }
            finally
            {
                // Close and Dispose sit in finally, so the form is unhooked even when the action's
                // assertion throws.
                form.Close();
                form.Dispose();
                VideoWallCreatorRectangleManager.ClearInstance();
            }
        }

        /// <summary>
        /// A 2 x 1 wall of outputs 1 and 5 showing input 3, laid out through the wall panel as the
        /// user does it: size, a cell's output, the input.
        /// </summary>
        static void LayOut(FDX2SeriesObject obj, FDX2SeriesVideoWallPanel panel)
        {
            Find<NumericUpDown>(panel, "numHorizontal").Value = 2;
            // UnitIDs[0] and UnitIDs[4] are outputs 1 and 5, linked at places (1, 1) and (2, 1) of
            // the two-wide wall.
            panel.VideoWallPictureBox.LinkID(obj.UnitIDs[0], new VideoWallPosition(1, 1));
            panel.VideoWallPictureBox.LinkID(obj.UnitIDs[4], new VideoWallPosition(2, 1));
            // The input is chosen last, after both cells are linked, and the routing checks later
            // show both linked outputs taking input 3.
            Find<ComboBox>(panel, "cmbInput").SelectedIndex = 3;
        }

        static int Crosspoint(int output) => int.Parse(Raw("@GSW").Split(',')[output]);

        [Fact]
        public void ConnectReadsTheWholeUnitAndTheWallPanelComesAlive()
        {
            InMode(ApplicationModeType.Synchronize, () =>
            {
                using (new StandInUnits(A + "=FDX-S16"))
                {
                    // Brightness 110 on output 3 and route 5 for crosspoint 2 are set on the unit
                    // before connecting, so seeing them in the program's queries shows the read
                    // copied them.
                    Raw("@SOB,3,110");
                    Raw("@SSW,2,5");
                    var obj = NewFDX2Object();
                    WithMainForm(obj, (main, panel) =>
                    {
                        // Before any connection the unit settings button is disabled; once the
                        // read finishes it is enabled.
                        Assert.False(Find<Button>(panel, "btnUnitSetting").Enabled);
                        using (var dialog = new ConnectionsSettingsForm())
                        {
                            dialog.Subscribe(obj);
                            dialog.Show();
                            Find<TextBox>(dialog, "txtHostName").Text = A;
                            Find<Button>(dialog, "btnOK").PerformClick();
                            Assert.Equal(DialogResult.OK, dialog.DialogResult);
                        }
                        var ticks = 0;
                        // The callback is counted once per step, and equality with
                        // GetTotalSequenceCount shows that every read step ran.
                        obj.StartRemoteControl(() => ticks++);

                        Assert.True(obj.IsConnected);
                        Assert.Equal(ProductModel.FDX_S16, obj.ProductModel);
                        Assert.Equal(16, obj.UnitIDs.Count);
                        Assert.Equal(obj.GetTotalSequenceCount(), ticks);
                        var queries = new ProductModelSettingQueryCreator(obj);
                        Assert.Equal(110, queries.GetQuery("PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS").GetValue(obj.ProductID, 3));
                        Assert.Equal(5, queries.GetQuery("CROSS_POINT,VIDEO").GetValue(obj.ProductID, 2));
                        Assert.True(Find<Button>(panel, "btnUnitSetting").Enabled);
                    });
                }
            });
        }

        [Fact]
        public void AHostThatDoesNotAnswerLeavesTheProgramUnconnected()
        {
            InMode(ApplicationModeType.Synchronize, () =>
            {
                using (new StandInUnits(A + "=FDX-S16"))
                {
                    var obj = NewFDX2Object();
                    // The connection type decides which settings ChangeConnection uses. With LAN
                    // it tries Silent and fails.
                    obj.Client.CurrentConnection = ConnectionType.LAN;
                    Assert.False(obj.ChangeConnection(new LANConnectionSettings(Silent, 1100), obj.Client.RSConnectionSettings));
                    // The RS-232C choice goes to the serial port (none here), not to the unit on LAN.
                    obj.Client.CurrentConnection = ConnectionType.RS232C;
                    Assert.False(obj.ChangeConnection(new LANConnectionSettings(A, 1100), obj.Client.RSConnectionSettings));

                    // After both failures no unit IDs were read, so the object stays unconnected
                    // and empty.
                    Assert.False(obj.IsConnected);
                    Assert.Empty(obj.UnitIDs);
                }
            });
        }

        [Fact]
        public void LayingOutTheWallRoutesTheInputToEachLinkedOutputAndSetsItsPlace()
        {
            InMode(ApplicationModeType.Synchronize, () =>
            {
                using (new StandInUnits(A + "=FDX-S16"))
                {
                    var obj = NewFDX2Object();
                    WithMainForm(obj, (main, panel) =>
                    {
                        Connect(obj, A);
                        LayOut(obj, panel);

                        // Outputs 1 and 5 take input 3, while output 2, outside the wall, keeps 2.
                        Assert.Equal(new[] { 3, 2, 3 }, new[] { 1, 2, 5 }.Select(Crosspoint));
                        Assert.Equal("@GVW,5,2,1,2,1", Raw("@GVW,5"));
                        // The reply reads output, width, height, x, y. A 2 x 1 wall of 10000-wide
                        // displays is 20000 x 10000, and output 5, the right-hand cell, is shifted
                        // by -10000.
                        Assert.Equal("@GSD,5,20000,10000,-10000,0", Raw("@GSD,5"));

                        // With one display per video output, each output shows only its own
                        // display: 10000 x 10000 at 0,0.
                        Find<CheckBox>(panel, "chkOneDisplayOneVideoOutput").Checked = true;
                        Assert.Equal("@GSD,5,10000,10000,0,0", Raw("@GSD,5"));
                    });
                }
            });
        }

        [Fact]
        public void InEditModeTheWallStaysInTheProgram()
        {
            using (new StandInUnits(A + "=FDX-S16"))
            {
                var obj = NewFDX2Object();
                WithMainForm(obj, (main, panel) =>
                {
                    // Connect runs in Synchronize so the unit is read. Only the layout happens in
                    // Edit, so the program stores input 3 for output 5 while the unit keeps route
                    // 5 and wall place 1,1,1,1.
                    InMode(ApplicationModeType.Synchronize, () => Connect(obj, A));
                    InMode(ApplicationModeType.Edit, () => LayOut(obj, panel));

                    Assert.Equal(3, new ProductModelSettingQueryCreator(obj).GetQuery("CROSS_POINT,VIDEO").GetValue(obj.ProductID, 5));
                    Assert.Equal(5, Crosspoint(5));
                    Assert.Equal("@GVW,5,1,1,1,1", Raw("@GVW,5"));
                });
            }
        }

        [Fact]
        public void GroupCommonSettingsGoToTheGroupsOutputsOnly()
        {
            InMode(ApplicationModeType.Synchronize, () =>
            {
                using (new StandInUnits(A + "=FDX-S16"))
                {
                    var obj = NewFDX2Object();
                    WithMainForm(obj, (main, panel) =>
                    {
                        Connect(obj, A);
                        LayOut(obj, panel);
                        using (var form = new FDX2SeriesVideoWallCommonSettingsForm())
                        {
                            form.Subscribe(obj, panel.Group);
                            Find<NumericUpDown>(form, "NumBrightness").Value = 120;
                            Find<ComboBox>(form, "cmbTestPattern").SelectedIndex = 2;
                            Find<NumericUpDown>(form, "NumGamma").Value = 2.2m;
                        }
                        // Outputs 1 and 5 of the group take brightness 120 and test pattern 2,
                        // while output 2, outside the group, keeps brightness 100. The gamma of
                        // 2.2 is reported as 22.
                        Assert.Equal(new[] { "@GOB,1,120", "@GOB,5,120", "@GOB,2,100" }, new[] { "@GOB,1", "@GOB,5", "@GOB,2" }.Select(Raw));
                        Assert.Equal(new[] { "@GTP,1,2", "@GTP,5,2", "@GGM,5,22" }, new[] { "@GTP,1", "@GTP,5", "@GGM,5" }.Select(Raw));
                    });
                }
            });
        }

        [Fact]
        public void UnitSettingsPagesSendEachChangeAndTheListsCopyAndResetEntries()
        {
            InMode(ApplicationModeType.Synchronize, () =>
            {
                using (new StandInUnits(A + "=FDX-S16"))
                {
                    // Output 1's values are seeded before connecting so the copy from output 1 to
                    // 2 has values to move. The @SAG values give input 2's audio groups for the
                    // input page.
                    Raw("@SMK,1,5");
                    Raw("@SDC,1,2");
                    Raw("@SAG,2,3,4");
                    var obj = Connect(NewFDX2Object(), A);
                    var ids = obj.UnitIDs.ToList();

                    using (var page = new FDX2SeriesInputImagePanel())
                    {
                        page.Subscribe(ids, obj);
                        page.Number = 1;
                        // GetStatus must succeed before UpdateDisplay fills the controls, so a
                        // later selection counts as a change the page sends.
                        Assert.True(page.GetStatus());
                        page.UpdateDisplay();
                        Find<ComboBox>(page, "cmbInputAspect").SelectedIndex = 2;
                        Assert.Equal("@GAP,1,2", Raw("@GAP,1"));
                    }
                    // The input page hosts the SDI panel: it shows the unit's groups and sends a change.
                    using (var page = new FDX2SeriesInputSettingPanel())
                    {
                        page.Subscribe(ids, obj);
                        page.Number = 2;
                        Assert.True(page.GetStatus());
                        page.UpdateDisplay();
                        // The combo index is one below the group: value 4 shows as index 3, and
                        // index 0 chosen for the primary group is sent as 1.
                        Assert.Equal(3, Find<ComboBox>(page, "cmbSecoundaryAudio").SelectedIndex);
                        Find<ComboBox>(page, "cmbPrimaryAudio").SelectedIndex = 0;
                        Assert.Equal("@GAG,2,1,4", Raw("@GAG,2"));
                    }
                    using (var page = new FDX2SeriesRS232CSettingsPanel())
                    {
                        page.Subscribe(ids, obj);
                        Assert.True(page.GetStatus());
                        page.UpdateDisplay();
                        Find<ComboBox>(page, "cmbParity").SelectedIndex = 2;
                        // Parity index 2 appears in the third field of @GCT, and the other fields
                        // read 0.
                        Assert.Equal("@GCT,0,0,2,0", Raw("@GCT"));
                    }

                    // The preset page asks for every slot's name, the last one too.
                    Raw("@SPM,32,Last");
                    using (var page = new FDX2SeriesPresetMemoryPanel())
                    {
                        page.Subscribe(ids, obj);
                        // Slot 32 is row 31 of the zero-based grid, and its name in the second
                        // column shows the last slot was read.
                        Assert.Equal("Last", Find<DataGridView>(page, "dataGridView1").Rows[31].Cells[1].Value);
                    }

                    // The output settings list: paste entry 1 to 2, then delete (reset) entry 2.
                    var updaters = new ProductModelSettingUpdaterCreator(obj);
                    // Copy takes the unit ID, then the source and target output numbers, so output
                    // 1's mask 5 and value 2 move to output 2.
                    Assert.True(new FDX2SeriesOutputSettingsCopy(updaters, new ProductModelSettingQueryCreator(obj)).Copy(ids[0], 1, 2));
                    Assert.Equal(new[] { "@GMK,2,5", "@GDC,2,2" }, new[] { "@GMK,2", "@GDC,2" }.Select(Raw));
                    // Initialize returns output 2 to 1 and 0 on the same two settings, and the
                    // output page then shows Off checked.
                    Assert.True(new FDX2SeriesOutputSettingsInitializer(updaters).Initialize(obj.ProductID, 2));
                    Assert.Equal(new[] { "@GMK,2,1", "@GDC,2,0" }, new[] { "@GMK,2", "@GDC,2" }.Select(Raw));
                    using (var page = new FDX2SeriesOutputSettingPanel())
                    {
                        page.Subscribe(ids, obj);
                        page.Number = 2;
                        page.UpdateDisplay();
                        Assert.True(Find<RadioButton>(page, "optOff").Checked);
                    }
                }
            });
        }

        [Fact]
        public void FrontSettingsAndTheImageSizeUpdaterSetPositionAndSizeOfTheOutputs()
        {
            InMode(ApplicationModeType.Synchronize, () =>
            {
                using (new StandInUnits(A + "=FDX-S16"))
                {
                    var obj = NewFDX2Object();
                    WithMainForm(obj, (main, panel) =>
                    {
                        Connect(obj, A);
                        LayOut(obj, panel);
                        // The controller is given outputs 1 and 5 of the laid-out wall, and one
                        // SetPositionAndSize call writes both.
                        var front = new FDX2SeriesFrontController(new[] { obj.UnitIDs[0], obj.UnitIDs[4] }, obj, VideoWallCreatorRectangleManager.Create(obj));
                        // The position is the wall's: output 5 lies one display to the right.
                        Assert.True(front.SetPositionAndSize(500, -200, 21000, 10500));
                        // Both outputs get size 21000 x 10500. Output 1 keeps x 500, and output 5,
                        // one 10000-wide display to the right, gets 500 - 10000 = -9500.
                        Assert.Equal(new[] { "@GSD,1,21000,10500,500,-200", "@GSD,5,21000,10500,-9500,-200" }, new[] { "@GSD,1", "@GSD,5" }.Select(Raw));
                    });

                    // The number goes first, then the size and the position.
                    var size = new ProductModelSettingUpdaterCreator(obj).GetUpdater("OUTPUT_IMAGE,IMAGE_SIZE");
                    // The reply lists the output number, then the size 15000 x 12000, then the
                    // position 100, 200.
                    Assert.True(size.Update(obj.ProductID, 3, new VideoSize(15000, 12000), new VideoPosition(100, 200)));
                    Assert.Equal("@GSD,3,15000,12000,100,200", Raw("@GSD,3"));
                }
            });
        }

        [Fact]
        public void SavingTheWallStoresItInThePresetMemoryAndThePatternList()
        {
            // ProductMode and the config file are global, so both are saved here and restored in
            // finally. A config that did not exist before is deleted again.
            var mode = Program.ProductMode;
            Program.ProductMode = ProductMode.FDX2Series;
            var config = Application.UserAppDataPath + "\\" + Program.GetConfigFileName();
            var kept = File.Exists(config) ? File.ReadAllText(config) : null;
            var list = Path.Combine(Path.GetTempPath(), "fconn-patterns.txt");
            File.WriteAllText(list, "");
            // The config is written with the path of the empty temporary list, so the saved
            // pattern name can be looked for in that file afterwards.
            new ConfigFileWriter().Write(config, list);
            try
            {
                InMode(ApplicationModeType.Synchronize, () =>
                {
                    using (new StandInUnits(A + "=FDX-S16"))
                    {
                        var obj = NewFDX2Object();
                        WithMainForm(obj, (main, panel) =>
                        {
                            Connect(obj, A);
                            LayOut(obj, panel);
                            // Saving into slot 2 ends with the unit answering @GPN,2 with 2 and
                            // the program holding the name at VideoWallPatterns[1], the zero-based
                            // second entry.
                            new VideoWallPatternController(obj).SavePresetMemory(2, "Wall B");
                        });
                        Assert.Equal("@GPN,2,2", Raw("@GPN,2"));
                        Assert.Equal("Wall B", obj.VideoWallPatterns[1].Name);
                        Assert.Contains("Wall B", File.ReadAllText(list));
                    }
                });
            }
            finally
            {
                if (kept == null) File.Delete(config); else File.WriteAllText(config, kept);
                File.Delete(list);
                Program.ProductMode = mode;
            }
        }

        [Fact]
        public void WriteToUnitAllRestoresTheUnitAsTheProgramHoldsIt()
        {
            InMode(ApplicationModeType.Synchronize, () =>
            {
                // The answers to these queries are compared before and after. They cover routing,
                // wall place and image size of output 5, output 4's brightness, the setting set
                // through @ECM, the sync mode and output 2's bitmap positions.
                var gets = new[] { "@GSW", "@GVW,5", "@GSD,5", "@GOB,4", "@GCM,3", "@GIM", "@GZP,2" };
                FDX2SeriesObject obj = null;
                Dictionary<string, string> held = null;
                using (new StandInUnits(A + "=FDX-S16"))
                {
                    Raw("@SOB,4,90");
                    Raw("@ECM,3,2,2,2,2,2,2,2,2,2,2,2,2,2,2,2,2");
                    // The sync mode is held per board of four outputs, the bitmap position per
                    // bitmap of an output.
                    Raw("@SIM,2,3");
                    // Each of output 2's four bitmaps gets its own number as its position, so a
                    // write that mixes bitmaps would show in the @GZP answer.
                    foreach (var bitmap in Enumerable.Range(1, 4)) Raw($"@SZP,2,{bitmap},{bitmap}");
                    obj = NewFDX2Object();
                    // The program reads the unit and lays out the wall on it, so the answers held
                    // next include the wall as sent.
                    WithMainForm(obj, (main, panel) => LayOut(Connect(obj, A), panel));
                    // held records the first unit's answers after the read and the layout.
                    held = gets.ToDictionary(g => g, Raw);
                }
                // A new StandInUnits scope opens on the same host after the first one is disposed,
                // and WriteToUnitAll must bring this unit to the answers held from the first.
                using (new StandInUnits(A + "=FDX-S16"))
                {
                    obj.WriteToUnitAll();
                    Assert.Equal(held, gets.ToDictionary(g => g, Raw));
                }
                // A unit that no longer answers stops the write.
                Assert.Throws<SendMessageException>(() => obj.WriteToUnitAll());
            });
        }
    }
}
