/*
 * Pairs a received command string with the error code that came from handling it. The response
 * classes return one for success and one for each rejection. Both properties have private setters
 * and are assigned only in the constructor, so a result does not change after it is created.
 */
namespace BRIVIRIO.Command
{
    /// <summary>
    /// IDK受信コマンドの実施結果のクラス
    /// </summary>
    public class ReceivedBRIVIRIOCommandResult
    { 
        //============================================================
        // フィールド
        //============================================================
        #region private

        #endregion

        //============================================================
        // プロパティ
        //============================================================
        #region public
        /// <summary>
        /// 受信したコマンド
        /// </summary>
        public string ReceivedMessage { get; private set; }
        /// <summary>
        /// エラーコード
        /// </summary>
        public BRIVIRIOCommandErrorCode ErrorCode { get; private set; }
        #endregion

        //============================================================
        // プロパティ
        //============================================================
        #region public

        #endregion

        //============================================================
        // メソッド(public)
        //============================================================
        #region public

        #endregion

        //============================================================
        // コンストラクター
        //============================================================
        #region constructor
        /// <param name="receivedMessage">IDKコマンド</param>
        /// <param name="errorCode">実施結果</param>

        public ReceivedBRIVIRIOCommandResult(string receivedMessage,BRIVIRIOCommandErrorCode errorCode)
        {
            // The text is stored exactly as given. The response classes pass in the whole command
            // string they received, not the parsed parameters.
            this.ReceivedMessage = receivedMessage;
            // The code is stored without validation. The response classes here pass either Success
            // or PARAMETER_ERROR.
            this.ErrorCode = errorCode;
        }
        #endregion

        //============================================================
        // メソッド(protected)
        //============================================================
        #region protected

        #endregion

        //============================================================
        // メソッド(private)
        //============================================================
        #region private

        #endregion
    }
}
