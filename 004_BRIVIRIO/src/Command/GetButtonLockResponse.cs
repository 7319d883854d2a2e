/*
 * Turns a one-value button-lock reply into a dispatched setting. Response picks the parser from
 * the unit's ProductModel and throws ArgumentException for any model it does not list. The parser
 * requires exactly one parameter, and it must parse as 0 or 1. It dispatches the raw int under
 * SYSTEM_SETTINGS/BUTTON_LOCK with index 1, and only after every check has passed.
 */
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;
using System.Linq;


namespace BRIVIRIO.Command
{
    /// <summary>
    /// ボタンのロック応答クラスです。
    /// </summary>
    public class GetButtonLockResponse : IResponse
    {
        #region Public Properties
        /// <summary>
        /// 装置のタイプを取得します。
        /// </summary>
        public ProductModel Model { get; private set; }
        #endregion

        /// <summary>
        /// Receives the single parsed value; set once in the constructor.
        /// </summary>
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        #region Interface properties
        /// <summary>
        /// 固有番号を取得します
        /// </summary>
        public string CommandFormat { get { return "@GLS"; } }
        /// <summary>
        /// UnitIDを取得します。
        /// </summary>
        public string ProductID { get { return _ProductID; } }
        #endregion

        #region Constructor
        /// <summary>
        /// 生成する。
        /// </summary>
        public GetButtonLockResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }
        #endregion Constructor

        /// <summary>
        /// Any model other than the listed FDX_S ones throws ArgumentException rather than
        /// producing an error result.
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
            //コマンドのパラメータを抽出する
            string[] splitted_commands = new string[256];

            //パラメーター.
            var dummyint_id = StringFormat.ConvertCommandToParameters(brivirioCommand, ref splitted_commands);

            // Exactly one parameter is allowed; zero or two or more parameters are rejected before
            // any parsing.
            if (dummyint_id != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int param;
            if (!int.TryParse(splitted_commands[0], out param))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Only 0 and 1 pass. Any other integer, such as 2 or -1, returns PARAMETER_ERROR and
            // nothing is dispatched.
            if (new List<int> { 0, 1 }.Contains(param) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            //BRIVIRIOFluxにデータを投げる
            var data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "SYSTEM_SETTINGS", "BUTTON_LOCK", 1.ToString()), param);

            System.Console.WriteLine("Response_GetOperationLockResponse");
            // Dispatch comes last, so a failing reply never publishes a partial value.
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
