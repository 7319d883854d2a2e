// Stand-in for one video-wall unit (LANLAREL-01UHD or an FDX-S model): its settings held in memory
// and its replies to the program's commands, each computed from those settings and the command.
// Command shapes are those the program's IO/ builders send; reply field counts and ranges are
// those its Command/ parsers read.
using System;
using System.Collections.Generic;
using System.Linq;
// Settings by key, then by index (0 for a single value).
using Memory = System.Collections.Generic.Dictionary<string, System.Collections.Generic.SortedDictionary<int, string[]>>;

namespace Units
{
    /// <summary>
    /// The figures of one model that size its replies. They repeat the program's
    /// ProductModelExtension (Input, Output, Fan, PresetMemory, BackupMemoryTypeCount,
    /// AudioBoardCount) for the models the stand-in serves, and the power supplies its
    /// VoltageStatusFactory holds; LANLAREL reports one fan and one supply.
    /// </summary>
    public class Model
    {
        // The program's FDX2 code needs three version fields; 1.05 turns every version gate on.
        private const string FDXVersion = "01.05.00";

        private static readonly Model[] All =
        {
            new Model("LANLAREL-01UHD", "1.00", 1, 1, 1, 1, 0, 16, 10),
            new Model("FDX-S16", FDXVersion, 16, 16, 4, 2, 1, 32, 16),
            new Model("FDX-S16U", FDXVersion, 16, 16, 4, 2, 1, 32, 16),
            new Model("FDX-S32", FDXVersion, 32, 32, 5, 2, 1, 32, 16),
            new Model("FDX-S32U", FDXVersion, 32, 32, 5, 2, 1, 32, 16),
            new Model("FDX-S08", FDXVersion, 8, 8, 4, 2, 1, 32, 16),
            new Model("FDX-S08U", FDXVersion, 8, 8, 4, 2, 1, 32, 16),
            new Model("FDX-S64", FDXVersion, 64, 64, 10, 4, 2, 32, 16),
            new Model("FDX-S64U", FDXVersion, 64, 64, 10, 4, 2, 32, 16),
        };

        public string ID { get; private set; }
        public string Version { get; private set; }
        public int Inputs { get; private set; }
        public int Outputs { get; private set; }
        public int Fans { get; private set; }
        public int Supplies { get; private set; }
        public int AudioBoards { get; private set; }
        public int Presets { get; private set; }
        public int BackupTypes { get; private set; }
        public bool IsFDX { get { return ID.StartsWith("FDX"); } }

        private Model(string id, string version, int inputs, int outputs, int fans, int supplies, int audioBoards, int presets, int backupTypes)
        {
            ID = id;
            Version = version;
            Inputs = inputs;
            Outputs = outputs;
            Fans = fans;
            Supplies = supplies;
            AudioBoards = audioBoards;
            Presets = presets;
            BackupTypes = backupTypes;
        }

        public static IEnumerable<string> IDs { get { return All.Select(m => m.ID); } }

        public static Model Find(string id)
        {
            return All.FirstOrDefault(m => m.ID == id);
        }
    }

    /// <summary>
    /// One row of a unit's setting table: the last two letters of its get mnemonic, the set
    /// mnemonic, how many entries it holds and the default tuple of one entry.
    /// Count: "-" one value; "O"/"I" one per output/input; "O4"/"I4" one per four outputs/inputs;
    /// "M" one per crosspoint memory (32); "L" outputs, then audio-board channels; "A" outputs, then
    /// audio-board channels numbered 301-312 (401-412); "B" one per output, holding four bitmaps.
    /// Default "=" routes output n from input n; "@" is the unit's own address.
    /// </summary>
    public class Setting
    {
        public string Key { get; private set; }
        public string Count { get; private set; }
        public string[] Default { get; private set; }
        public string SetName { get; private set; }

        public Setting(string row)
        {
            var fields = row.Split(' ');
            Key = fields[0];
            Count = fields[1];
            Default = fields[2].Split(',');
            SetName = fields.Length > 3 ? fields[3] : "S" + Key;
        }
    }

