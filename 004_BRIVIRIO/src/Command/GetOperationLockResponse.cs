/*
 * Turns a one-value operation-lock reply into a dispatched setting for the LANLAREL models.
 * Response throws ArgumentException for every other model. The parser needs exactly one parameter
 * that parses as 0 or 1. It sends that raw int to the OthersMenu.OperationLock path only after
 * both checks pass.
 */
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// 操作ロック応答クラスです。
    /// </summary>
    public class GetOperationLockResponse : IResponse
    {
        #region Public Properties
        /// <summary>
        /// 装置のタイプを取得します。
        /// </summary>
        public ProductModel Model { get; private set; }
        #endregion

        /// <summary>
        /// Receives the single lock value; set once in the constructor.
        /// </summary>
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        #region Interface properties
        /// <summary>
        /// 固有番号を取得します
        /// </summary>
        public string CommandFormat { get { return "@GLM"; } }
        /// <summary>
        /// UnitIDを取得します。
        /// </summary>
        public string ProductID { get { return _ProductID; } }
        #endregion

        #region Constructor
        /// <summary>
        /// 生成する。
        /// </summary>
        public GetOperationLockResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }
        #endregion Constructor

        /// <summary>
        /// Only the two LANLAREL models reach the parser; every other model throws
        /// ArgumentException.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            switch (Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    result = ResponseInLANLAREL01UHD(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }

            return result;

        }

        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            //コマンドのパラメータを抽出する
            string[] splitted_commands = new string[256];

            //パラメーター.
            var dummyint_id = StringFormat.ConvertCommandToParameters(brivirioCommand, ref splitted_commands);

            // One parameter exactly; zero or extra parameters return PARAMETER_ERROR.
            if (dummyint_id != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int powerParam;
            if (!int.TryParse(splitted_commands[0], out powerParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Accepts only 0 or 1; any other integer is rejected before dispatch.
            if (new List<int> { 0, 1 }.Contains(powerParam) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            //BRIVIRIOFluxにデータを投げる
            var data = new BRIVIRIOFlux.APIData(OthersMenu.OperationLock.ToPath(this.ProductID), powerParam);

            System.Console.WriteLine("Response_GetOperationLockResponse");
            // The raw int is dispatched as-is, not wrapped in an object, unlike several sibling
            // responses.
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
