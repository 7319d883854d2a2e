namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// 設定パスの末尾に付ける番号。LANLARELシリーズの機器は各設定を番号1に持つ。
    /// </summary>
    public static class AsideAction
    {
        /// <summary>
        /// 設定する値の番号
        /// </summary>
        public const int SET = 1;
    }

    /// <summary>
    /// 取得した値を読むパスの末尾に付ける番号。
    /// </summary>
    public static class CommandType
    {
        /// <summary>
        /// 取得コマンドで読んだ値の番号
        /// </summary>
        public const int GetGV = 1;
    }
}