    public class Unit
    {
        /// <summary>
        /// LANLAREL replies carry no index: @Gxx answers @Gxx,values, the form the program's
        /// LANLAREL reply parsers read.
        /// </summary>
        private static readonly string[] LANLARELTable =
        {
            "ES - 0", "VW - 1,1,1,1", "MR - 1000,1000,0,0", "OT - 1,0", "UM - 0", "OC - 100,100,100",
            "OB - 100", "BC - 0,0,0,0,0,0", "TP - 0", "WR - 0", "WM - 0", "DM - 0", "EN - 1", "HM - 0",
            "MK - 1", "DC - 0", "PI - 0,0", "SI - 0,0", "AP - 0", "FL - 0", "IC - 100,100,100", "IB - 100",
            "HU - 0", "SR - 100", "GM - 10", "DT - 10", "HE - 1", "ED - 0", "DI - 0", "SP - 0",
            "AF - 0,4,1,0,2,0,3,0,4,0,5,0,6,0", "SL - 0", "AM - 0", "LO - 0", "MD - 0", "AT - 0,0", "LM - 0",
        };

        /// <summary>
        /// FDX2 entries answer @Gxx,n with @Gxx,n,values and @Gxx with every entry in index order,
        /// the forms the program's FDX2 reply parsers read.
        /// </summary>
        private static readonly string[] FDXTable =
        {
            "SW O =", "OT O 0,27", "UM O 0", "VW O 1,1,1,1", "MR O 1000,1000,0,0", "SD O 100000,100000,0,0",
            "BC O 0,0,0,0,0,0", "TP O 0", "ES O 0", "IM O4 0", "UY O 4", "BO O 0", "EN O 1", "DM O 0",
            "DC O 0", "FA O 0", "HM O 0", "MK O 1", "DF O 0", "OG O4 1", "PI O 0,0", "SI O 0,0", "AP O 0",
            "OB O 100", "GM O 10", "OC O 100,100,100", "FL O 0", "IB O 100", "IC O 100,100,100", "HU O 0",
            "ST O 100 SSR", "DT I 10", "HE I 1", "AG I 1,2", "DU I 1", "IG I4 0", "AM O 0", "LO L 0",
            "AS A 0", "GO O 1,2", "WO O4 1", "AW I 2", "EC I 1", "VF I 0", "DI I 0", "HZ I 0",
            "AF O 0,1,1,0,2,0,3,0,4,0,5,0,6,0", "SP I 0", "CT - 0,0,0,0", "IP - @", "SB - 255,255,255,0",
            "LP - 1100,0", "CM M = ECM", "BM O 0", "BB B 0,0,0", "BT B 0", "ZP B 0", "PB O 0",
            "OP O 10000,10000,0,0", "QP O 10000,10000,0,0", "EB O 0,0,0", "WP O 1,2,3,4", "SE O 0",
            "WV O 1", "TO O 0", "TS O 0", "FW O 0", "FC O 0,0,0", "LS - 0", "LM - 0,0,0",
        };

        // LAN and RS-232C settings stay out of preset memory.
        private static readonly string[] NotInPreset = { "IP", "SB", "LP", "CT" };

        // A window pattern names the output's resolution and background and the four windows the
        // program reads back after recalling it (output to output + 3).
        private static readonly string[] OutputKeys = { "OT", "BC" };
        private static readonly string[] WindowKeys = { "OP", "QP", "EB", "WP", "SE", "WV", "TO", "TS", "FW", "FC" };

        private Model Model { get; set; }
        private string Address { get; set; }
        private List<Setting> Settings { get; set; }
        private Dictionary<string, Setting> Gets { get; set; }
        private Dictionary<string, Setting> Sets { get; set; }

