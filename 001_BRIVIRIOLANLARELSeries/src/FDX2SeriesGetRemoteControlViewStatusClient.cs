/*
 * Reads the remote-control view status of one FDX2 unit in groups, each through a query keyed
 * "VIEW_STATUS,<group>" that refreshes its values from the unit with the given ProductID. The
 * constructor must run first: it builds the query creator and records the version of the first
 * model unit. GetStatusFromUnit then reads seven groups in a fixed order and stops at the first
 * failure, so groups after it keep their previous values. The audio board group is read only for
 * versions above 1.02.
 */
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// FDX2Seriesのリモート制御画面の状態取得用通信
    /// </summary>
    public class FDX2SeriesGetRemoteControlViewStatusClient
    {
        /// <summary>モデル対応バージョン</summary>
        private string Version
        {
            // This default is always overwritten by the constructor, and IsAudioBoardUsed reads
            // this value.
            get; set;
        } = "1.00";

        /// <summary>対象の機種ID</summary>
        private string ProductID
        {
            get; set;
        }

        /// <summary>クエリ作成クラス</summary>
        private ProductModelSettingQueryCreator QueryCreator
        {
            get; set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fDX2SeriesObject">FDX2Seriesオブジェクト</param>
        /// <param name="productID">対象の機種ID</param>
        public FDX2SeriesGetRemoteControlViewStatusClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
            // First throws if ProductModelUnits is empty, so at least one unit is required, and
            // only the first unit's version decides the later checks.
            Version = fDX2SeriesObject.ProductModelUnits.First().Version;
        }

        /// <summary>
        /// 設定-状態を取得
        /// </summary>
        /// <returns>true：取得成功、false：取得失敗、状態が不明</returns>
        public bool GetStatusFromUnit()
        {

            // Each read runs only if every earlier read succeeded, so one false return skips the
            // remaining groups.
            if (!GetInputStatus())
            {
                return false;
            }

            if (!GetSinkDeviceStatus())
            {
                return false;
            }

            if (!GetFanStatus())
            {
                return false;
            }

            if (!GetPowerStatus())
            {
                return false;
            }

            if (!GetInputBoardStatus())
            {
                return false;
            }

            if (!GetOutputBoardStatus())
            {
                return false;
            }

            // This also returns true when the audio board read is skipped for older versions, so
            // those units can still report full success.
            if (!GetAudioBoardStatus())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 入力状態を取得
        /// </summary>
        /// <returns>true：送信成功、false：送信失敗、状態が不明</returns>
        public bool GetInputStatus()
        {
            var query = QueryCreator.GetQuery("VIEW_STATUS,INPUT_STATUS");
            // The result is true only when the query updated all of its values from the unit, and
            // false marks the group status as unknown.
            return query.UpdateValueAllFromUnit(ProductID);
        }

        /// <summary>
        /// シンク機器状態を取得
        /// </summary>
        /// <returns>true：送信成功、false：送信失敗、状態が不明</returns>
        public bool GetSinkDeviceStatus()
        {
            var query = QueryCreator.GetQuery("VIEW_STATUS,SINK_DEVICE_STATUS");
            return query.UpdateValueAllFromUnit(ProductID);
        }

        /// <summary>
        /// ファン状態を取得
        /// </summary>
        /// <returns>true：送信成功、false：送信失敗、状態が不明</returns>
        public bool GetFanStatus()
        {
            var query = QueryCreator.GetQuery("VIEW_STATUS,FAN_STATUS");
            return query.UpdateValueAllFromUnit(ProductID);
        }

        /// <summary>
        /// 電源状態を取得
        /// </summary>
        /// <returns>true：送信成功、false：送信失敗、状態が不明</returns>
        public bool GetPowerStatus()
        {
            var query = QueryCreator.GetQuery("VIEW_STATUS,POWER_STATUS");
            return query.UpdateValueAllFromUnit(ProductID);
        }

        /// <summary>
        /// 入力ボード状態を取得
        /// </summary>
        /// <returns>true：送信成功、false：送信失敗、状態が不明</returns>
        public bool GetInputBoardStatus()
        {
            var query = QueryCreator.GetQuery("VIEW_STATUS,INPUT_BOARD_STATUS");
            return query.UpdateValueAllFromUnit(ProductID);
        }

        /// <summary>
        /// 出力ボード状態を取得
        /// </summary>
        /// <returns>true：送信成功、false：送信失敗、状態が不明</returns>
        public bool GetOutputBoardStatus()
        {
            var query = QueryCreator.GetQuery("VIEW_STATUS,OUTPUT_BOARD_STATUS");
            return query.UpdateValueAllFromUnit(ProductID);
        }

        /// <summary>
        /// 音声ボード状態を取得
        /// </summary>
        /// <returns>true：送信成功、false：送信失敗、状態が不明</returns>
        public bool GetAudioBoardStatus()
        {
            // Older versions have no audio board group, so skipping the read counts as success and
            // not as a failure.
            if (!IsAudioBoardUsed())
            {
                return true;
            }

            var query = QueryCreator.GetQuery("VIEW_STATUS,AUDIO_BOARD_STATUS");
            return query.UpdateValueAllFromUnit(ProductID);
        }

        /// <summary>
        /// バージョンに応じ、音声ボードを取得しているかを判定
        /// </summary>
        private bool IsAudioBoardUsed()
        {
            // VersionHelper turns the version string into a number before it is compared.
            var version = VersionHelper.ConvertValue(Version);
            // The comparison is strict: a converted value of 1.03 reads the audio board, while
            // 1.02 or anything lower skips it.
            return 1.02 < version;
        }
    }
}
