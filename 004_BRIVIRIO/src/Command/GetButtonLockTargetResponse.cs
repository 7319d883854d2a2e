/*
 * Turns a three-flag lock-target reply into one OperationLockTarget and dispatches it. Response
 * picks the parser from the unit's ProductModel and throws ArgumentException for any model it does
 * not list. The parser requires exactly three parameters, and each must parse as 0 or 1. They are
 * checked in order as power, input selection and other operation. Only when all three pass is a
 * single object built and sent under SYSTEM_SETTINGS/BUTTON_LOCK_TARGET with index 1.
 */
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;
using System.Linq;


namespace BRIVIRIO.Command
{
    /// <summary>
    /// ボタンのロック対象応答クラスです。
    /// </summary>
    public class GetButtonLockTargetResponse : IResponse
    {
        #region Public Properties
        /// <summary>
        /// 装置のタイプを取得します。
        /// </summary>
        public ProductModel Model { get; private set; }
        #endregion

        /// <summary>
        /// Receives the combined lock-target value; set once in the constructor.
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
        public GetButtonLockTargetResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }
        #endregion Constructor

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

            // The count must be exactly 3, because the three positions below are read without
            // further bounds checks.
            if (dummyint_id != 3)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int powerParam;
            if (!int.TryParse(splitted_commands[0], out powerParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Each of the three flags goes through the same parse-then-{0,1} test. The first
            // failure returns PARAMETER_ERROR and the rest are not examined.
            if (!new List<int> { 0, 1 }.Contains(powerParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The second parameter holds the input-selection flag.
            int inputSelectionParam;
            if (!int.TryParse(splitted_commands[1], out inputSelectionParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            if (!new List<int> { 0, 1 }.Contains(inputSelectionParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The third parameter holds the flag for other operations.
            int otherOperationParam;
            if (!int.TryParse(splitted_commands[2], out otherOperationParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            if (!new List<int> { 0, 1 }.Contains(otherOperationParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            //BRIVIRIOFluxにデータを投げる
            var data
                = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "SYSTEM_SETTINGS", "BUTTON_LOCK_TARGET", 1.ToString()),
                new OperationLockTarget(new List<int>() { powerParam, inputSelectionParam, otherOperationParam }));

            System.Console.WriteLine("Response_GetOperationLockResponse");
            // The list passed to OperationLockTarget keeps the order power, input selection,
            // other; reordering the checks above must not reorder this list. For example,
            // parameters 1,0,1 build the list [1, 0, 1].
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