        /// <summary>
        /// Values set so far, by key and index (0 for a single value); a missing one is its default.
        /// </summary>
        private Memory State { get; set; } = new Memory();
        /// <summary>
        /// Preset memories by number: name and the settings saved; window patterns by
        /// "output,pattern": the values of PatternEntries.
        /// </summary>
        private Dictionary<int, KeyValuePair<string, Memory>> Presets { get; set; } = new Dictionary<int, KeyValuePair<string, Memory>>();
        private Dictionary<string, List<string[]>> WindowPatterns { get; set; } = new Dictionary<string, List<string[]>>();

        public Unit(Model model, string address)
        {
            Model = model;
            Address = address;
            Settings = (model.IsFDX ? FDXTable : LANLARELTable).Select(row => new Setting(row)).ToList();
            Gets = Settings.ToDictionary(s => "G" + s.Key);
            Sets = Settings.ToDictionary(s => s.SetName);
        }

        /// <summary>
        /// Answers one command line and logs both. Connections run on their own threads, so the
        /// unit answers one command at a time.
        /// </summary>
        public string Handle(string command)
        {
            lock (this)
            {
                string reply;
                try
                {
                    reply = Reply(command);
                }
                catch (Exception e) when (e is FormatException || e is OverflowException)
                {
                    reply = Error(1);
                }
                Console.WriteLine($"{Address} < {command}");
                Console.WriteLine($"{Address} > {reply}");
                return reply;
            }
        }

        /// <summary>
        /// Sets and executions are answered with the exact echo; a bad parameter raises
        /// FormatException (@ERR,1), an unknown command gets @ERR,2.
        /// </summary>
        private string Reply(string command)
        {
            if (command.Length < 4 || command[0] != '@' || (command.Length > 4 && command[4] != ',')) return Error(2);
            var name = command.Substring(1, 3);
            var args = command.Length > 4 ? command.Substring(5).Split(',') : new string[0];

            switch (name)
            {
                case "GIV": return Join("@GIV", Model.ID, Model.Version);
                case "GIS": return InputStatus(args);
                case "GOS": return OutputStatus(args);
                case "GST": if (args.Length == 0) return Temperature(); break;
                case "GFS": return FanStatus();
                case "GPS": return PowerStatus();
                case "GBS": if (Model.IsFDX) return BoardStatus(args); break;
                case "GSS": if (Model.IsFDX) return SlotBoards(args); break;
                case "SPM": return SavePreset(command, args);
                case "RPM": return RecallPreset(command, args);
                case "GPN": return PresetName(args);
                case "GPD": if (!Model.IsFDX) return PresetData(args); break;
                case "RME": return CopyEDID(command, args);
                case "SWM": if (Model.IsFDX) return SaveWindowPattern(command, args); break;
                case "RWM": if (Model.IsFDX) return RecallWindowPattern(command, args); break;
                case "GDG": return Backup(args);
            }

            Setting setting;
            if (Gets.TryGetValue(name, out setting)) return Get(setting, "@" + name, args);
            if (Sets.TryGetValue(name, out setting))
            {
                Set(setting, args);
                return command;
            }
            return Error(2);
        }

        #region Settings

        private string Get(Setting setting, string head, string[] args)
        {
            if (setting.Count == "-")
            {
                if (args.Length != 0) throw new FormatException();
                return Join(head, Value(setting, 0));
            }
            if (args.Length == 1)
            {
                var index = Index(args[0], Last(setting));
                return Join(head, index, Value(setting, index));
            }
            if (args.Length != 0) throw new FormatException();
            return Join(head, Indexes(setting).SelectMany(n => Value(setting, n)));
        }

