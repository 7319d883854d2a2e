/*
 * Routes each received command string to a registered response module whose command format appears
 * in it, and reports what that module returns. Modules are kept in a list in registration order.
 * Subscribe hooks ResponseEvent to a client's CommandReceived event, and ResponseEvent hands every
 * message to Response2, which raises Responsed once for each matching module. Response is the
 * direct form: it returns the first match's result, or an UNDEFINED_COMMAND result when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using BRIVIRIO;
using BRIVIRIOFlux;
using BRIVIRIO.IO;
using System.Runtime.CompilerServices;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// BRIVIRIOCommand応答関数
    /// </summary>
    public class BRIVIRIOCommandResponser
    {
        /// <summary>
        /// <para>応答モジュール</para>
        /// BRIVIRIOCommand一つに対してモジュールが一つ応答します
        /// </summary>
        List<IResponse> Responses { get; set; }

        /// <summary>
        /// 応答処理終了
        /// </summary>
        /// <remarks>
        /// 文字列の応答
        /// </remarks>
        public event EventHandler<ReceivedBRIVIRIOCommandResult> Responsed;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BRIVIRIOCommandResponser()
        {            
            // The list starts empty, so until Register is called Response answers every command
            // with UNDEFINED_COMMAND and Response2 raises nothing.
            Responses = new List<IResponse>();
        }

        /// <summary>
        /// <para>モジュールの登録</para>
        /// BRIVIRIOCommand一つに対してモジュールが一つ応答します
        /// </summary>
        /// <param name="response">インスタンス</param>
        public void Register(IResponse response)
        {
            // Duplicates are not rejected, so registering the same module twice makes Response2
            // run it and raise Responsed twice for one message.
            Responses.Add(response);
        }

        /// <summary>
        /// <para>BRIVIRIOClientにイベント処理を登録する</para>
        /// </summary>
        /// <param name="client">BRIVIRIOClient</param>
        public void Subscribe(BRIVIRIOClient client)
        {
            // Each call adds another handler, so subscribing the same client twice sends every
            // message through Response2 twice.
            client.CommandReceived += new EventHandler<MessageResult>(ResponseEvent);
        }

        /// <summary>
        /// <para>応答処理</para>
        /// <para>BRIVIRIOCommand応答関数(文字列)から値を求める</para>
        /// </summary>
        /// <remarks>
        /// 応答処理一回分の処理
        /// </remarks>
        /// <param name="result">受信結果</param>
        /// <returns>BRIVIRIOCommand応答関数(文字列)</returns>
        public ReceivedBRIVIRIOCommandResult Response(MessageResult result)
        {
            string command = result.Message;

            foreach (IResponse response in Responses)
            {
                // This is a substring test: a format found anywhere in the message counts, and the
                // earliest registered match wins. Two modules in this document both use "@GOP", so
                // if both are registered the earlier one always answers here.
                if (0 <= command.IndexOf(response.CommandFormat))
                {
                    System.Console.WriteLine("Find_Response");
                    return response.Response(command);
                }
            }
            // Reached only when no registered format occurs in the message, including when nothing
            // is registered.
            return new ReceivedBRIVIRIOCommandResult(command, BRIVIRIOCommandErrorCode.UNDEFINED_COMMAND);
        }

        /// <summary>
        /// <para>受信したときの処理</para>
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="result">受信結果</param>
        /// <remarks>
        /// Response2()を呼ぶ
        /// </remarks>
        private void ResponseEvent(object sender, MessageResult result)
        {
            Response2(result);
        }

        /// <summary>
        /// <para>応答処理</para>
        /// <para>BRIVIRIOCommand応答関数(文字列)から値を求める</para>
        /// </summary>
        /// <remarks>
        /// 応答処理一回分の処理
        /// </remarks>
        /// <param name="result">受信結果</param>
        public void Response2(MessageResult result)
        {
            string command = result.Message;

            foreach (IResponse response in Responses)
            {
                // Unlike Response, this loop does not stop at the first match: every module whose
                // format occurs in the message handles it, and each raises its own Responsed. When
                // nothing matches, no event is raised and no UNDEFINED_COMMAND result is reported.
                if (0 <= command.IndexOf(response.CommandFormat))
                {
                    var responsedResult = response.Response(command);

                    // 応答処理終了を通知
                    if (Responsed != null)
                    {
                        // Raised synchronously inside the loop, so each handler runs before the
                        // next module is tried.
                        Responsed(this, responsedResult);
                    }
                }
            }
        }
    }
}
