/*
 * Turns a temperature reply into one Temperature and dispatches it. Response picks the parser from
 * the unit's ProductModel and throws ArgumentException for any model it does not list. The
 * LANLAREL path takes a count/condition pair and sends it to OthersMenu.BoadStatus with index 1.
 * The FDX_S path takes four parameters: a direction flag, a node ID, a count and a condition. It
 * sends to an Input or Output segment indexed by the node ID. Both paths require the condition to
 * be 0 or 1.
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
    public class GetTemperatureResponse : IResponse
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
        public string CommandFormat { get { return "@GST"; } }
        /// <summary>
        /// UnitIDを取得します。
        /// </summary>
        public string ProductID { get { return _ProductID; } }
        #endregion

        #region Constructor
        /// <summary>
        /// 生成する。
        /// </summary>
        public GetTemperatureResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }
        #endregion Constructor

        /// <summary>
        /// LANLAREL models use the two-value layout and FDX_S models use the four-value layout;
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
        /// This two-value parser is used for the LANLAREL models.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            //コマンドのパラメータを抽出する
            string[] splitted_commands = new string[256];

            //パラメーター.
            var dummyint_id = StringFormat.ConvertCommandToParameters(brivirioCommand, ref splitted_commands);

            // Exactly two parameters are accepted, the count first and the condition second.
            if (dummyint_id != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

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
            if (new List<int> { 0, 1 }.Contains(condParam) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The count reaches Temperature unchecked; only the condition has been limited to 0 or
            // 1.
            Temperature temperature = new Temperature(countParam, condParam);

            //BRIVIRIOFluxにデータを投げる
            var data = new BRIVIRIOFlux.APIData(OthersMenu.BoadStatus.ToPath(this.ProductID, 1), temperature);

            System.Console.WriteLine("Response_GetTemperatureResponse");
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// This four-value parser is used for the FDX_S models.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            System.Console.WriteLine("Response_Start:" + brivirioCommand);

            //コマンドのパラメータを抽出する
            string[] splitted_commands = new string[256];

            //パラメーター.
            var dummyint_id = StringFormat.ConvertCommandToParameters(brivirioCommand, ref splitted_commands);

            // Exactly four parameters: direction, node ID, count and condition, in that order.
            if (dummyint_id != 4)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The direction is parsed but has no range check; the mapping further down decides how
            // it is used.
            int inputOutput;
            if (!int.TryParse(splitted_commands[0], out inputOutput))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The node ID becomes the path index as written, with no range check.
            int nodID;
            if (!int.TryParse(splitted_commands[1], out nodID))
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
            // The condition must be 0 or 1; any other integer rejects the reply before anything is
            // dispatched.
            if (new List<int> { 0, 1 }.Contains(condParam) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            Temperature temperature = new Temperature(countParam, condParam);

            // Only 0 selects Input; every other value, such as 1, 2 or -1, selects Output.
            string node = inputOutput == 0 ? "Input" : "Output";

            //BRIVIRIOFluxにデータを投げる
            var data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "VIEW STATUS", node, nodID.ToString()), temperature);

            System.Console.WriteLine("Response_GetTemperatureResponse");
            // One Temperature is dispatched per reply, for example direction 0 and node 4 gives
            // the Input segment with index 4.
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