        /// <summary>
        /// A set gives the whole value, one or more (index, value) groups as in @SSW,1,3,2,4, or a
        /// value without index for every entry. Bitmap settings also take (output, bitmap, value).
        /// </summary>
        private void Set(Setting setting, string[] args)
        {
            var values = args.Select(a => Int(a).ToString()).ToArray();
            var arity = Arity(setting);
            var entries = Entries(setting.Key);
            var changes = new Dictionary<int, string[]>();

            if (setting.Count == "-")
            {
                if (values.Length != arity) throw new FormatException();
                changes[0] = values;
            }
            else if (setting.Count == "B" && values.Length == arity + 2)
            {
                var index = Index(values[0], Last(setting));
                var all = Value(setting, index).ToArray();
                Array.Copy(values, 2, all, (Index(values[1], 4) - 1) * arity, arity);
                changes[index] = all;
            }
            else if (values.Length > 0 && values.Length % (arity + 1) == 0)
            {
                for (var i = 0; i < values.Length; i += arity + 1)
                {
                    changes[Index(values[i], Last(setting))] = Fill(setting, values.Skip(i + 1).Take(arity));
                }
            }
            else if (values.Length == arity)
            {
                foreach (var n in Indexes(setting)) changes[n] = Fill(setting, values);
            }
            else
            {
                throw new FormatException();
            }

            foreach (var change in changes) entries[change.Key] = change.Value;
        }

        private string[] Value(Setting setting, int index, Memory state = null)
        {
            SortedDictionary<int, string[]> entries;
            string[] value;
            if (setting.Count == "-") index = 0;
            return (state ?? State).TryGetValue(setting.Key, out entries) && entries.TryGetValue(index, out value) ? value : Default(setting, index);
        }

        private string[] Default(Setting setting, int index)
        {
            switch (setting.Default[0])
            {
                case "=":
                    return setting.Count == "M"
                        ? Enumerable.Range(1, Model.Outputs).Select(o => Straight(o).ToString()).ToArray()
                        : new[] { Straight(index).ToString() };
                case "@":
                    return Address.Split('.');
                default:
                    return Fill(setting, setting.Default);
            }
        }

        private string[] Fill(Setting setting, IEnumerable<string> value)
        {
            return Enumerable.Repeat(value, setting.Count == "B" ? 4 : 1).SelectMany(v => v).ToArray();
        }

        private int Arity(Setting setting)
        {
            return setting.Count == "B" ? setting.Default.Length : Default(setting, 1).Length;
        }

        /// <summary>
        /// The entries a list get reports, in order. Each audio board is reported as a 12-channel
        /// board (@GSS,2 answers 2): its lip-sync entries follow the outputs, and its de-embedded
        /// channels are 301-312, then 401-412 for a second board.
        /// </summary>
        private IEnumerable<int> Indexes(Setting setting)
        {
            var audio = Enumerable.Range(0, 12 * Model.AudioBoards);
            switch (setting.Count)
            {
                case "O": case "B": return Enumerable.Range(1, Model.Outputs);
                case "I": return Enumerable.Range(1, Model.Inputs);
                case "O4": return Enumerable.Range(1, (Model.Outputs + 3) / 4);
                case "I4": return Enumerable.Range(1, (Model.Inputs + 3) / 4);
                case "M": return Enumerable.Range(1, 32);
                case "L": return Enumerable.Range(1, Model.Outputs + audio.Count());
                case "A": return Enumerable.Range(1, Model.Outputs).Concat(audio.Select(c => 301 + c / 12 * 100 + c % 12));
                default: return Enumerable.Empty<int>();
            }
        }

        /// <summary>
        /// Crosspoint memories stop at 32; other indexes are not bounded, as window numbers run past
        /// the output count.
        /// </summary>
        private int Last(Setting setting)
        {
            return setting.Count == "M" ? 32 : int.MaxValue;
        }

        private SortedDictionary<int, string[]> Entries(string key)
        {
            SortedDictionary<int, string[]> entries;
            if (!State.TryGetValue(key, out entries)) State[key] = entries = new SortedDictionary<int, string[]>();
            return entries;
        }

        private int First(string key, int index)
        {
            return Int(Value(Gets["G" + key], index)[0]);
        }

        private int Straight(int output)
        {
            return (output - 1) % Model.Inputs + 1;
        }

        #endregion

        #region Status

        /// <summary>
        /// The input routed to an output (0: none). LANLAREL has one input feeding its one output.
        /// </summary>
        private int Source(int output)
        {
            return Model.IsFDX ? First("SW", output) : 1;
        }

