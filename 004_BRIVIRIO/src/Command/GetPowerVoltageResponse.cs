/*
 * Turns a power or voltage reply into dispatched status values. Response picks the parser from the
 * unit's ProductModel and throws ArgumentException for any model it does not list. The LANLAREL
 * path takes one count/condition pair, wraps it in VoltageStatus and sends it to
 * OthersMenu.VoltageStatus with index 1. The FDX_S path treats every parameter as a separate 0/1
 * condition. It dispatches each raw int under VIEW_STATUS/POWER_STATUS, numbered from 1, and
 * checks and sends them one at a time.
 */
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// 電源電圧応答クラスです。
    /// </summary>
    public class GetPowerVoltageResponse : IResponse
    {
        #region Public Properties
        /// <summary>
        /// 装置のタイプを取得します。
        /// </summary>
        public ProductModel Model { get; private set; }
        #endregion

        /// <summary>
        /// Receives each status value built from the reply; set once in the constructor.
        /// </summary>
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        #region Interface properties
        /// <summary>
        /// 固有番号を取得します
        /// </summary>
        public string CommandFormat { get { return "@GPS"; } }
        /// <summary>
        /// UnitIDを取得します。
        /// </summary>
        public string ProductID { get { return _ProductID; } }
        #endregion

        #region Constructor
        /// <summary>
        /// 生成する。
        /// </summary>
        public GetPowerVoltageResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }
        #endregion Constructor

        /// <summary>
        /// LANLAREL models take the pair layout and FDX_S models take the flat list; every other
        /// model throws.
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

            // Exactly two parameters are accepted, the count first and the condition second.
            if (dummyint_id != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The count is only parsed, with no range check.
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

            // VoltageStatus is built only after both values pass, so a failed reply dispatches
            // nothing.
            VoltageStatus voltageStatus = new VoltageStatus(countParam, condParam);

            //BRIVIRIOFluxにデータを投げる
            var data = new BRIVIRIOFlux.APIData(OthersMenu.VoltageStatus.ToPath(this.ProductID, 1), voltageStatus);

            System.Console.WriteLine("Response_GetPowerVoltageResponse");
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// This flat-list parser is used for the FDX_S models; it has no fixed parameter count.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            System.Console.WriteLine("Response_Start:" + brivirioCommand);

            //コマンドのパラメータを抽出する
            string[] splitted_commands = new string[256];

            //パラメーター.
            var dummyint_id = StringFormat.ConvertCommandToParameters(brivirioCommand, ref splitted_commands);

            // Covers positions 0 through count - 1. A count of 0 skips the loop and returns
            // Success with nothing dispatched.
            for (int i = 0; i <= dummyint_id - 1; i++)
            {
                int condParam;
                if (!int.TryParse(splitted_commands[i], out condParam))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                if (new List<int> { 0, 1 }.Contains(condParam) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The path index is 1-based. For example, parameters 1,0 dispatch 1 to
                // POWER_STATUS index 1 and 0 to index 2.
                int index = i + 1;

                //BRIVIRIOFluxにデータを投げる
                var data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "VIEW_STATUS", "POWER_STATUS", index.ToString()), condParam);

                // Sent before the next value is checked, so a bad later value leaves the earlier
                // ones already published.
                Dispatcher.Dispatch(data);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
