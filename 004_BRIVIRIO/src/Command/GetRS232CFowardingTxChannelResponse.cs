/*
 * Turns an RS-232C forwarding channel reply into one RS232CFowardTxChannel and dispatches it for
 * the MSD62EX models. Response throws ArgumentException for every other model. Every parameter
 * must parse as an integer from 0 to 106. The values are collected in order, and the object is
 * sent only after all of them pass, under COM_PORT/FWD_TX_CH with index 1.
 */
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// RS-232C転送送信チャンネル応答クラスです。
    /// </summary>
    public class GetRS232CFowardingTxChannelResponse : IResponse
    {
        #region Public Properties
        /// <summary>
        /// 装置のタイプを取得します。
        /// </summary>
        public ProductModel Model { get; private set; }
        #endregion

        /// <summary>
        /// Receives the channel object built from the reply; set once in the constructor.
        /// </summary>
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        #region Interface properties
        /// <summary>
        /// 固有番号を取得します
        /// </summary>
        public string CommandFormat { get { return "@GCQ"; } }
        /// <summary>
        /// UnitIDを取得します。
        /// </summary>
        public string ProductID { get { return _ProductID; } }
        #endregion

        #region Constructor
        /// <summary>
        /// 生成する。
        /// </summary>
        public GetRS232CFowardingTxChannelResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }
        #endregion Constructor

        /// <summary>
        /// Only the four MSD62EX variants are handled; every other model throws ArgumentException.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            switch (Model)
            {
                case ProductModel.MSD62EX:
                case ProductModel.MSD62EX_RE1:
                case ProductModel.MSD62EX_RE2:
                case ProductModel.MSD62EX_RE3:
                    result = ResponseInMSD62Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            //コマンドのパラメータを抽出する
            string[] splitted_commands = new string[256];

            //パラメーター.
            var dummyint_id = StringFormat.ConvertCommandToParameters(brivirioCommand, ref splitted_commands);

            // One list gathers every value, and nothing is sent until the loop has checked them
            // all.
            List<int> values = new List<int>();
            for (int i = 1; i <= dummyint_id; i++)
            {
                int value;
                if (!int.TryParse(splitted_commands[i - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Accepts 0 through 106 inclusive; for example, 107 or -1 rejects the whole reply.
                if (value < 0 || 106 < value)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                values.Add(value);
            }

            //BRIVIRIOFluxにデータを投げる
            string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "COM_PORT", "FWD_TX_CH", 1.ToString());
            RS232CFowardTxChannel rS232CFowardTxChannel = new RS232CFowardTxChannel(values);
            // This uses the Dispatch overload that takes a path and a value rather than an
            // APIData. An empty parameter list still dispatches an object with no values.
            Dispatcher.Dispatch(path, rS232CFowardTxChannel);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
