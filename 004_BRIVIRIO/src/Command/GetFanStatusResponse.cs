/*
 * Turns a fan-status reply into FanStatus objects and dispatches them. The path depends on the
 * unit's ProductModel, and any model Response does not list throws ArgumentException. The LANLAREL
 * path takes one count/condition pair and sends it to OthersMenu.FanStatus with index 1. The FDX_S
 * path takes any even number of values as consecutive pairs and sends one FanStatus per pair under
 * VIEW_STATUS/FAN_STATUS, numbered from 1. In both paths the condition must be 0 or 1, while the
 * count is only required to be an integer.
 */
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// ファンステータス応答クラスです。
    /// </summary>
    public class GetFanStatusResponse : IResponse
    {
        #region Public Properties
        /// <summary>
        /// 装置のタイプを取得します。
        /// </summary>
        public ProductModel Model { get; private set; }
        #endregion

        /// <summary>
        /// Receives each FanStatus built from the reply; set once in the constructor.
        /// </summary>
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        #region Interface properties
        /// <summary>
        /// 固有番号を取得します
        /// </summary>
        public string CommandFormat { get { return "@GFS"; } }
        /// <summary>
        /// UnitIDを取得します。
        /// </summary>
        public string ProductID { get { return _ProductID; } }
        #endregion

        #region Constructor
        /// <summary>
        /// 生成する。
        /// </summary>
        public GetFanStatusResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }
        #endregion Constructor

        /// <summary>
        /// The two LANLAREL models share one parser and the eight FDX_S models share the other;
        /// every other model throws.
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
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;

                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// This single-pair parser is used for the LANLAREL models.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            //コマンドのパラメータを抽出する
            string[] splitted_commands = new string[256];

            //パラメーター.
            var dummyint_id = StringFormat.ConvertCommandToParameters(brivirioCommand, ref splitted_commands);

            // Exactly one pair, count then condition, is accepted here.
            if (dummyint_id != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The count is only parsed and has no range check, so any int, including a negative
            // one, is passed on.
            int countParam;
            if (!int.TryParse(splitted_commands[0], out countParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int condParam;
            if (!int.TryParse(splitted_commands[1], out condParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // The condition must be 0 or 1; anything else rejects the whole reply.
            if (new List<int> { 0, 1 }.Contains(condParam) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            FanStatus fanStatus = new FanStatus(countParam, condParam);

            //BRIVIRIOFluxにデータを投げる
            var data = new BRIVIRIOFlux.APIData(OthersMenu.FanStatus.ToPath(this.ProductID, 1), fanStatus);

            System.Console.WriteLine("Response_GetFanStatusResponse");
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// This pair-list parser is used for the FDX_S models; the pairs come in the order count,
        /// condition.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            System.Console.WriteLine("Response_Start:" + brivirioCommand);


            //コマンドのパラメータを抽出する
            string[] splitted_commands = new string[256];

            //パラメーター.
            var dummyint_id = StringFormat.ConvertCommandToParameters(brivirioCommand, ref splitted_commands);

            // An odd count means an unpaired value, so the reply is rejected before anything is
            // dispatched. A count of 0 passes and returns Success without dispatching.
            if (dummyint_id % 2 != 0)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int index = 1;

            // Runs once per pair. With 6 parameters, i goes 0..2 and reads indices (0,1), (2,3)
            // and (4,5).
            for (int i = 0; i <= dummyint_id / 2 - 1; i++)
            {
                int countParam;
                // Even positions hold the count and odd positions hold the condition.
                if (!int.TryParse(splitted_commands[i * 2], out countParam))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                int condParam;
                if (!int.TryParse(splitted_commands[i * 2 + 1], out condParam))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (new List<int> { 0, 1 }.Contains(condParam) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                FanStatus fanStatus = new FanStatus(countParam, condParam);

                //BRIVIRIOFluxにデータを投げる
                var data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "VIEW_STATUS", "FAN_STATUS", index.ToString()), fanStatus);

                System.Console.WriteLine("Response_GetFanStatusResponse");
                // Each pair is dispatched before the next is checked, so a bad third pair leaves
                // pairs 1 and 2 already published.
                Dispatcher.Dispatch(data);

                // index is kept in step with i + 1 and numbers the FAN_STATUS entries from 1.
                index += 1;
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

    }
}
