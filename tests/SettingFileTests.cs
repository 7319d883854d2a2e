using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIRIO.IO;
using BRIVIRIO.LANLARELSeries;
using BRIVIRIO.Repository;
using BRIVIRIO.Xlsx;
using BRIVIRIOFlux;
using Xunit;
using static BRIVIRIO.Tests.Shared;
using static BRIVIRIO.Tests.StandInUnits;
using Resources = LANLAREL_Series_Multi.Properties.Resources;

namespace BRIVIRIO.Tests
{
    /// <summary>
    /// Setting files, backup and restore through their dialogs: saving and loading the pattern,
    /// group and unit workbooks, backup and restore in both modes and the FDX2 workbook export,
    /// against the stand-in units on 127.0.0.50 - 127.0.0.56.
    /// </summary>
    public class SettingFileTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format gives 32 hex digits with no dashes, so each test instance writes
        /// into a folder no other run shares.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "settingfiletests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the mode that was
        /// current before the constructor switches it, and Dispose restores it.
        /// </summary>
        private readonly ApplicationModeType mode = ApplicationMode.CurrentMode;

        public SettingFileTests()
        {
            Directory.CreateDirectory(folder);
            // The test that loads in the edit mode switches modes itself and switches back to this
            // one before its synchronize-mode part.
            ApplicationMode.SetCurrentMode(ApplicationModeType.Synchronize);
        }

