namespace BRIVIRIO
{
    /// <summary>
    /// Values are implicit from 0 in declaration order, so inserting a member shifts the values of
    /// the ones after it.
    /// </summary>
    public enum ApplicationModeType
    {
        /// <summary>
        /// エディットモード
        /// </summary>
        Edit,
        /// <summary>
        /// 同期モード
        /// </summary>
        Synchronize,
        /// <summary>
        /// エミュレートモード
        /// </summary>
        Emulate,
    }
}
