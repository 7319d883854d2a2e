/*
 * Writes and reads the mute and lip-sync audio settings of an output channel on FDX2-series units.
 * Each write looks up an updater by a setting key and sends the value to the first unit ID only.
 * Each read looks up a query by the same key and fetches the value by product ID. GetStatus
 * combines both reads into one flag.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
	/// OutputChannel番号のなかで共通なSetting項目を設定するクラス
    /// </summary>
    public class FDX2SeriesAudioOutputController : FDX2SeriesMenuSettingsController
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="unitIDs">各々の液晶モニターをユニット番号や設置場所の番号で指定する</param>
        public FDX2SeriesAudioOutputController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject) : base(unitIDs, videoWallConfiguratorObject)
        {
        }
        #region Writeメソッド

        public void SetOutputMute(int outputChannel, int mute)
        {
            // The key string selects which updater handles the write, and GetOutputMute queries
            // with the same key, so the two must stay in step.
            var updater = UpdaterCreator.GetUpdater("OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE");
            // Only the first of the controller's unit IDs receives the write, and First throws if
            // that collection is empty.
            var unitID = UnitIDs.First();
            updater.FDX2SeriesOutputChannelUpdate(unitID, outputChannel, mute);
        }

        public void SetOutputLipSync(int outputChannel, int outputLipSync)
        {
            var updater = UpdaterCreator.GetUpdater("OUTPUT_AUDIO_SETTINGS,OUTPUT_LIP_SYNC");
            var unitID = UnitIDs.First();
            updater.FDX2SeriesOutputChannelUpdate(unitID, outputChannel, outputLipSync);
        }
        #endregion

        #region Readメソッド

        /// <summary>
        /// 現在の設定値を返す
        /// </summary>
        /// <param name="number"></param>
        public bool GetStatus(int number)
        {
            // Mute is read before lip sync, and a false mute result returns at once without
            // reading lip sync. The method returns true only when both reads return true.
            if (!GetOutputMute(number))
            {
                return false;
            }
            if(!GetOutputLipSync(number))
            {
                return false;
            }
            return true;
        }

        public bool GetOutputMute(int number)
        {
            var query = QueryCreator.GetQuery("OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE");
            // Returns whatever UpdateValueFromUnit reports for this channel. The unit is addressed
            // by product ID here, while writes use a unit ID.
            return query.UpdateValueFromUnit(GetProductID(), number);
        }

        public bool GetOutputLipSync(int number)
        {
            var query = QueryCreator.GetQuery("OUTPUT_AUDIO_SETTINGS,OUTPUT_LIP_SYNC");
            return query.UpdateValueFromUnit(GetProductID(), number);
        }

        #endregion
    }
}
