/*
 * Turns a slot-board temperature reply into one Temperature and dispatches it. Response picks the
 * parser from the unit's ProductModel and throws ArgumentException for any model it does not list.
 * The reply must have four integer parameters: board type, slot index, count and condition. Only
 * the condition is range-checked, to -1, 0 or 1. The board type picks the path segment under
 * VIEW_STATUS, and the slot index becomes the path index.
 */
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// ボード温度応答クラスです。
    /// </summary>
    public class GetSlotBoardTemperatureResponse : IResponse
    {
        #region Public Properties
        /// <summary>
        /// 装置のタイプを取得します。
        /// </summary>
        public ProductModel Model { get; private set; }
        #endregion

        /// <summary>
        /// Receives the Temperature built from each reply; set once in the constructor.
        /// </summary>
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        #region Interface properties
        /// <summary>
        /// 固有番号を取得します
        /// </summary>
        public string CommandFormat { get { return "@GBS"; } }
        /// <summary>
        /// UnitIDを取得します。
        /// </summary>
        public string ProductID { get { return _ProductID; } }
        #endregion

        #region Constructor
        /// <summary>
        /// 生成する。
        /// </summary>
        public GetSlotBoardTemperatureResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }
        #endregion Constructor

        /// <summary>
        /// Only the FDX_S models are handled; every other model throws ArgumentException.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            switch (Model)
            {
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

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            System.Console.WriteLine("Response_Start:" + brivirioCommand);

            //コマンドのパラメータを抽出する
            string[] splitted_commands = new string[256];

            //パラメーター.
            var dummyint_id = StringFormat.ConvertCommandToParameters(brivirioCommand, ref splitted_commands);

            // Exactly four parameters are required; their positions below are fixed.
            if (dummyint_id != 4)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The board type is parsed but not range-checked here; the mapping further down
            // decides how it is used.
            int boardTypeParam;
            if (!int.TryParse(splitted_commands[0], out boardTypeParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The slot index goes into the path as written, with no range check.
            int indexParam;
            if (!int.TryParse(splitted_commands[1], out indexParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int countParam;
            if (!int.TryParse(splitted_commands[2], out countParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int condParam;
            if (!int.TryParse(splitted_commands[3], out condParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // This parser also accepts -1 as a condition, unlike the 0/1 check in the other
            // temperature parsers.
            if (new List<int> { -1, 0, 1 }.Contains(condParam) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            Temperature temperature = new Temperature(countParam, condParam);

            // 0 maps to INPUT_BOARD_STATUS and 1 maps to OUTPUT_BOARD_STATUS.
            string boardType = string.Empty;
            if (boardTypeParam == 0)
            {
                boardType = "INPUT_BOARD_STATUS";
            }
            else if (boardTypeParam == 1)
            {
                boardType = "OUTPUT_BOARD_STATUS";
            }
            else
            {
                // Every other board type falls through to AUDIO_BOARD_STATUS; for example, 2, 5 or
                // -1 all land here.
                boardType = "AUDIO_BOARD_STATUS";
            }

            //BRIVIRIOFluxにデータを投げる
            var data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "VIEW_STATUS", boardType, indexParam.ToString()), temperature);

            System.Console.WriteLine("Response_GetTemperatureResponse");
            // One Temperature is dispatched per reply, for example board type 1 and index 3 gives
            // VIEW_STATUS/OUTPUT_BOARD_STATUS index 3.
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
