/*
 * Wraps the results of sending several messages and answers two questions about them: whether
 * every send succeeded, and whether any reply carries a given error code for a product model.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using BRIVIRIO.IO;

namespace BRIVIRIO
{
    ///<summary>集合メッセージ送信の応答を扱います。</summary>
    public class AggregateMessageResult
    {
        ///<summary>メッセージ送信結果のリストを取得します。</summary>
        public ReadOnlyCollection<MessageResult> Results { get; private set; }

        ///<summary>送信結果のリストから初期化します。</summary>
        public AggregateMessageResult(IList<MessageResult> results)
        {
            // ReadOnlyCollection wraps the given list rather than copying it, so later changes to
            // that list show through Results.
            Results = new ReadOnlyCollection<MessageResult>(results);
        }

        ///<summary>集合メッセージ送信の結果が成功であるか。</summary>
        public bool IsSuccess => !Results.Any(s => !s.IsSuccess);

        ///<summary>指定の製品モデルのエラーコードが含まれているか。</summary>
        public bool HasErrorCode(ProductModel model, BRIVIRIOCommandErrorCode target)
        {
            foreach (var item in Results)
            {
                // Only replies recognised as error commands are parsed, and the first one matching
                // target ends the scan with true.
                if (ErrorCommand.IsErrorCommand(item.Message))
                {
                    if (ErrorCommand.Parse(model, item.Message) == target)
                        return true;
                }
            }
            return false;
        }
    }
}
