using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIVIRIO.IO;
using BRIVIRIO.LANLARELSeries;
using Xunit;

namespace BRIVIRIO.Tests
{
    /// <summary>
    /// Answers the dialogs an action opens, one answer per form in the order the forms appear,
    /// as a user would, and records the forms that were shown (message boxes with their message).
    /// </summary>
    internal static class Dialogs
    {
        public static List<string> Run(Action action, params (string Form, Action<Form> Answer)[] answers)
        {
            var shown = new List<string>();
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var queue = new Queue<(string Form, Action<Form> Answer)>(answers);
            EventHandler idle = (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToList())
                {
                    var name = form.GetType().Name == "MessageBoxForm" ? "MessageBox" : form.GetType().Name;
                    // A message box is recorded with its message (Mono keeps it in msgbox_text).
                    shown.Add(name == "MessageBox" ? name + ": " + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) : name);
                    if (queue.Count == 0 || queue.Peek().Form != name)
                    {
                        throw new InvalidOperationException("unexpected " + name + " after " + string.Join(", ", shown));
                    }
                    queue.Dequeue().Answer(form);
                }
            };
            Application.Idle += idle;
            try
            {
                action();
            }
            finally
            {
                Application.Idle -= idle;
                // A dialog left open by a failed answer is closed, so it cannot answer for the next run.
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Dispose();
                }
            }
            return shown;
        }

        public static (string, Action<Form>) Click(string form, string button) => (form, f => ((Button)f.Controls.Find(button, true)[0]).PerformClick());

        public static (string, Action<Form>) Type(string form, string button, params (string Box, string Text)[] texts) => (form, f =>
        {
            foreach (var (box, text) in texts)
            {
                f.Controls.Find(box, true)[0].Text = text;
            }
            ((Button)f.Controls.Find(button, true)[0]).PerformClick();
        });

        public static (string, Action<Form>) Answer(DialogResult result) => ("MessageBox", f => f.DialogResult = result);
    }

    /// <summary>
    /// Start-up through ApplicationInitializer and its dialogs: the product family, the pattern
    /// list (config file and list file) and the video wall pattern, in the LANLAREL Series mode.
    /// </summary>
    public class StartTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "starttests-" + Guid.NewGuid().ToString("N"));
        private readonly string configPath = Application.UserAppDataPath + "\\" + "config.xml";
        private readonly string keptConfig;
        private readonly ProductMode mode = Program.ProductMode;
        private readonly ApplicationModeType applicationMode = ApplicationMode.CurrentMode;

        public StartTests()
        {
            keptConfig = File.Exists(configPath) ? File.ReadAllText(configPath) : null;
            File.Delete(configPath);
            Directory.CreateDirectory(folder);
            ApplicationMode.SetCurrentMode(ApplicationModeType.Edit);
        }

        public void Dispose()
        {
            File.Delete(configPath);
            if (keptConfig != null)
            {
                File.WriteAllText(configPath, keptConfig);
            }
            Directory.Delete(folder, true);
            Program.ProductMode = mode;
            ApplicationMode.SetCurrentMode(applicationMode);
        }

        private static LANLARELSeriesMultiObject NewObject() => new LANLARELSeriesMultiObject(SocketPool.GetSocketPool("files"), SerialPortPool.GetSocketPool("files"));

        private static List<string> Start(LANLARELSeriesMultiObject obj, params (string, Action<Form>)[] answers)
        {
            return Dialogs.Run(() => new ApplicationInitializer(obj, null).SetPatternListAndPattern(),
                new[] { Dialogs.Click(nameof(SelectProductModeForm), "btnLANLARELSeries") }.Concat(answers).ToArray());
        }

        private static readonly (string, Action<Form>)[] NewPattern =
        {
            Dialogs.Click(nameof(NotFoundVideoWallPatternForm), "btnNew"),
            Dialogs.Type(nameof(NewVideoWallPatternForm), "btnApply", ("txtPatternName", "Wall")),
        };

        private (string, Action<Form>) NewList(string name, string button = "btnApply") =>
            Dialogs.Type(nameof(NewPatternListForm), button, ("txtPatternListName", name), ("txtFolder", folder));

        [Fact]
        public void FirstStartWritesThePatternListAndConfigThatTheNextStartReads()
        {
            var first = NewObject();
            first.VideoWallPatterns[2] = new MultiDisplayPattern("Evening", new SavePresetMemoryTarget[0]);
            Start(first, new[] { Dialogs.Click(nameof(NotFoundSolutionForm), "btnNew"), NewList("List1") }.Concat(NewPattern).ToArray());

            var listPath = folder + "\\List1.txt";
            Assert.True(ConfigFileReader.TryGetPatternListFilePath(out var recorded));
            Assert.Equal(listPath, recorded);
            Assert.Equal(new[] { "List1", first.VideoWallPatterns.ToString() }, File.ReadAllLines(Path.Combine(folder, "List1.txt")));
            Assert.Equal(("List1", "Wall"), (first.PatternListName, first.PatternName));

            // The next start finds the config, reads the list it names and asks only for the pattern.
            var next = NewObject();
            var shown = Start(next, NewPattern);
            Assert.Equal(new[] { nameof(SelectProductModeForm), nameof(NotFoundVideoWallPatternForm), nameof(NewVideoWallPatternForm) }, shown);
            Assert.Equal("List1", next.PatternListName);
            Assert.Equal("Evening", next.VideoWallPatterns[2].Name);
        }

        [Fact]
        public void AMissingOrUnreadablePatternListGoesBackToTheChoiceUntilOneIsMade()
        {
            // The config names a list file that is gone; cancelling the new list reopens the choice.
            new ConfigFileWriter().Write(configPath, folder + "\\Gone.txt");
            var shown = Start(NewObject(), new[]
            {
                Dialogs.Click(nameof(NotFoundSolutionForm), "btnNew"), NewList("Cancelled", "btnClose"),
                Dialogs.Click(nameof(NotFoundSolutionForm), "btnNew"), NewList("List2"),
            }.Concat(NewPattern).ToArray());
            Assert.Equal(new[] { nameof(SelectProductModeForm), nameof(NotFoundSolutionForm), nameof(NewPatternListForm), nameof(NotFoundSolutionForm), nameof(NewPatternListForm), nameof(NotFoundVideoWallPatternForm), nameof(NewVideoWallPatternForm) }, shown);
            Assert.False(File.Exists(Path.Combine(folder, "Cancelled.txt")));
            Assert.True(ConfigFileReader.TryGetPatternListFilePath(out var recorded));
            Assert.Equal(folder + "\\List2.txt", recorded);

            // A config that is not a config file leads to the same choice.
            File.WriteAllText(configPath, "<other/>");
            shown = Start(NewObject(), new[] { Dialogs.Click(nameof(NotFoundSolutionForm), "btnNew"), NewList("List3") }.Concat(NewPattern).ToArray());
            Assert.Equal(nameof(NotFoundSolutionForm), shown[1]);

            // So does a config that is not XML at all.
            File.WriteAllText(configPath, "not xml");
            shown = Start(NewObject(), new[] { Dialogs.Click(nameof(NotFoundSolutionForm), "btnNew"), NewList("List4") }.Concat(NewPattern).ToArray());
            Assert.Equal(nameof(NotFoundSolutionForm), shown[1]);
        }
    }
}