        private bool HasSignal(int input)
        {
            return Enumerable.Range(1, Model.Outputs).Any(o => Source(o) == input);
        }

        /// <summary>
        /// @GIS,0 (LANLAREL) or @GIS,n,0 (FDX2): video type, format, [colour,] audio and HDCP of the
        /// input, or N in every field when no crosspoint carries it.
        /// </summary>
        private string InputStatus(string[] args)
        {
            if (args.Length != (Model.IsFDX ? 2 : 1) || args.Last() != "0") throw new FormatException();
            var input = Model.IsFDX ? Index(args[0], Model.Inputs) : 1;
            var hdcp = First("HE", input) == 0 ? "OFF" : "ON";
            var fields = !HasSignal(input) ? Enumerable.Repeat("N", Model.IsFDX ? 5 : 4)
                : Model.IsFDX ? new[] { "P", "1080p60", "RGB", "LPCM", hdcp } : new[] { "P", "1080p60", "LPCM", hdcp };
            return Join("@GIS", args, fields);
        }

        /// <summary>
        /// @GOS,0 or @GOS,n,0: the output's HDCP setting, and whether the display authenticated it,
        /// which needs a routed input.
        /// </summary>
        private string OutputStatus(string[] args)
        {
            if (args.Length != (Model.IsFDX ? 2 : 1) || args.Last() != "0") throw new FormatException();
            var output = Model.IsFDX ? Index(args[0], Model.Outputs) : 1;
            var hdcp = First("EN", output) == 1;
            return Join("@GOS", args, hdcp ? "ON" : "OFF", hdcp && Source(output) > 0 ? "AUTHENTICATED" : "UNAUTHENTICATED");
        }

        private int Boards(int kind)
        {
            return kind == 0 ? Model.Inputs / 4 : kind == 1 ? Model.Outputs / 4 : Model.AudioBoards;
        }

        /// <summary>
        /// 30 degrees plus 2 for each busy channel of the board (0 input, 1 output, 2 audio): an input
        /// with a signal, a routed output, a routed unmuted output (at most 12) for the audio board.
        /// </summary>
        private int BoardTemperature(int kind, int board)
        {
            var channels = kind == 2 ? Enumerable.Range(1, Model.Outputs) : Enumerable.Range(board * 4 - 3, 4);
            var busy = channels.Count(c => kind == 0 ? HasSignal(c) : Source(c) > 0 && (kind == 1 || First("AM", c) == 0));
            return 30 + 2 * Math.Min(busy, 12);
        }

        /// <summary>
        /// The hottest input or output board; LANLAREL counts as one board with its one channel.
        /// </summary>
        private int[] Hottest()
        {
            if (!Model.IsFDX) return new[] { 0, 1, 30 + 2 * (Source(1) > 0 ? 5 : 0) };
            return new[] { 0, 1 }.SelectMany(k => Enumerable.Range(1, Boards(k)).Select(b => new[] { k, b, BoardTemperature(k, b) }))
                .OrderByDescending(t => t[2]).First();
        }

        private static int Warning(int temperature)
        {
            return temperature >= 60 ? 1 : 0;
        }

        private string Temperature()
        {
            var hottest = Hottest();
            return Model.IsFDX ? Join("@GST", hottest[0], hottest[1], hottest[2], Warning(hottest[2])) : Join("@GST", hottest[2], Warning(hottest[2]));
        }

        /// <summary>
        /// Fans run at 1000 rpm plus 50 per degree above 20 of the hottest board.
        /// </summary>
        private string FanStatus()
        {
            var rpm = (1000 + 50 * (Hottest()[2] - 20)).ToString();
            return Join("@GFS", Enumerable.Repeat(new[] { rpm, "0" }, Model.Fans).SelectMany(f => f));
        }

        /// <summary>
        /// LANLAREL: supply voltage and condition. FDX2: the condition of each supply.
        /// </summary>
        private string PowerStatus()
        {
            return Model.IsFDX ? Join("@GPS", Enumerable.Repeat("0", Model.Supplies)) : Join("@GPS", 12, 0);
        }

