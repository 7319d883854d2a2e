/*
 * Parses a 3G-SDI dual stream reply and pushes each value into application state through the
 * Dispatcher. Response picks the parser from the product model fixed at construction. The FDX2
 * parser validates each parameter and dispatches it under a path built from the product ID and the
 * parameter's position. The result wraps the original command with Success or PARAMETER_ERROR.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class Get3GSDIDualStreamResponse : IResponse
    {
        /// <summary>
        /// コマンドに対応する製品のモデル名
        /// </summary>
        public ProductModel Model { get; private set; }
        /// <summary>
        /// カレントスレッドにパスを送るための待ち行列
        /// </summary>
        private Dispatcher Dispatcher { get; set; }
        /// <summary>
        /// プロダクトID
        /// </summary>
        private string _ProductID { get; set; }

        /// <summary>
        /// コマンドのフォーマット
        /// </summary>
        public string CommandFormat { get { return "@GDU"; } }
        /// <summary>
        /// プロダクトID
        /// </summary>
        public string ProductID { get { return _ProductID; } }

        /// <summary>
        /// Model and product ID are copied from the unit once and have private setters, so every
        /// later call serves that one product.
        /// </summary>
        public Get3GSDIDualStreamResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult ret = null;
            // Only the eight FDX_S models listed reach the parser; any other model throws
            // ArgumentException, so the null start value of ret is never returned.
            switch (this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    ret = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return ret;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            //パース
            string[] param = new string[256];
            // Parameters fill param from index 0 and prmCnt gives their count; a reply with no
            // parameters skips the loop and returns Success with nothing dispatched.
            var prmCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);
            Console.WriteLine(prmCnt);
            for (int i = 1; i <= prmCnt; i++)
            {
                int ind = i - 1;
                // Checks run inside the loop, so when PARAMETER_ERROR comes back, the parameters
                // before the bad one have already been dispatched.
                int num;
                //数字化に失敗
                if (!int.TryParse(param[ind], out num)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                // -1 bypasses the range check; any other value must be 1 or 2, so 0 or 3 is
                // rejected.
                if (num != -1) 
                    //引数不正 範囲外
                    if (num < 1 || 2 < num) { return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR); }
                // Position i is the last path segment, e.g. the second parameter goes to
                // ProductID, INPUT_SETTINGS, _3G-SDI_DUAL_STREAM, 2.
                var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "INPUT_SETTINGS", "_3G-SDI_DUAL_STREAM", $"{i}" });
                Dispatcher.Dispatch(new APIData(path, num));
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
