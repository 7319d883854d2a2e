/*
 * Holds a grid of MultiDisplayMonitor screens, indexed from 1 by column and row over a 0-based
 * array, and keeps bezel type, bezel use and mounting angle uniform across them. Each screen is
 * subscribed to this collection, and this collection listens to each screen's tag and bezel
 * events. A tag change is forwarded as InnerTagChanged, and a bezel change on one screen is copied
 * to the other screens. Resize rebuilds the grid from fresh screens and rewires those handlers.
 * ToString and Parse write and read the counts, followed by one "[Monitor]" section per screen in
 * column-major order.
 */
#pragma warning disable CA1724 // Type name conflicts with namespace name

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class MultiDisplayMonitorCollection
    {
        private MultiDisplayMonitor[,] Monitors { get; set; }
        /// <summary>
        /// These hold the last bezel type and use flag pushed to the screens; ChangeBezelType and
        /// ChangeBezelUsed compare against them and return early when nothing changes.
        /// </summary>
        private BezelType _BezelType { get; set; } = BezelType.MiliMeter;
        private bool _IsBezelUsed { get; set; } = false;
        /// <summary>
        /// Set by Subscribe; screens read its output mode when computing offsets, so it must be set
        /// before any coordinate conversion.
        /// </summary>
        public MultiDisplayGroup Parent { get; private set; }
        public int HorizontalCount { get { return GetLength(0); } }
        public int VerticalCount { get { return GetLength(1); } }
        public Rotate MountingAngle { get; private set; }
        /// <summary>
        /// IDs of tagged screens in column-major order, (1,1), (1,2) and so on, then (2,1).
        /// Untagged screens are skipped because reading their ID would throw. LinkTags fills row by
        /// row instead, so on a grid with more than one row and more than one column the two orders
        /// differ.
        /// </summary>
        public List<string> IDs
        {
            get
            {
                List<string> result = new List<string>();
                for (int h = 0; h <= HorizontalCount - 1; h++)
                {
                    for (int v = 0; v <= VerticalCount - 1; v++)
                    {
                        MultiDisplayMonitor monitor = Monitors[h, v];
                        if (monitor.Tag != null)
                        {
                            result.Add(monitor.ID);
                        }
                    }
                }
                return result;
            }
        }
        public List<MultiDisplayUnitID> UnitIDs => GetLinkedUnitIDs();
        /// <summary>
        /// Builds a new read-only snapshot on each read, pairing each tagged screen's tag with its
        /// grid position, in the same order as IDs.
        /// </summary>
        public ReadOnlyCollection<MultiDisplayMonitorPosition> MultiDisplayMonitorPositions
        {
            get
            {
                List<MultiDisplayMonitorPosition> result = new List<MultiDisplayMonitorPosition>();
                for (int h = 0; h <= HorizontalCount - 1; h++)
                {
                    for (int v = 0; v <= VerticalCount - 1; v++)
                    {
                        MultiDisplayMonitor monitor = Monitors[h, v];
                        if (monitor.Tag != null)
                        {
                            MultiDisplayUnitID multiDisplayUnitID = monitor.Tag;
                            VideoWallPosition position = monitor.Position;
                            result.Add(new MultiDisplayMonitorPosition(multiDisplayUnitID, position));
                        }
                    }
                }
                return new ReadOnlyCollection<MultiDisplayMonitorPosition>(result);
            }
        }
        /// <summary>
        /// False as soon as any cell is untagged; true only when every screen has a tag.
        /// </summary>
        public bool LinkComplete
        {
            get
            {
                int h = 0;
                for (; h <= HorizontalCount - 1; h++)
                {
                    int v = 0;
                    for (; v <= VerticalCount - 1; v++)
                    {
                        if (Monitors[h, v].Tag == null)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// Reports the grid counts as seen after mounting: at 90 or 270 degrees the counts swap, so
        /// a 2 by 3 grid reports VideoWallType(3, 2). Any other angle value throws
        /// NotImplementedException.
        /// </summary>
        public VideoWallType CorrectVideoWallType
        {
            get
            {
                switch (MountingAngle)
                {
                    case global::BRIVIRIO.Rotate.Deg0:
                    case global::BRIVIRIO.Rotate.Deg180:
                        return new VideoWallType(HorizontalCount, VerticalCount);
                    case global::BRIVIRIO.Rotate.Deg90:
                    case global::BRIVIRIO.Rotate.Deg270:
                        return new VideoWallType(VerticalCount, HorizontalCount);
                    default:
                        throw new NotImplementedException();
                }
            }
        }
        public event EventHandler SizeChanged;
        public event EventHandler<InnerTagChangedEventArgs> InnerTagChanged;
        public event EventHandler MountingAngleChanged;

        /// <summary>
        /// Counts below 1 throw ArgumentException. Each screen gets its 1-based position and this
        /// collection as parent before the event handlers are attached.
        /// </summary>
        public MultiDisplayMonitorCollection(int horizontalCount, int verticalCount)
        {
            if (horizontalCount < 1 || verticalCount < 1)
            {
                throw new ArgumentException();
            }
            Monitors = new MultiDisplayMonitor[horizontalCount, verticalCount];
            for (int i = 0; i < horizontalCount; i++)
            {
                int h = i + 1;
                for (int j = 0; j < verticalCount; j++)
                {
                    int v = j + 1;
                    Monitors[i, j] = new MultiDisplayMonitor(new VideoWallPosition(h, v));
                    Monitors[i, j].Subscribe(this);
                }
            }
            SetEventHandlerToMonitors();
        }
        /// <summary>
        /// 1-based: this[1, 1] is Monitors[0, 0]. Zero, or an index past the count, throws
        /// IndexOutOfRangeException.
        /// </summary>
        public MultiDisplayMonitor this[int horizontal, int vertical]
        {
            get
            {
                return Monitors[horizontal - 1, vertical - 1];
            }
        }
        public void Subscribe(MultiDisplayGroup parent)
        {
            Parent = parent;
        }
        /// <summary>
        /// The new grid is built from fresh screens, so all tags, sizes and bezels are lost, while
        /// the mounting angle is kept; listeners get a Reset before SizeChanged. Bezels are reset
        /// before the handlers are attached so the reset raises no per-screen events.
        /// </summary>
        public void Resize(int horizontalCount, int verticalCount)
        {
            MultiDisplayMonitor[,] resizedMonitors = GetMonitors(horizontalCount, verticalCount);
            Monitors = resizedMonitors;
            RaiseInnerTagChangedOfResetAction();
            // ChangeBezelType and ChangeBezelUsed touch the screens only when the stored value
            // differs. So if the type was already millimetres or the flag already false, the fresh
            // screens keep their own default bezels.
            ChangeBezelType(BezelType.MiliMeter);
            ChangeBezelUsed(false);
            SetEventHandlerToMonitors();
            SizeChanged?.Invoke(this, new EventArgs());
        }
        /// <summary>
        /// Scans the whole grid without stopping, so if several screens carry the same ID, the last
        /// one in column-major order is returned. Returns null when none matches.
        /// </summary>
        public MultiDisplayMonitor Search(string id)
        {
            MultiDisplayMonitor result = null;
            for (int h = 0; h <= HorizontalCount - 1; h++)
            {
                for (int v = 0; v <= VerticalCount - 1; v++)
                {
                    if (Monitors[h, v].Tag != null && Monitors[h, v].ID == id)
                    {
                        result = Monitors[h, v];
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Clears every screen carrying the ID, not just the first; each clearing raises
        /// InnerTagChanged as a Replace with a null tag.
        /// </summary>
        public void ClearTag(string id)
        {
            for (int i = 0; i <= HorizontalCount - 1; i++)
            {
                for (int j = 0; j <= GetLength(1) - 1; j++)
                {
                    if (Monitors[i, j].Tag != null && Monitors[i, j].ID == id)
                    {
                        Monitors[i, j].Tag = null;
                    }
                }
            }
        }
        /// <summary>
        /// Assigns null to every screen, untagged ones included, so InnerTagChanged fires once per
        /// cell.
        /// </summary>
        public void ClearTagAll()
        {
            for (int i = 0; i <= HorizontalCount - 1; i++)
            {
                for (int j = 0; j <= VerticalCount - 1; j++)
                {
                    Monitors[i, j].Tag = null;
                }
            }
        }
        /// <summary>
        /// Hands out tags row by row: on a 2 by 2 grid the order is (1,1), (2,1), (1,2), (2,2).
        /// Extra tags are ignored; with too few, the remaining screens keep whatever tag they had.
        /// After the list runs out, break leaves only the inner loop, but every later row breaks at
        /// once too.
        /// </summary>
        public void LinkTags(IEnumerable<MultiDisplayUnitID> tags)
        {
            List<MultiDisplayUnitID> list = tags.ToList();
            int num = 0;
            for (int v = 0; v <= VerticalCount - 1; v++)
            {
                for (int h = 0; h <= HorizontalCount - 1; h++)
                {
                    if (list.Count <= num)
                    {
                        break;
                    }
                    Monitors[h, v].Tag = list[num];
                    num++;
                }
            }
        }
        /// <summary>
        /// Does nothing for the current angle. Otherwise it sets the angle on every screen before
        /// storing it and raising MountingAngleChanged, so listeners see the screens already
        /// turned.
        /// </summary>
        public void Rotate(Rotate degree)
        {
            if (MountingAngle == degree)
            {
                return;
            }
            for (int i = 0; i <= HorizontalCount - 1; i++)
            {
                for (int j = 0; j <= VerticalCount - 1; j++)
                {
                    Monitors[i, j].MountingAngle = degree;
                }
            }
            MountingAngle = degree;
            MountingAngleChanged?.Invoke(this, new EventArgs());
        }
        /// <summary>
        /// Replaces the tag of every screen whose current tag has this IP address. The resolution
        /// is saved and written back because the Tag setter resets it to the model default. Screens
        /// with a null or empty address never match, so an empty ipAddress changes nothing.
        /// </summary>
        public void MatchTarget(string ipAddress, MultiDisplayUnitID newID)
        {
            for (int h = 0; h <= HorizontalCount - 1; h++)
            {
                for (int v = 0; v <= VerticalCount - 1; v++)
                {
                    if (Monitors[h, v].Tag == null) continue;
                    string targetIPAddress = Monitors[h, v].Tag.IPAddress;
                    if(string.IsNullOrEmpty(targetIPAddress)) continue;
                    if (targetIPAddress != ipAddress) continue;
                    ResolutionType resolution = Monitors[h, v].Resolution;
                    Monitors[h, v].Tag = newID;
                    Monitors[h, v].Resolution = resolution;
                }
            }
        }
        /// <summary>
        /// Same replacement as MatchTarget, but matching on the tag's ID, so newID both selects the
        /// screens and becomes their new tag.
        /// </summary>
        public void MatchTargetFromID(MultiDisplayUnitID newID)
        {
            for (int h = 0; h <= HorizontalCount - 1; h++)
            {
                for (int v = 0; v <= VerticalCount - 1; v++)
                {
                    if (Monitors[h, v].Tag == null) continue;
                    string targetIDAddress = Monitors[h, v].Tag.ID;
                    if(string.IsNullOrEmpty(targetIDAddress)) continue;
                    if (targetIDAddress != newID.ID) continue;
                    ResolutionType resolution = Monitors[h, v].Resolution;
                    Monitors[h, v].Tag = newID;
                    Monitors[h, v].Resolution = resolution;
                }
            }
        }
        /// <summary>
        /// The stored flag is updated before the loop, so a call that re-enters through
        /// ChangeUsedBezel with the same value stops at the guard.
        /// </summary>
        public void ChangeBezelUsed(bool used)
        {
            if (_IsBezelUsed == used)
            {
                return;
            }
            _IsBezelUsed = used;
            for (int i = 0; i <= HorizontalCount - 1; i++)
            {
                for (int j = 0; j <= VerticalCount - 1; j++)
                {
                    Monitors[i, j].Bezel.IsUsed = used;
                }
            }
        }
        /// <summary>
        /// Gives every screen an empty bezel of the new type, except multiDisplayMonitor.
        /// ChangeBezel passes the sender here, so the bezel just set on it survives. The type is
        /// stored before the loop, so a re-entrant call with the same type returns at once.
        /// </summary>
        public void ChangeBezelType(BezelType type, MultiDisplayMonitor multiDisplayMonitor = null)
        {
            if (_BezelType == type)
            {
                return;
            }
            _BezelType = type;
            for (int i = 0; i <= HorizontalCount - 1; i++)
            {
                for (int j = 0; j <= VerticalCount - 1; j++)
                {
                    if (!Monitors[i, j].Equals(multiDisplayMonitor))
                    {
                        Monitors[i, j].Bezel = Bezel.CreateEmpty(type);
                    }
                }
            }
        }
        /// <summary>
        /// Attaches the tag and bezel handlers to the current grid; it runs after construction and
        /// again after Resize, because the fresh screens start without them.
        /// </summary>
        private void SetEventHandlerToMonitors()
        {
            int h = 0;
            for (; h <= HorizontalCount - 1; h++)
            {
                int v = 0;
                for (; v <= VerticalCount - 1; v++)
                {
                    Monitors[h, v].TagChanged += RaiseItemChanged;
                    Monitors[h, v].UseBezelChanged += ChangeUsedBezel;
                    Monitors[h, v].BezelChanged += ChangeBezel;
                }
            }
        }
        /// <summary>
        /// Forwards a screen's tag change as a Replace carrying the screen's current tag, which is
        /// null after a clear.
        /// </summary>
        private void RaiseItemChanged(object sender, MultiDisplayUnitID id)
        {
            MultiDisplayMonitor collection = (MultiDisplayMonitor)sender;
            InnerTagChanged?.Invoke(this, new InnerTagChangedEventArgs(InnerTagChangedAction.Replace, collection.Tag));
        }
        private void RaiseInnerTagChangedOfResetAction()
        {
            if (InnerTagChanged != null)
            {
                InnerTagChanged(this, new InnerTagChangedEventArgs(InnerTagChangedAction.Reset, null));
            }
        }
        /// <summary>
        /// Writes the counts, then one "[Monitor]," section per screen, columns outer and rows
        /// inner. A 1 by 2 grid gives "1,2,[Monitor],&lt;screen 1,1&gt;,[Monitor],&lt;screen
        /// 1,2&gt;". Parse reads the sections back in the same order.
        /// </summary>
        public override string ToString()
        {
            string text = HorizontalCount.ToString() + "," + VerticalCount.ToString();
            for (int h = 1; h <= HorizontalCount; h++)
            {
                for (int v = 1; v <= VerticalCount; v++)
                {
                    string target = string.IsNullOrEmpty(text) ? string.Empty : ",";
                    text = text + target + "[Monitor]," + this[h, v].ToString();
                }
            }
            return text;
        }
        /// <summary>
        /// Builds a new 1 by 1 collection on every read, not a shared instance.
        /// </summary>
        public static MultiDisplayMonitorCollection Empty => new MultiDisplayMonitorCollection(1, 1);
        /// <summary>
        /// Non-integer counts throw InvalidCastException; counts below 1 throw ArgumentException
        /// from the constructor.
        /// </summary>
        public static MultiDisplayMonitorCollection Parse(string text)
        {
            string[] arr = new string[256];
            int length = StringFormat.GetParameterString(text, ref arr, 0);
            //MultiCount
            if (!int.TryParse(arr[0], out int horizontalCount))
            {
                throw new InvalidCastException();
            }
            if (!int.TryParse(arr[1], out int verticalCount))
            {
                throw new InvalidCastException();
            }

            var result = new MultiDisplayMonitorCollection(horizontalCount, verticalCount);

            // Holds the index of every "[Monitor]" marker, followed by the field count as an end
            // sentinel, so each section runs from one marker to the next. With markers at 2 and 17
            // and 32 fields, the list is [2, 17, 32]: the first screen gets fields 3 to 16 and the
            // second gets fields 18 to 31.
            List<int> list = new List<int>();
            for (int i = 0; i <= length - 1; i++)
            {
                if (arr[i] == "[Monitor]")
                {
                    list.Add(i);
                }
            }
            list.Add(length);
            List<MultiDisplayMonitor> parsedMonitors = new List<MultiDisplayMonitor>();
            for (int i = 0; i <= list.Count - 2; i++)
            {
                int skip = list[i] + 1;
                int take = list[i + 1];
                string[] array2 = arr.Skip(skip).Take(take - skip).ToArray();
                var monitor = MultiDisplayMonitor.Parse(String.Join(",", array2));
                parsedMonitors.Add(monitor);
            }
            // Sections are assigned in the column-major order ToString wrote them. Fewer sections
            // than cells makes parsedMonitors[n] throw ArgumentOutOfRangeException, and extra
            // sections are ignored. Tag is copied before Resolution so the parsed resolution is
            // not lost to the Tag setter's default.
            int n = 0;
            int h = 1;
            for (; h <= horizontalCount; h++)
            {
                int v = 1;
                for (; v <= verticalCount; v++)
                {
                    //Size, Position, Bezel, Tag, Resolution
                    result[h, v].Width = parsedMonitors[n].Width;
                    result[h, v].Height = parsedMonitors[n].Height;
                    result[h, v].Position = parsedMonitors[n].Position;
                    result[h, v].Bezel = parsedMonitors[n].Bezel;
                    result[h, v].Tag = parsedMonitors[n].Tag;
                    result[h, v].Resolution = parsedMonitors[n].Resolution;
                    n++;
                }
            }
            return result;
        }
        /// <summary>
        /// Accepts only dimension 0 (columns) and dimension 1 (rows).
        /// </summary>
        private int GetLength(int dimension)
        {
            if (dimension != 0 && dimension != 1)
            {
                throw new ArgumentException();
            }
            return Monitors.GetLength(dimension);
        }
        /// <summary>
        /// Builds fresh screens with 1-based positions, the current mounting angle and this
        /// collection as parent. Event handlers are left for SetEventHandlerToMonitors.
        /// </summary>
        private MultiDisplayMonitor[,] GetMonitors(int horizontalCount, int verticalCount)
        {
            MultiDisplayMonitor[,] newMonitors = new MultiDisplayMonitor[horizontalCount, verticalCount];
            for (int i = 1; i <= horizontalCount; i++)
            {
                for (int j = 1; j <= verticalCount; j++)
                {
                    int h = i - 1;
                    int v = j - 1;
                    newMonitors[h, v] = new MultiDisplayMonitor(i, j);
                    newMonitors[h, v].MountingAngle = MountingAngle;
                    newMonitors[h, v].Subscribe(this);
                }
            }
            return newMonitors;
        }
        /// <summary>
        /// Tags of tagged screens, in the same column-major order as IDs.
        /// </summary>
        private List<MultiDisplayUnitID> GetLinkedUnitIDs()
        {
            List<MultiDisplayUnitID> result = new List<MultiDisplayUnitID>();
            for (int h = 0; h <= HorizontalCount - 1; h++)
            {
                for (int v = 0; v <= VerticalCount - 1; v++)
                {
                    MultiDisplayMonitor monitor = Monitors[h, v];
                    if (monitor.Tag != null)
                    {
                        result.Add(monitor.Tag);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// A screen toggled its bezel use, so the new flag is spread to all screens.
        /// </summary>
        private void ChangeUsedBezel(object sender, Bezel bezel)
        {
            ChangeBezelUsed(bezel.IsUsed);
        }
        /// <summary>
        /// A screen received a new bezel: its type is spread to the other screens, leaving the
        /// sender unchanged, then its use flag goes to all screens.
        /// </summary>
        private void ChangeBezel(object sender, ChangeBezelEventArgs e)
        {
            ChangeBezelType(e.NewBezel.Type, (MultiDisplayMonitor)sender);
            ChangeBezelUsed(e.NewBezel.IsUsed);
        }
    }
}