        /// <summary>
        /// @GBS,kind,board: temperature and condition of one board.
        /// </summary>
        private string BoardStatus(string[] args)
        {
            if (args.Length != 2) throw new FormatException();
            var kind = Int(args[0]);
            if (kind < 0 || kind > 2) throw new FormatException();
            var board = Index(args[1], Boards(kind));
            var temperature = BoardTemperature(kind, board);
            return Join("@GBS", kind, board, temperature, Warning(temperature));
        }

        /// <summary>
        /// @GSS,kind: the board fitted in each slot. Input slots hold 4-channel HDMI boards (1, or
        /// 101 on the U models); output slot 1 holds a multi-window board (106) and the other output
        /// slots scan-converter boards (5, or 105 on the U models); audio slots hold 12-channel
        /// boards (2).
        /// </summary>
        private string SlotBoards(string[] args)
        {
            if (args.Length != 1) throw new FormatException();
            var kind = Int(args[0]);
            if (kind < 0 || kind > 2) throw new FormatException();
            var board = kind == 2 ? 2 : (Model.ID.EndsWith("U") ? 100 : 0) + (kind == 1 ? 5 : 1);
            return Join("@GSS", kind, Enumerable.Range(1, Boards(kind)).Select(slot => (kind == 1 && slot == 1 ? 106 : board).ToString()));
        }

        #endregion

        #region Memories

        /// <summary>
        /// @SPM,n[,name]: saves every setting but the LAN and RS-232C ones.
        /// </summary>
        private string SavePreset(string command, string[] args)
        {
            if (args.Length < 1 || args.Length > 2) throw new FormatException();
            var number = Index(args[0], Model.Presets);
            var saved = State.Where(s => !NotInPreset.Contains(s.Key))
                .ToDictionary(s => s.Key, s => new SortedDictionary<int, string[]>(s.Value));
            Presets[number] = new KeyValuePair<string, Memory>(args.Length == 2 ? args[1] : "", saved);
            return command;
        }

        /// <summary>
        /// Restores the settings saved in a preset; recalling an empty preset is a parameter error.
        /// </summary>
        private string RecallPreset(string command, string[] args)
        {
            if (args.Length != 1 || !Presets.ContainsKey(Index(args[0], Model.Presets))) throw new FormatException();
            foreach (var key in State.Keys.Where(k => !NotInPreset.Contains(k)).ToList()) State.Remove(key);
            foreach (var saved in Presets[Int(args[0])].Value) State[saved.Key] = new SortedDictionary<int, string[]>(saved.Value);
            return command;
        }

        private string PresetName(string[] args)
        {
            if (args.Length != 1) throw new FormatException();
            var number = Index(args[0], Model.Presets);
            return Join("@GPN", number, Presets.ContainsKey(number) ? Presets[number].Key : "");
        }

        /// <summary>
        /// @GPD,n (LANLAREL): name, resolution, master frame rate, rotate, mirror, background colour,
        /// HDCP, frame lock, frame-lock input, size and position held by preset n; the frame
        /// fields follow its external sync. An empty preset reports the defaults.
        /// </summary>
        private string PresetData(string[] args)
        {
            if (args.Length != 1) throw new FormatException();
            var number = Index(args[0], Model.Presets);
            var preset = Presets.ContainsKey(number) ? Presets[number] : new KeyValuePair<string, Memory>("", new Memory());
            Func<string, string[]> saved = key => Value(Gets["G" + key], 0, preset.Value);
            var sync = Int(saved("ES")[0]);
            return Join("@GPD", number, preset.Key, saved("OT"), sync, saved("WR"), saved("WM"), saved("BC").Skip(3),
                saved("EN"), sync == 0 ? 0 : 1, sync, saved("MR"));
        }

