/*
 * Models one named group of displays arranged as a video wall, delegating its layout, monitor IDs,
 * unit IDs and link state to the MultiDisplayMonitorCollection in Monitors. Setting Name or
 * AspectMode raises an event, and ToString writes the tagged, comma-separated text that Parse
 * reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class MultiDisplayGroup
    {
        #region 非公開 プロパティ
        VideoWallAspectMode _AspectMode { get; set; } = VideoWallAspectMode.Full;
        #endregion

        #region プロパティ
        public string ID { get; private set; }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                // Raised on every assignment, even with an unchanged value; during construction no
                // handler is attached yet, so the initial name notifies nobody.
                NameChanged?.Invoke(this, Name);
            }
        }
        string _Name { get; set; }

        /// <summary>
        /// 横方向にいくつディスプレイが並んでいるか
        /// 1始まり
        /// </summary>
        public int Horizontal => Monitors.HorizontalCount;
        /// <summary>
        /// 縦方向にいくつディスプレイが並んでいるか
        /// 1始まり
        /// </summary>
        public int Vertical => Monitors.VerticalCount;

        public bool VerticalMounting => Monitors.MountingAngle == Rotate.Deg90;

        public List<string> MonitorIDs => Monitors.IDs;

        public List<MultiDisplayUnitID> UnitIDs => Monitors.UnitIDs;

        public MultiDisplayMonitorCollection Monitors { get; private set; }
        public bool OneDisplayOneVideoOutputMode { get;  set; }

        public bool LinkComplete
        {
            get
            {
                if(Monitors is null) return false;
                return Monitors.LinkComplete;
            }
        }

        public VideoWallAspectMode AspectMode
        {
            get { return _AspectMode; }
            set
            {
                var old = _AspectMode;
                _AspectMode = value;
                // Fires on every set with both previous and new mode, even when they are equal.
                AspectModeChanged?.Invoke(this, new AspectModeChangedEventArgs(old,value));
            }
        }
        #endregion

        #region 公開 イベント
        public event EventHandler<AspectModeChangedEventArgs> AspectModeChanged;
        public event EventHandler<string> NameChanged;
        #endregion

        #region コンストラクタ
        public MultiDisplayGroup(string name)
        {
            Name = name;
            // The public constructor leaves ID null; only the internal constructor used by Parse
            // assigns one.
            Monitors = MultiDisplayMonitorCollection.Empty;
            Monitors.Subscribe(this);
        }

        internal MultiDisplayGroup(string name, MultiDisplayMonitorCollection monitors)
        {
            // A fresh GUID in the 32-hex-digit "N" format, so every parse produces a new ID.
            ID = Guid.NewGuid().ToString("N");
            Name = name;
            Monitors = monitors;
            Monitors.Subscribe(this);
        }
        #endregion

        #region 公開 メソッド
        public bool Contains(string id)
        {
            if(MonitorIDs is null)
            {
                // Callers such as the group collection's Search receive this exception rather than
                // a false result when no ID list exists.
                throw new InvalidOperationException();
            }
            return MonitorIDs.Contains(id);
        }
        
        public bool ContainsIPAddress(string hostname)
        {
            // Exact string comparison, so a host name matches only a unit whose IPAddress has that
            // same spelling.
            if (UnitIDs.Any(s => s.IPAddress == hostname)) return true;
            return false;
        }

        public void Clear(string id)
        {
            Monitors.ClearTag(id);
        }

        public override string ToString()
        {
            return $"{"[GroupName]"}," + Name + $",{"[Monitors]"}," + Monitors.ToString();
        }
        public static MultiDisplayGroup Parse(string text)
        {
            string[] parameterAll = new string[256];
            // The returned length is used as the count of filled parameters; index 0 is expected
            // to hold the [GroupName] tag, putting the name at index 1.
            var length = StringFormat.GetParameterString(text, ref parameterAll, 0);
            var groupName = parameterAll[1];
            var monitorStartIndex = 0;
            // Scans all 256 slots and keeps the last [Monitors] marker; with no marker the start
            // stays 0 and the whole list goes to the monitor parser.
            for (int i = 0; i <= parameterAll.Count() - 1; i++)
            {
                if (parameterAll[i] == $"{"[Monitors]"}")
                {
                    monitorStartIndex = i + 1;
                }
            }
            // Example: "[GroupName],G1,[Monitors],a,b" gives length 5, marker at 2, start 3, so
            // Take(2) rejoins "a,b".
            var monitors = MultiDisplayMonitorCollection.Parse(string.Join(",", parameterAll.Skip(monitorStartIndex).Take(length - monitorStartIndex)));
            return new MultiDisplayGroup(groupName, monitors);
        }
        #endregion
    }
}
