namespace BRIVIRIO.Command
{
    /// <summary>
    /// Produces the reply to one command string and exposes the product ID and the command format
    /// used to answer it.
    /// </summary>
    public interface IResponse
    {
        /// <summary>
        /// 製品IDを取得します。
        /// </summary>
        string ProductID { get; }
        /// <summary>
        /// コマンド形式を取得します。
        /// </summary>
        string CommandFormat { get; }

        /// <summary>
        /// IDKコマンドを応答する。
        /// </summary>
        ReceivedBRIVIRIOCommandResult Response(string brivirioCommand);
    }
}
