using BRIVIRIO.Command;
using BRIVIRIO.ExternalCommand;
using BRIVIRIO.IO;

namespace BRIVIRIO
{
    #region BRIVIRIOCommand型定義

    /// <summary>
    /// <para>IDKコマンドエラーコード。</para>
    /// <para>このコードは整数リテラルとして解釈できます。</para>
    /// </summary>    
    public enum BRIVIRIOCommandErrorCode
    {

        // -3 undifined error
        /// <summary>
        /// 未定義エラー
        /// </summary>
        UNDIFINED_ERROR = -3,

        // -2 connection timeout
        /// <summary>
        /// 接続タイムアウト
        /// </summary>
        CONNECTION_TIMEOUT = -2,

        // -1 connection error
        /// <summary>
        /// 接続エラー
        /// </summary>
        CONNECTION_ERROR = -1,

        // 0 success
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,

        // 1 parameter error
        /// <summary>
        /// パラメータエラー
        /// </summary>
        PARAMETER_ERROR = 1,

        // 2 undefined command
        /// <summary>
        /// 未定義コマンド
        /// </summary>
        UNDEFINED_COMMAND = 2,

        // 3 unavailable command
        /// <summary>
        /// 無効コマンド
        /// </summary>
        UNAVAILABLE_COMMAND = 3,

        // 5 command unregistered
        /// <summary>
        /// 未登録コマンド
        /// </summary>
        UNREGISTERED_COMMAND = 5,

        // 6 during execution command
        /// <summary>
        /// コマンド実行中
        /// </summary>
        DURING_EXECUTION_COMMMAND = 6,

        // 7 failed automatic measurement
        /// <summary>
        /// 自動測定できない状態
        /// </summary>
        FAILED_AUTOMATIC_MEASUREMENT = 7,

        // 8 failed loading edid
        /// <summary>
        /// EDID読み出し状態
        /// </summary>
        FAILED_LOADING_EDID = 8,

        // 10 stop condition
        /// <summary>
        /// 停止状態(CEC_COMMの場合は、バイトアロケーションエラー)
        /// </summary>
        STOP_CONDITION = 10,

        // 11 retry over
        /// <summary>
        /// リトライオーバー
        /// </summary>
        RETRY_OVER = 11,

        // 12 PJLink password didn't match
        /// <summary>
        /// PJLink パスワード不一致
        /// </summary>
        PJLink_PASSWORD_DIDNOT_MATCH = 12,

        // 13 reserverd memory size in captureing
        /// <summary>
        /// キャプチャ中メモリ予約サイズ超過
        /// </summary>
        RESERVERD_MEMORY_SIZE_IN_CAPTUREING = 13,

        // 14 failed captureing
        /// <summary>
        /// キャプチャ失敗
        /// </summary>
        FAILED_CAPTUREING = 14,

        // 15 Front key off
        /// <summary>
        /// フロントキー　オフ
        /// </summary>
        FRONT_KEY_OFF = 15,
    }
    #endregion
}
