/*
 * Parses an analog input reply for MSD62 models and sends each value to the Dispatcher. Response
 * checks the model, then the parser turns each parameter into an integer, range-checks it and
 * dispatches it to the ANALOG_INPUT path for its position under this product's ID. It returns
 * Success, or PARAMETER_ERROR at the first bad parameter.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetAnalogInputResponse : IResponse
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
        public string CommandFormat { get { return "@GIA"; } }
        /// <summary>
        /// プロダクトID
        /// </summary>
        public string ProductID { get { return _ProductID; } }

        /// <summary>
        /// Binds the handler to one product: model and ID are read from the unit here and cannot be
        /// changed later.
        /// </summary>
        public GetAnalogInputResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult ret = null;
            // Only the four MSD62 models are handled; any other model throws ArgumentException
            // instead of yielding an error result.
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
            // The k-th parameter lands in param[k - 1]; with zero parameters the loop is skipped
            // and Success is still returned.
            int prmCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            for (int i = 1; i <= prmCnt; i++)
            {
                int num;
                // A failed check returns at once, but parameters already handled keep their
                // dispatched values.
                if (!int.TryParse(param[i - 1], out num)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                // Accepted values are -1 to 5 inclusive, so 6 or -2 gives PARAMETER_ERROR.
                if (-1 > num || 5 < num) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                //製品へのパスの作成
                var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "INPUT_SETTINGS", "ANALOG_INPUT", $"{i}" });
                //ディスパッチャにパスと値を渡す
                Dispatcher.Dispatch(path, num);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
