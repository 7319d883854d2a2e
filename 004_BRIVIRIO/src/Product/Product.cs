using BRIVIRIO.ExternalCommand;

namespace BRIVIRIO.Product
{
    /// <summary>
    /// 出力型種類。
    /// </summary>
    public enum OutputType
    {
        /// <summary>
        /// Video = 0, Audio = 1.
        /// </summary>
        Video,
        Audio
    }

    /// <summary>
    /// コード実行条件の種類。
    /// </summary>
    public enum ExecutionConditionType
    {
        /// <summary>
        /// コマンド
        /// </summary>
        Command
        ,
        /// <summary>
        /// 電源オン
        /// </summary>
        PowerOn
        ,
        /// <summary>
        /// 電源オフ
        /// </summary>
        PowerOff
        ,
        /// <summary>
        /// 映像
        /// </summary>
        Video
        ,
        /// <summary>
        /// 音声
        /// </summary>
        Audio
        ,
        /// <summary>
        /// ウィンドウ
        /// </summary>
        Window
        ,
        /// <summary>
        /// ウィンドウ パターン
        /// </summary>
        WindowPattern
        ,
        /// <summary>
        /// スイッチャディスプレイ
        /// </summary>
        Display
    }

    /// <summary>
    /// 製品モデルの機能の変更種別
    /// </summary>
    public enum InFirmwareVersionFunctionEventType
    {
        /// <summary>
        /// 機能を追加したことを表す型。
        /// </summary>
        Add
        ,
        /// <summary>
        /// 機能を除外することを表す型。
        /// </summary>
        Remove
            ,
        /// <summary>
        /// 機能を置き換えることを表す型。
        /// </summary>
        Replace
    }
}
