/*
 * Parses a crosspoint reply for FDX_S models and dispatches one integer per parameter to the
 * CROSS_POINT, VIDEO path for that position. Response routes by model and throws for unsupported
 * ones. The parser checks only that each parameter is numeric, then returns Success or
 * PARAMETER_ERROR wrapped around the original command.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetCrossPointResponse : IResponse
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
        public string CommandFormat { get { return "@GSW"; } }
        /// <summary>
        /// プロダクトID
        /// </summary>
        public string ProductID { get { return _ProductID; } }

        /// <summary>
        /// Fixes the model and product ID for this instance; both are read from the unit once.
        /// </summary>
        public GetCrossPointResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult ret = null;
            // Only the eight FDX_S models listed are handled; any other model throws
            // ArgumentException.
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
            // Parameters are placed in param from index 0; if prmCnt is zero the loop is skipped
            // and Success is returned with nothing dispatched.
            int prmCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            // The loop counter is the path's last segment, so the third parameter is dispatched to
            // ProductID, CROSS_POINT, VIDEO, 3.
            for (int i = 1; i <= prmCnt; i++)
            {
                int num;
                // There is no range check here: any integer, negative included, is dispatched, and
                // only a non-numeric parameter stops the loop, after earlier values were sent.
                if (!int.TryParse(param[i - 1], out num)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                //製品へのパスの作成
                var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "CROSS_POINT", "VIDEO", $"{i}" });
                //ディスパッチャにパスと値を渡す
                Dispatcher.Dispatch(new APIData(path, num));
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