        /// <summary>
        /// The EDID is read from the display on the output, which answers only while the output
        /// carries a signal; otherwise @ERR,4.
        /// </summary>
        private string CopyEDID(string command, string[] args)
        {
            if (args.Length != (Model.IsFDX ? 2 : 0)) throw new FormatException();
            if (!Model.IsFDX) return command;
            Index(args[1], int.MaxValue);
            return Source(Index(args[0], Model.Outputs)) > 0 ? command : Error(4);
        }

        private IEnumerable<KeyValuePair<Setting, int>> PatternEntries(int output)
        {
            return OutputKeys.Select(k => new KeyValuePair<Setting, int>(Gets["G" + k], output))
                .Concat(WindowKeys.SelectMany(k => Enumerable.Range(output, 4).Select(w => new KeyValuePair<Setting, int>(Gets["G" + k], w))));
        }

        /// <summary>
        /// @SWM,output,pattern,name (FDX2).
        /// </summary>
        private string SaveWindowPattern(string command, string[] args)
        {
            if (args.Length < 2 || args.Length > 3) throw new FormatException();
            var output = Index(args[0], Model.Outputs);
            WindowPatterns[output + "," + Index(args[1], int.MaxValue)] = PatternEntries(output).Select(e => Value(e.Key, e.Value)).ToList();
            return command;
        }

        /// <summary>
        /// @RWM,output,pattern (FDX2); recalling a pattern never saved is a parameter error.
        /// </summary>
        private string RecallWindowPattern(string command, string[] args)
        {
            List<string[]> saved;
            if (args.Length != 2 || !WindowPatterns.TryGetValue(Index(args[0], Model.Outputs) + "," + Index(args[1], int.MaxValue), out saved)) throw new FormatException();
            var entries = PatternEntries(Int(args[0])).ToList();
            for (var i = 0; i < entries.Count; i++) Entries(entries[i].Key.Key)[entries[i].Value] = saved[i];
            return command;
        }

        /// <summary>
        /// Backup memory holds the unit's settings as the set commands that restore them, dealt in
        /// turn over types 0 to BackupTypes. @GDG,GMS,t answers t, the byte and record counts of type
        /// t; @GDG,GBM,t,i answers record i, which sent back to the unit restores that setting.
        /// </summary>
        private string Backup(string[] args)
        {
            if (args.Length < 2) throw new FormatException();
            var type = Int(args[1]);
            if (type < 0 || type > Model.BackupTypes) throw new FormatException();
            var records = Settings.SelectMany(Records).Where((r, i) => i % (Model.BackupTypes + 1) == type).ToList();
            if (args[0] == "GMS" && args.Length == 2) return Join("@GDG,GMS", type, records.Sum(r => r.Length), records.Count);
            if (args[0] == "GBM" && args.Length == 3)
            {
                var index = Int(args[2]);
                if (index < 0 || index >= records.Count) throw new FormatException();
                return records[index];
            }
            throw new FormatException();
        }

        private IEnumerable<string> Records(Setting setting)
        {
            var set = "@" + setting.SetName;
            if (setting.Count == "-") return new[] { Join(set, Value(setting, 0)) };
            var arity = Arity(setting);
            return Indexes(setting).Union(Entries(setting.Key).Keys)
                .SelectMany(n => setting.Count == "B"
                    ? Enumerable.Range(1, 4).Select(b => Join(set, n, b, Value(setting, n).Skip((b - 1) * arity).Take(arity)))
                    : new[] { Join(set, n, Value(setting, n)) });
        }

        #endregion

        private static int Int(string text)
        {
            return int.Parse(text);
        }

        private static int Index(string text, int last)
        {
            var index = Int(text);
            if (index < 1 || index > last) throw new FormatException();
            return index;
        }

        private static string Error(int code)
        {
            return "@ERR," + code;
        }

        /// <summary>
        /// Joins fields with commas; a sequence of strings adds each of its items.
        /// </summary>
        private static string Join(params object[] parts)
        {
            return string.Join(",", parts.SelectMany(p => p as IEnumerable<string> ?? new[] { p.ToString() }));
        }
    }
}