        public void Dispose()
        {
            ApplicationMode.SetCurrentMode(mode);
            // The recursive delete also removes the workbooks, pattern files and backup files the
            // dialogs wrote under the folder.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// State sends these commands and collects the answers. The backup test compares the
        /// collected answers from before the backup with those from after the restore, so any
        /// setting the restore leaves out shows up as a mismatch.
        /// </summary>
        private static readonly string[] LANLARELGets =
        {
            "@GES", "@GVW", "@GMR", "@GOT", "@GUM", "@GOC", "@GOB", "@GBC", "@GTP", "@GWR", "@GWM", "@GDM", "@GEN",
            "@GHM", "@GMK", "@GDC", "@GPI", "@GSI", "@GAP", "@GFL", "@GIC", "@GIB", "@GHU", "@GSR", "@GGM",
            "@GDT", "@GHE", "@GED", "@GDI", "@GSP", "@GAF", "@GSL", "@GAM", "@GLO", "@GMD", "@GAT", "@GLM",
        };

        /// <summary>
        /// Settings other than the units' defaults, one per group of the workbook and the backup.
        /// </summary>
        private static readonly string[] LANLARELSets =
        {
            "@SES,1", "@SOT,0,12", "@SUM,2", "@STP,3", "@SWR,2", "@SWM,1", "@SBC,255,0,0,0,0,255", "@SOC,90,95,105", "@SOB,110",
            "@SDM,2", "@SHM,1", "@SMK,1", "@SDC,1", "@SPI,5,3", "@SSI,4,2", "@SAP,3", "@SIC,80,90,110", "@SIB,90", "@SHU,30",
            "@SSR,120", "@SGM,12", "@SDT,5", "@SHE,2", "@SED,5", "@SDI,1", "@SSP,2", "@SAF,0,2,1,1,2,0,3,1,4,0,5,0,6,1",
            "@SAM,1", "@SLO,4", "@SMD,2", "@SAT,1,3", "@SLM,1",
        };

        /// <summary>
        /// The pattern name "FWall" decides where files go: the export test reads the FWall folder,
        /// and the restore test opens FWall.txt at the folder root.
        /// </summary>
        private static FDX2SeriesObject Connect(string address)
        {
            var obj = Shared.Connect(NewFDX2Object(), address);
            obj.MultiDisplayGroups.Add();
            obj.PatternName = "FWall";
            return obj;
        }

        /// <summary>
        /// Fills in a dialog, presses its button (answering the message boxes that follow) and
        /// closes it, as the user does.
        /// </summary>
        private static (string, Action<Form>) Press(string form, string button, params (string Box, string Text)[] texts) => (form, f =>
        {
            // Dialogs.Type returns a (form name, action) pair, and only the action is used here.
            // It runs on the form this pair is handed, and closing the form afterwards lets
            // ShowDialog return.
            Dialogs.Type(form, button, texts).Item2(f);
            f.Close();
        });

        /// <summary>
        /// The save dialog's answer always comes first. It points the group folder parent at the
        /// test folder and uses the object's pattern name as the folder name. Any further answers,
        /// such as the final message box, follow in the order they are given. The tests compare the
        /// last returned entry with Message.
        /// </summary>
        private List<string> Save(VideoWallConfiguratorObject obj, params (string, Action<Form>)[] answers) => Dialogs.Run(() => SaveSettingFileForm.ShowDialog(obj),
            new[] { Press(nameof(SaveSettingFileForm), "ApplyButton", ("txtGroupFolderParent", folder), ("txtFolderName", obj.PatternName)) }.Concat(answers).ToArray());

        /// <summary>
        /// Every value of the unit's workbook, one line per sheet.
        /// </summary>
        private static string[] Texts(ProductModelUnit unit) =>
            XlsxFileObjectFactory.Create(unit).Sheets.Select(s => s.Name + ": " + string.Join("|", s.Value.Cast<object>())).ToArray();

        /// <summary>
        /// Builds the entry that a message box leaves in the list Dialogs.Run returns, so a test
        /// can compare it with a resource text.
        /// </summary>
        private static string Message(string text) => "MessageBox: " + text;

        [Fact]
        public void SavedSettingFilesLoadBackTheSameGroupsUnitsAndSettings()
        {
            using (new StandInUnits("127.0.0.50=LANLAREL-01UHD", "127.0.0.51=LANLAREL-01UHD"))
            {
                // Only .50 receives the non-default settings, so the round trip must keep the two
                // units' values apart.
                foreach (var set in LANLARELSets)
                {
                    Ask("127.0.0.50", set);
                }
                // A resolution whose table code is not its place in the list (WQHD 60).
                Ask("127.0.0.51", "@SOT,0,18");
                var saved = Open("127.0.0.50", "127.0.0.51");
                Assert.Equal(Message(Resources.CompleteWriteFile), Save(saved, Dialogs.Answer(DialogResult.OK)).Last());

                var group = saved.MultiDisplayGroups.First();
                // Wall.txt holds one line per group, giving the full path of that group's text
                // file. The group folder is named after the group.
                var groupFolder = Path.Combine(folder, "Wall", group.Name);
                Assert.Equal(new[] { folder + "\\Wall\\" + group.Name + "\\" + group.Name + ".txt" }, File.ReadAllLines(Path.Combine(folder, "Wall", "Wall.txt")));
                // Each cell's workbook is named by its horizontal and vertical place, so the 2 x 1
                // group gives H1V1 and H2V1.
                Assert.True(File.Exists(Path.Combine(groupFolder, "H1V1.xlsx")) && File.Exists(Path.Combine(groupFolder, "H2V1.xlsx")));

                // Read at start in the synchronize mode: both units answer, so the pattern loads.
                var loaded = new LANLARELSeriesMultiObject(SocketPool.GetSocketPool("files"), SerialPortPool.GetSocketPool("files"));
                // The load dialog takes only the pattern file's path. The OK answer closes the
                // message box that reports the read.
                var shown = Dialogs.Run(() => LoadSettingFileForm.ShowDialog(loaded),
                    Dialogs.Type(nameof(LoadSettingFileForm), "btnApply", ("txtPatternFile", folder + "\\Wall\\Wall.txt")), Dialogs.Answer(DialogResult.OK));
                Assert.Equal(Message(Resources.CompleteReadFile), shown.Last());

                Assert.Equal("Wall", loaded.PatternName);
                var back = loaded.MultiDisplayGroups.Single();
                Assert.Equal((group.Name, 2, 1), (back.Name, back.Horizontal, back.Vertical));
                Assert.Equal(new[] { "127.0.0.50", "127.0.0.51" }, loaded.ProductInformationGroup.Select(p => p.HostName));
                for (var h = 1; h <= 2; h++)
                {
                    var before = group.Monitors[h, 1];
                    var after = back.Monitors[h, 1];
                    // The loaded units get new IDs, so each cell's ID is removed from its text
                    // before the two are compared.
                    Assert.Equal(before.ToString().Replace(before.ID, ""), after.ToString().Replace(after.ID, ""));
                    // Zip pairs the sheet lines of the saved and loaded workbooks in order, and
                    // the pairs are compared one by one.
                    foreach (var (sheet, read) in Texts(saved.ProductModelUnits[before.ID]).Zip(Texts(loaded.ProductModelUnits[after.ID]), (a, b) => (a, b)))
                    {
                        Assert.Equal(sheet, read);
                    }
                }
                var unit = loaded.ProductModelUnits[back.Monitors[1, 1].ID];
                // Reads two values straight from the loaded unit model as well as comparing the
                // workbook text. The first must be 110 and the second 1.
                Assert.Equal(110, unit.GetValue(OutputTimingMenu.OutputBrightness.ToPath(unit.ProductID, 1)));
                Assert.Equal(1, unit.GetValue(VideoWallMenu.ExternalSync.ToPath(unit.ProductID)));
            }
        }

        [Fact]
        public void LoadingInTheSynchronizeModeRejectsAGroupWhoseUnitDoesNotAnswer()
        {
            ApplicationMode.SetCurrentMode(ApplicationModeType.Edit);
            Assert.Equal(Message(Resources.CompleteWriteFile), Save(Open("127.0.0.52"), Dialogs.Answer(DialogResult.OK)).Last());
            var patternFile = folder + "\\Wall\\Wall.txt";
            var obj = new LANLARELSeriesMultiObject(SocketPool.GetSocketPool("files"), SerialPortPool.GetSocketPool("files"));

            // The edit mode reads the files without asking the units.
            Assert.True(new LoadSettingFileController(obj).ReadVideoWallPatternFile(patternFile));
            Assert.Single(obj.MultiDisplayGroups);

            // A unit placed in two cells is read once and linked to both.
            var twice = Open("127.0.0.52");
            var first = twice.UnitIDs.Single();
            // A second ID is added for the same unit. The grid is then resized to 2 x 1 and both
            // IDs are linked into its two cells.
            twice.AddUnitID(twice.ProductInformationGroup.Single(), "second");
            twice.MultiDisplayGroups.First().Monitors.Resize(2, 1);
            twice.MultiDisplayGroups.First().Monitors.LinkTags(new[] { first, twice.UnitIDs.Search("second") });
            twice.PatternName = "Twice";
            Assert.Equal(Message(Resources.CompleteWriteFile), Save(twice, Dialogs.Answer(DialogResult.OK)).Last());
            var both = new LANLARELSeriesMultiObject(SocketPool.GetSocketPool("files"), SerialPortPool.GetSocketPool("files"));
            Assert.True(new LoadSettingFileController(both).ReadVideoWallPatternFile(folder + "\\Twice\\Twice.txt"));
            var cells = both.MultiDisplayGroups.Single().Monitors;
            // Both cells resolve to the same unit address after loading.
            Assert.Equal(("127.0.0.52", "127.0.0.52"), (cells[1, 1].Tag.IPAddress, cells[2, 1].Tag.IPAddress));

            ApplicationMode.SetCurrentMode(ApplicationModeType.Synchronize);
            // With no unit answering in the synchronize mode, the read throws IOException. The
            // group loaded earlier in the edit mode is then gone as well, so the failed read
            // leaves the object with no groups at all.
            Assert.Throws<IOException>(() => new LoadSettingFileController(obj).ReadVideoWallPatternFile(patternFile));
            Assert.Empty(obj.MultiDisplayGroups);
            using (new StandInUnits("127.0.0.52=LANLAREL-01UHD"))
            {
                // The same pattern file loads once the unit on .52 answers.
                Assert.True(new LoadSettingFileController(obj).ReadVideoWallPatternFile(patternFile));
                Assert.Single(obj.MultiDisplayGroups);
            }
        }

        [Fact]
        public void BackupThenRestoreGivesTheLANLARELUnitsTheirSettingsBack()
        {
            using (new StandInUnits("127.0.0.53=LANLAREL-01UHD", "127.0.0.54=LANLAREL-01UHD"))
            {
                foreach (var set in LANLARELSets)
                {
                    Ask("127.0.0.53", set);
                }
                // Snapshot taken before the backup. The restore must bring both units back to
                // exactly these answers.
                var before = new[] { State("127.0.0.53", LANLARELGets), State("127.0.0.54", LANLARELGets) };
                var obj = Open("127.0.0.53", "127.0.0.54");
                // Starting at (0, -1) shows that the bar was really read: the assertion can only
                // pass if the value and the maximum were copied from the bar.
                var progress = (0, -1);
                var shown = Dialogs.Run(() => LANLARELSeriesBackupForm.ShowDialog(obj), (nameof(LANLARELSeriesBackupForm), f =>
                {
                    Dialogs.Type("", "btnBackup", ("txtFolder", folder)).Item2(f);
                    // The bar is read after the backup button's work has run but before the form
                    // closes, so it shows the final count.
                    var bar = (ProgressBar)f.Controls.Find("progressBar1", true)[0];
                    progress = (bar.Value, bar.Maximum);
                    f.Close();
                }), Dialogs.Answer(DialogResult.OK));
                // Each unit reports once per backup memory type.
                var steps = 2 * (ProductModel.LANLAREL_01UHD.BackupMemoryTypeCount() + 1);
                Assert.Equal((Message(Resources.CompleteWriteFile), steps, steps), (shown.Last(), progress.Item1, progress.Item2));

                // After the backup, these settings are changed on both units so that the restore
                // has values it must write back.
                foreach (var set in new[] { "@SOB,50", "@SES,0", "@SIB,100", "@SLO,0" })
                {
                    Ask("127.0.0.53", set);
                    Ask("127.0.0.54", set);
                }
                // The restore reads Wall.txt at the folder root. Yes confirms the restore and OK
                // closes the message box that follows.
                shown = Dialogs.Run(() => LANLARELSeriesRestoreForm.ShowDialog(obj), Press(nameof(LANLARELSeriesRestoreForm), "btnRestore", ("txtFile", folder + "\\Wall.txt")),
                    Dialogs.Answer(DialogResult.Yes), Dialogs.Answer(DialogResult.OK));
                Assert.Equal(Message(Resources.CompleatedBackup), shown.Last());

                Assert.Equal(before, new[] { State("127.0.0.53", LANLARELGets), State("127.0.0.54", LANLARELGets) });
            }
        }

        [Fact]
        public void BackupThenRestoreSendsTheFDX2UnitItsBackedUpData()
        {
            using (new StandInUnits("127.0.0.55=FDX-S16"))
            {
                var gets = new[] { "@GSW,1", "@GSW,2", "@GOB,1" };
                Ask("127.0.0.55", "@SSW,1,3");
                Ask("127.0.0.55", "@SOB,1,110");
                var before = State("127.0.0.55", gets);
                var obj = Connect("127.0.0.55");
                Assert.Equal(Message(Resources.CompleteWriteFile), Dialogs.Run(() => FDX2SeriesBackupForm.ShowDialog(obj),
                    Press(nameof(FDX2SeriesBackupForm), "btnBackup", ("txtFolder", folder)), Dialogs.Answer(DialogResult.OK)).Last());
                // The backup writes one file per unit, under a folder named after the model and a
                // file named after the unit's address. The file's first line is the unit ID's
                // text.
                var unitFile = Path.Combine(folder, "FDX-S16", "127.0.0.55.txt");
                Assert.Equal(obj.UnitIDs.First().ToString(), File.ReadLines(unitFile).First());

                // These settings are changed after the backup so that the comparison below passes
                // only if the restore rewrote them.
                Ask("127.0.0.55", "@SSW,1,2");
                Ask("127.0.0.55", "@SOB,1,50");
                Assert.Equal(Message(Resources.CompleatedBackup), Dialogs.Run(() => FDX2SeriesRestoreForm.ShowDialog(obj),
                    Press(nameof(FDX2SeriesRestoreForm), "btnRestore", ("txtFile", folder + "\\FWall.txt")), Dialogs.Answer(DialogResult.Yes), Dialogs.Answer(DialogResult.OK)).Last());

                Assert.Equal(before, State("127.0.0.55", gets));
            }
        }

        [Fact]
        public void ExportedFDX2WorkbookHoldsTheUnitsValuesWhereTheFactoryPutsThem()
        {
            using (new StandInUnits("127.0.0.56=FDX-S16"))
            {
                var obj = Connect("127.0.0.56");
                // These values are put straight into the object's model through its dispatcher,
                // without asking the unit, so the export must take them from the model.
                obj.Dispatcher.Dispatch(new APIData(obj.ProductID + ",PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS,2", 110));
                obj.Dispatcher.Dispatch(new APIData(obj.ProductID + ",CROSS_POINT,VIDEO,2", 5));
                obj.Dispatcher.Dispatch(new APIData(obj.ProductID + ",EDID,AUDIO_FORMAT,1", new AudioFormat(1, 2, 3, 1, 4, 5, 6)));
                Assert.Equal(Message(Resources.CompleteWriteFile), Save(obj, Dialogs.Answer(DialogResult.OK)).Last());

                // Single asserts that exactly one file in the pattern folder matches the model
                // prefix.
                var workbook = new XlsxReader().Read(Directory.GetFiles(Path.Combine(folder, "FWall"), "FDX_S16_*.xlsx").Single());
                // Looks a sheet up by name and returns the cell's text, or null for an empty cell.
                string Cell(string sheet, int row, int column) => workbook.Sheets.Single(s => s.Name == sheet).Value[row, column]?.ToString();
                Assert.Equal(("FDX-S16", "1.05.00"), (Cell("MODEL & VERSION & BOARD", 1, 0), Cell("MODEL & VERSION & BOARD", 1, 1)));
                // Row 2 of the cross point sheet must show 5, the value dispatched for
                // CROSS_POINT,VIDEO,2.
                Assert.Equal(("2", "5"), (Cell("CROSS POINT", 2, 2), Cell("CROSS POINT", 2, 3)));
                // The brightness cell is trimmed before the comparison and must read 110 with a
                // percent sign.
                Assert.Equal(("2", "110%"), (Cell("PICTURE ADJUSTMENT", 2, 2), Cell("PICTURE ADJUSTMENT", 2, 3).Trim()));
                Assert.Equal("1100", Cell("LAN", 1, 2));
                // Each audio format column of the EDID sheet shows the field its header names.
                Assert.Equal(new[] { "Linear PCM=32kHz", "Dolby Digital=44.1kHz", "Dolby Digital Plus=32kHz", "DTS=88.2kHz", "DTS-HD=96kHz", "Dolby TrueHD=176.4kHz" },
                             Enumerable.Range(7, 6).Select(c => Cell("EDID", 0, c) + "=" + Cell("EDID", 1, c)));
            }
        }
    }
}
