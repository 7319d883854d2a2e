/*
 * Tests that drive LANLAREL Series forms and controllers against units started by StandInUnits on
 * fixed loopback addresses, with Ask, State, Open and InMode from the statically imported Shared
 * and StandInUnits classes. Most tests follow the same order. They start the units, set some of
 * them with raw set commands through Ask, and link them into a LANLARELSeriesMultiObject with
 * Open. Then they work a form or controller and read the units back with get commands, comparing
 * the replies. Each body runs through InMode with the application mode it needs, and the Edit mode
 * test checks that the program's store changes while the units do not.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIVIRIO.Command;
using BRIVIRIO.IO;
using BRIVIRIO.LANLARELSeries;
using BRIVIRIOFlux;
using Xunit;
using static BRIVIRIO.Tests.Shared;
using static BRIVIRIO.Tests.StandInUnits;

namespace BRIVIRIO.Tests
{
    /// <summary>
    /// LANLAREL Series unit jobs as the forms join them: the unit settings dialog, copy settings,
    /// the status monitor, saving the wall to preset memory and writing all settings to the units,
    /// against stand-in units on 127.0.0.20 - 127.0.0.29.
    /// </summary>
    public class LanlarelUnitTests
    {
        /// <summary>
        /// A, B and C are given units in the tests that start StandInUnits; Silent is never passed
        /// to StandInUnits, so nothing answers on it.
        /// </summary>
        const string A = "127.0.0.20", B = "127.0.0.21", C = "127.0.0.22", Silent = "127.0.0.29";

        /// <summary>
        /// Settings unlike the stand-in's defaults, output HDCP and deep colour told apart.
        /// </summary>
        static readonly string[] Seed =
        {
            "@SES,1", "@SOT,0,12", "@SUM,2", "@STP,3", "@SWR,2", "@SWM,1", "@SBC,255,0,0,0,0,255", "@SOC,90,95,105",
            "@SOB,110", "@SDM,2", "@SEN,0", "@SHM,1", "@SMK,3", "@SDC,1", "@SPI,5,3", "@SSI,4,2", "@SAP,3", "@SFL,2",
            "@SIC,80,90,110", "@SIB,90", "@SHU,30", "@SSR,120", "@SGM,12", "@SDT,5", "@SHE,2", "@SED,5", "@SDI,1",
            "@SSP,2", "@SAF,0,2,1,1,2,0,3,1,4,0,5,0,6,1", "@SSL,-10", "@SAM,1", "@SLO,4", "@SMD,2", "@SAT,1,3", "@SLM,1",
        };

        /// <summary>
        /// Every get of a LANLAREL unit but the wall (@GVW, @GMR), which follows the group.
        /// </summary>
        static readonly string[] Gets =
        {
            "@GES", "@GOT", "@GUM", "@GOC", "@GOB", "@GBC", "@GTP", "@GWR", "@GWM", "@GDM", "@GEN", "@GHM", "@GMK",
            "@GDC", "@GPI", "@GSI", "@GAP", "@GFL", "@GIC", "@GIB", "@GHU", "@GSR", "@GGM", "@GDT", "@GHE", "@GED",
            "@GDI", "@GSP", "@GAF", "@GSL", "@GAM", "@GLO", "@GMD", "@GAT", "@GLM",
        };

        /// <summary>
        /// Sends every Seed command to the unit through Ask, in array order. The tests that expect
        /// the program to hold these values call it after StandInUnits has started and before Open.
        /// </summary>
        static void SeedUnit(string address)
        {
            foreach (var set in Seed)
            {
                // The reply to a set command is dropped; only the later gets are checked.
                Ask(address, set);
            }
        }

        /// <summary>
        /// Picks the linked unit ID for the address; First throws InvalidOperationException if no
        /// linked unit has it.
        /// </summary>
        static MultiDisplayUnitID ID(LANLARELSeriesMultiObject obj, string address) => obj.UnitIDs.First(s => s.IPAddress == address);

        /// <summary>
        /// Looks up the named panel anywhere under parent, then the named control anywhere under
        /// that panel, and casts it. A missing name makes the [0] index throw, and a control of
        /// another type makes the cast throw.
        /// </summary>
        static T Find<T>(Control parent, string panel, string name) where T : Control => (T)parent.Controls.Find(panel, true)[0].Controls.Find(name, true)[0];

        [Fact]
        public void UnitSettingsDialogShowsTheUnitsValuesAndSendsEachChange()
        {
            InMode(ApplicationModeType.Synchronize, () =>
            {
                using (new StandInUnits(A + "=LANLAREL-01UHD"))
                using (var form = new LANLARELSeriesUnitSettingsForm())
                {
                    // Seeding comes before Open so that the dialog, subscribed to the object Open
                    // returns, starts from the seeded values rather than the unit's defaults.
                    SeedUnit(A);
                    var obj = Open(A);
                    // As ShowDialog does before the dialog opens.
                    form.Subscribe(obj.UnitIDs, obj);
                    // True here because the unit answers; the Silent test gets false for a unit
                    // that does not.
                    Assert.True(form.CanGetStatusFromUnit());
                    form.UpdateDisplay();

                    // Each expected value comes from Seed, as the gets at the end of the test
                    // confirm: @SOB,110 shows as brightness 110, @SEN,0 as HDCP index 0, @SDI,1 as
                    // EDID deep colour index 1, and @SLM,1 as a checked lock.
                    Assert.Equal(110, Find<NumericUpDown>(form, "outputTimingPanel", "NumBrightness").Value);
                    Assert.True(Find<CheckBox>(form, "outputTimingPanel", "chkOutputMirror").Checked);
                    Assert.Equal(0, Find<ComboBox>(form, "outputSettingPanel", "cmbOutputHDCP").SelectedIndex);
                    Assert.Equal(1, Find<ComboBox>(form, "outputSettingPanel", "CmbDeepColor").SelectedIndex);
                    Assert.Equal(120, Find<NumericUpDown>(form, "inputTimingPanel", "NumSaturation").Value);
                    Assert.Equal(1, Find<ComboBox>(form, "videoWallSettingPanel", "cmbExternalSync").SelectedIndex);
                    Assert.Equal(1, Find<ComboBox>(form, "edidPanel", "cmbDeepColor1").SelectedIndex);
                    Assert.True(Find<CheckBox>(form, "othersPanel", "chkLock").Checked);

                    // Setting a control is enough to send it to the unit; no apply button is
                    // pressed before the gets below.
                    Find<NumericUpDown>(form, "outputTimingPanel", "NumBrightness").Value = 111;
                    Find<ComboBox>(form, "outputSettingPanel", "cmbOutputHDCP").SelectedIndex = 1;
                    Find<ComboBox>(form, "edidPanel", "cmbDeepColor1").SelectedIndex = 0;
                    Find<CheckBox>(form, "othersPanel", "chkLock").Checked = false;
                    // Ask with a get returns the unit's reply, the get code followed by its value,
                    // so brightness 111 reads back as "@GOB,111" and the unchecked lock as
                    // "@GLM,0".
                    Assert.Equal(new[] { "@GOB,111", "@GEN,1", "@GDI,0", "@GLM,0" }, new[] { "@GOB", "@GEN", "@GDI", "@GLM" }.Select(g => Ask(A, g)));
                }
            });
        }

        [Fact]
        public void CopySettingsSendsTheSourceUnitsSettingsButNotTheWallOrTheLock()
        {
            InMode(ApplicationModeType.Synchronize, () =>
            {
                using (new StandInUnits(A + "=LANLAREL-01UHD", B + "=LANLAREL-01UHD", C + "=LANLAREL-01UHD"))
                {
                    SeedUnit(A);
                    // A is seeded before Open, and then changed again after Open.
                    var obj = Open(A, B, C);
                    // Changed on the source after linking: the copy reads the source first.
                    Ask(A, "@SDI,0");
                    Ask(A, "@SOB,95");
                    // C is recorded before the paste to show that the paste touches only the
                    // destination units it is given.
                    var untouched = State(C, Gets);
                    // B's wall (@GVW, @GMR) and lock (@GLM) are recorded so they can be compared
                    // after the paste.
                    var wall = State(B, new[] { "@GVW", "@GMR", "@GLM" });

                    // Source A, destination B only; C is linked but not a destination.
                    new LANLARELSeriesCopySettingsController(obj).Paste(ID(obj, A), new[] { ID(obj, B) });

                    // The source is read after the paste, so it includes the @SDI,0 and @SOB,95
                    // sent after Open; B matching these shows that the paste used the unit's
                    // current values.
                    var source = State(A, Gets);
                    var copied = State(B, Gets);
                    // Every get except the lock must match between source and copy.
                    Assert.Equal(source.Where(s => s.Key != "@GLM"), copied.Where(s => s.Key != "@GLM"));
                    // The paste must leave B's wall and lock as they were; State is read again
                    // with the same keys.
                    Assert.Equal(wall, State(B, wall.Keys));
                    // C must give the same reply to every get as before the paste.
                    Assert.Equal(untouched, State(C, Gets));
                }
            });
        }

        [Fact]
        public void StatusMonitorListsEachLinkedUnitAsItReports()
        {
            InMode(ApplicationModeType.Synchronize, () =>
            {
                using (var form = new StatusForm())
                {
                    using (new StandInUnits(A + "=LANLAREL-01UHD", B + "=LANLAREL-01UHD"))
                    {
                        var obj = Open(A, B);
                        form.Subscribe(obj);
                        // UpdateStatus asks each linked unit and fills the lvwStatus list.
                        form.UpdateStatus();

                        // Each row is turned into its sub-item texts after the first column,
                        // joined with "|", so a whole row can be compared as one string.
                        var rows = ((ListView)form.Controls.Find("lvwStatus", true)[0]).Items.Cast<ListViewItem>()
                            .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text))).ToList();
                        // One row for each linked unit, in the order A, B that Open was given.
                        Assert.Equal(new[]
                        {
                            "H1V1|127.0.0.20|P / 1080p60 / LPCM / ON|ON / AUTHENTICATED|40 (0)|2000 (0)|12 (0)",
                            "H2V1|127.0.0.21|P / 1080p60 / LPCM / ON|ON / AUTHENTICATED|40 (0)|2000 (0)|12 (0)",
                        }, rows);
                    }
                    // A unit that stops answering fails the refresh.
                    Assert.Throws<IOException>(() => form.UpdateStatus());
                }
            });
        }

        [Fact]
        public void SavingTheWallPatternStoresThePresetOnEveryUnitAndInThePatternList()
        {
            // The user's config file is kept and restored in finally, because the test replaces it
            // so that it names a temporary pattern list.
            var config = Application.UserAppDataPath + "\\" + Program.GetConfigFileName();
            var kept = File.Exists(config) ? File.ReadAllText(config) : null;
            var list = Path.Combine(Path.GetTempPath(), "lunit-patterns.txt");
            // The list starts empty, so the line checked below can only have come from this save.
            File.WriteAllText(list, "");
            new ConfigFileWriter().Write(config, list);
            try
            {
                InMode(ApplicationModeType.Synchronize, () =>
                {
                    using (new StandInUnits(A + "=LANLAREL-01UHD", B + "=LANLAREL-01UHD"))
                    {
                        var obj = Open(A, B);
                        // Saves the current wall as preset slot 3 under the name "Wall A".
                        new VideoWallPatternController(obj).SavePresetMemory(3, "Wall A");

                        // Both units are asked about slot 3 and must give the same reply, so the
                        // save reached every linked unit.
                        Assert.Equal(new[] { "@GPN,3,3", "@GPN,3,3" }, new[] { A, B }.Select(a => Ask(a, "@GPN,3")));
                        // VideoWallPatterns is zero-based: slot 3 is held at index 2, as slot 1 is
                        // at index 0 in the Silent test.
                        Assert.Equal("Wall A", obj.VideoWallPatterns[2].Name);
                        // Checked with Contains, so other lines in the list file do not affect the
                        // result.
                        Assert.Contains("[Pattern],Wall A,[SavePresetMemoryTarget],3,LANLAREL-01UHD,[LAN],127.0.0.20,1100", File.ReadAllText(list));
                    }
                });
            }
            finally
            {
                // The config is deleted if there was none before, or else its kept text is written
                // back; the list file is removed as well.
                if (kept == null) File.Delete(config); else File.WriteAllText(config, kept);
                File.Delete(list);
            }
        }

        [Fact]
        public void ThePresetPageLoadsTheSlotOfTheRowClicked()
        {
            InMode(ApplicationModeType.Synchronize, () =>
            {
                using (new StandInUnits(A + "=LANLAREL-01UHD", B + "=LANLAREL-01UHD"))
                using (var page = new PresetMemoryPanel())
                {
                    // Slot 1 is saved under a different name on each unit (X, Y) at brightness
                    // 100, and slot 2 under the same name P2 at brightness 110. Each unit is then
                    // left at brightness 90.
                    foreach (var unit in new[] { (A, "X"), (B, "Y") })
                    {
                        Ask(unit.Item1, "@SOB,100");
                        Ask(unit.Item1, "@SPM,1," + unit.Item2);
                        Ask(unit.Item1, "@SOB,110");
                        Ask(unit.Item1, "@SPM,2,P2");
                        Ask(unit.Item1, "@SOB,90");
                    }
                    var obj = Open(A, B);
                    page.Subscribe(obj.UnitIDs, obj);
                    var grid = Shared.Find<DataGridView>(page, "dataGridView1");
                    // Slot 1 is named differently on the two units, so the first row is slot 2.
                    Assert.Equal(2, grid.Rows[0].Cells[0].Value);
                    // Calls the protected OnCellContentClick for column 2 of row 0 through
                    // reflection, which is what a click on that cell runs.
                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, 0) });
                    // Both units are back at 110, the brightness saved in slot 2, so the row's
                    // slot was loaded on every unit rather than the 90 left on them.
                    Assert.Equal(new[] { "@GOB,110", "@GOB,110" }, new[] { A, B }.Select(a => Ask(a, "@GOB")));
                }
            });
        }

        [Fact]
        public void WriteToUnitAllRestoresEveryLinkedUnitAsTheProgramHoldsIt()
        {
            InMode(ApplicationModeType.Synchronize, () =>
            {
                Dictionary<string, string> seeded;
                LANLARELSeriesMultiObject obj;
                // First session: the unit is seeded, its replies are recorded, and it is linked
                // while it answers.
                using (new StandInUnits(A + "=LANLAREL-01UHD"))
                {
                    SeedUnit(A);
                    seeded = State(A, Gets);
                    obj = Open(A);
                }
                // A unit back at its defaults gets every setting and the wall of its group.
                using (new StandInUnits(A + "=LANLAREL-01UHD"))
                {
                    // The second StandInUnits session starts the unit afresh; WriteToUnitAll sends
                    // it what obj holds.
                    obj.WriteToUnitAll();
                    // Every get except @GSL and @GAM must match what was seeded in the first
                    // session.
                    Assert.Equal(seeded.Where(s => s.Key != "@GSL" && s.Key != "@GAM"), State(A, Gets.Except(new[] { "@GSL", "@GAM" })));
                    Assert.Equal("@GVW,1,1,1,1", Ask(A, "@GVW"));
                }
            });
        }

        [Fact]
        public void InEditModeSettingsAndCopiesStayInTheProgram()
        {
            InMode(ApplicationModeType.Edit, () =>
            {
                using (new StandInUnits(A + "=LANLAREL-01UHD", B + "=LANLAREL-01UHD"))
                using (var form = new LANLARELSeriesUnitSettingsForm())
                {
                    var obj = Open(A, B);
                    var a = ID(obj, A);
                    // The dialog is subscribed to A only.
                    form.Subscribe(new[] { a }, obj);
                    Find<NumericUpDown>(form, "outputTimingPanel", "NumBrightness").Value = 111;
                    // In Edit mode the paste copies the values held in the program from A to B.
                    new LANLARELSeriesCopySettingsController(obj).Paste(a, new[] { ID(obj, B) });

                    var path = OutputTimingMenu.OutputBrightness.ToPath(ID(obj, B).ID, 1);
                    // B's stored brightness is the 111 set on A in the dialog, carried over by the
                    // paste.
                    Assert.Equal(111, obj.ProductModelUnits[ID(obj, B).ID].GetValue(path));
                    // Neither unit was seeded or sent anything, so both still give their starting
                    // reply.
                    Assert.Equal("@GOB,100", Ask(A, "@GOB"));
                    Assert.Equal("@GOB,100", Ask(B, "@GOB"));
                }
            });
        }

        [Fact]
        public void AUnitThatDoesNotAnswerStopsTheDialogAndThePatternSave()
        {
            LANLARELSeriesMultiObject obj = null;
            // Open runs in Edit mode; the rest of the test uses the same object in Synchronize
            // mode.
            InMode(ApplicationModeType.Edit, () => obj = Open(Silent));
            InMode(ApplicationModeType.Synchronize, () =>
            {
                using (var form = new LANLARELSeriesUnitSettingsForm())
                {
                    form.Subscribe(obj.UnitIDs, obj);
                    // False because nothing answers on the Silent address.
                    Assert.False(form.CanGetStatusFromUnit());
                    // A change that the unit does not take is reported, and the program goes on.
                    var shown = Dialogs.Run(() => Find<ComboBox>(form, "videoWallSettingPanel", "cmbExternalSync").SelectedIndex = 2, Dialogs.Answer(DialogResult.OK));
                    // The only dialog shown is the message box with the CommunicationError
                    // resource text.
                    Assert.Equal(new[] { "MessageBox: " + LANLAREL_Series_Multi.Properties.Resources.CommunicationError }, shown);
                }
                // The pattern save throws IOException, and slot 1, at index 0, keeps no name.
                Assert.Throws<IOException>(() => new VideoWallPatternController(obj).SavePresetMemory(1, "P"));
                Assert.Null(obj.VideoWallPatterns[0].Name);
            });
        }

        [Fact]
        public void RS232CParametersAreReadInTheOrderTheyAreSent()
        {
            // The unit is built straight from the factory with a dispatcher and a responser,
            // without any network, so replies are given to it by hand through Response2.
            var unit = ProductModelUnitFactory.Create("F", ProductModel.FDX_S16, "1.05.00");
            var dispatcher = new Dispatcher();
            unit.Subscribe(dispatcher);
            var responser = BRIVIRIOCommandResponserFactory.Create(unit, dispatcher);
            // The path names the unit "F" and its first COM port's parameters.
            var path = BRIVIRIOAsidePath.CreatePath(new[] { "F", "COM_PORT", "PARAMETERS", "1" });

            // Baud rate, data bits (0-1), parity (0-2), stop bit.
            responser.Response2(new MessageResult("@GCT,4,1,2,1", MessageType.Receive, true));
            // A valid reply is stored and comes back as a send command with the same four fields.
            Assert.Equal("@SCT,4,1,2,1", RS232CParametersCommand.CreateSendCommand((RS232CParameter)unit.GetValue(path)));
            // The second reply has data bits 2, outside the 0-1 range above, and the send command
            // built afterwards still carries 4,1,2,1.
            responser.Response2(new MessageResult("@GCT,0,2,1,0", MessageType.Receive, true));
            Assert.Equal("@SCT,4,1,2,1", RS232CParametersCommand.CreateSendCommand((RS232CParameter)unit.GetValue(path)));
        }
    }
}
