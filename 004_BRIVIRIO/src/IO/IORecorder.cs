namespace BRIVIRIO.IO
{
    /// <summary>
    /// <para>拡張子の型定義。</para>
    /// <para>書式：Xxx</para>
    /// </summary>
    public enum ExtensionType
    {
        /// <summary>
        /// Txt is the only member, with value 0.
        /// </summary>
        Txt
    }

    /// <summary>
    /// <para>エラー型定義。</para>
    /// <para>このコードは整数リテラルとして解釈できます。</para>
    /// </summary>
    public enum ErrorType
    {
        // 0 parameter error
        /// <summary>
        /// 不適切なパラメータ
        /// </summary>
        ParameterError,

        // 1 unDefined
        /// <summary>
        /// この状態では未定義で動作できない
        /// </summary>
        UnDefined,

        // 2
        /// <summary>
        /// 現在できない状態
        /// </summary>
        NotCapableUseNow,

        // 3
        /// <summary>
        /// EDID読み出し失敗
        /// </summary>
        FaildEDIDRead
    }

    /// <summary>
    /// <para>接続タイプ。</para>
    /// </summary>
    public enum ConnectionType
    {
        // 0
        /// <summary>
        /// RS-232C
        /// </summary>
        RS232C,

        // 1
        /// <summary>
        /// LAN
        /// </summary>
        LAN,

        // 2
        /// <summary>
        /// USB
        /// </summary>
        USB,
    }
}
