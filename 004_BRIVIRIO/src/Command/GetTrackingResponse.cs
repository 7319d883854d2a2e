/*
 * Parses a tracking reply for MSD62 models and dispatches each value to the INPUT_TIMING, TRACKING
 * path under this product's ID, with input numbers offset from the parameter position. Response
 * checks the model first and throws for unsupported ones. The parser returns Success, or
 * PARAMETER_ERROR at the first parameter that is not an integer from 0 to 63.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetTrackingResponse : IResponse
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
        public string CommandFormat { get { return "@GTK"; } }
        /// <summary>
        /// プロダクトID
        /// </summary>
        public string ProductID { get { return _ProductID; } }

        /// <summary>
        /// Copies model and product ID from the unit once; they stay fixed afterwards.
        /// </summary>
        public GetTrackingResponse(ProductModelUnit unit, Dispatcher dispatcher)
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
            // The parameters go into param from index 0; a reply with none skips the loop and
            // returns Success.
            int prmCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            // Parameter i is stored under input number i + 6, so the first value goes to segment 7
            // and the second to 8.
            for (int i = 1; i <= prmCnt; i++)
            {
                // Each value must parse and lie in 0 to 63; the first failure returns
                // PARAMETER_ERROR, with earlier values already dispatched.
                int num;
                //数字化に失敗
                if (!int.TryParse(param[i - 1], out num)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                //引数不正 範囲外
                if (num < 0 || num > 63) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                //製品へのパスの作成
                var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "INPUT_TIMING", "TRACKING", (i + 6).ToString() });
                //ディスパッチャにパスと値を渡す
                Dispatcher.Dispatch(path, num);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
