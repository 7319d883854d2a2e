/*
 * Parses a vertical display reply for MSD62 models and dispatches each value to the INPUT_TIMING,
 * V_DISPLAY path for its position under this product's ID. Response checks the model and throws
 * for unsupported ones. The parser returns Success, or PARAMETER_ERROR at the first parameter that
 * is not an integer from 0 to 2900.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetVDisplayResponse : IResponse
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
        public string CommandFormat { get { return "@GVD"; } }
        /// <summary>
        /// プロダクトID
        /// </summary>
        public string ProductID { get { return _ProductID; } }

        /// <summary>
        /// Model and product ID come from the unit once; ProductID starts every dispatched path.
        /// </summary>
        public GetVDisplayResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult ret = null;
            // Only the four MSD62 models are handled; other models throw ArgumentException.
            switch (this.Model)
            {
                case ProductModel.MSD6212N:
                case ProductModel.MSD6208N:
                case ProductModel.MSD6204N:
                case ProductModel.MSD6201N:
                    ret = ResponseInMSD62Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return ret;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            //パース
            string[] param = new string[256];
            // prmCnt counts the parameters placed in param; with zero, the loop is skipped and
            // Success is returned.
            int prmCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            // The loop index is the input number, so the second value is dispatched under segment
            // 2.
            for (int i = 1; i <= prmCnt; i++)
            {
                // Checks are per parameter: a value outside 0 to 2900, such as -1, returns
                // PARAMETER_ERROR after earlier values were sent.
                int num;
                //数字化に失敗
                if(!int.TryParse(param[i - 1], out num))  return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                //引数不正 範囲外
                if (num < 0 || num > 2900) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                //製品へのパスの作成
                var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "INPUT_TIMING", "V_DISPLAY", $"{i}" });
                //ディスパッチャにパスと値を渡す
                Dispatcher.Dispatch(path, num);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
