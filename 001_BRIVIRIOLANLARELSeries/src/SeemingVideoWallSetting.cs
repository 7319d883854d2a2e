/*
 * Stores each unit's seeming video wall position and size, meaning the values without bezel
 * effect, keyed by the unit's ID string. It also turns one setting into dot-separated text and
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class SeemingVideoWallSettingGroup
    {
        private Dictionary<string, SeemingVideoWallSetting> dictionary = new Dictionary<string, SeemingVideoWallSetting>();

        public void Add(SeemingVideoWallSetting setting)
        {
            // Adding a setting for an ID that is already stored replaces the old one, so the
            // latest setting for each unit wins.
            this.dictionary[setting.UnitID.ID] = setting;
        }

        public SeemingVideoWallSetting Search(string id)
        {
            // The dictionary indexer throws KeyNotFoundException for an ID that was never added.
            return this.dictionary[id];
        }
    }

    public class SeemingVideoWallSetting
    {
        public MultiDisplayUnitID UnitID { get; private set; }

        public VideoPosition Position { get; private set; }

        public VideoSize Size { get; private set; }

        /// <summary>
        /// 見かけ上のポジションとサイズ(　ベゼル影響除外　)
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="position"></param>
        /// <param name="size"></param>
        public SeemingVideoWallSetting(MultiDisplayUnitID unitID, VideoPosition position, VideoSize size)
        {
            this.UnitID = unitID;
            this.Position = position;
            this.Size = size;
        }

        public override string ToString()
        {
            return this.UnitID.ToString() + "." + this.Position.ToString() + "." + this.Size.ToString();
        }

        public static SeemingVideoWallSetting Parse(string text)
        {
            // The text is split at every dot into ID, position and size parts, so none of the
            // three parts may contain a dot of its own. Any part after the third is ignored.
            string[] texts = text.Split('.');
            string joinedID = string.Join(".", texts[0].Split('.'));
            string joinedPosition = string.Join(",", texts[1].Split(','));
            string joinedSize = string.Join(",", texts[2].Split(','));
            try
            {
                MultiDisplayUnitID id = MultiDisplayUnitID.Parse(joinedID);
                VideoPosition position = VideoPosition.Parse(joinedPosition);
                VideoSize size = VideoSize.Parse(joinedSize);
                return new SeemingVideoWallSetting(id, position, size);
            }
            catch (ArgumentException ex)
            {
                throw ex;
            }
        }
    }
}
