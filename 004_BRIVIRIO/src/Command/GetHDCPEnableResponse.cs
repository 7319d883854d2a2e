/*
 * Parses an HDCP enable reply and dispatches the values through the Dispatcher, using one of two
 * parsers chosen by product model. The FDX2 parser treats each parameter as a separate input and
 * dispatches each value to a path built with BRIVIRIOAsidePath. The LANLAREL parser takes a single
 * value and builds its path with InputSettingMenu.InputHDCPEnable.ToPath. Both return the original
 * command wrapped with Success or PARAMETER_ERROR.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetHDCPEnableResponse : IResponse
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
        public string CommandFormat { get { return "@GHE"; } }
        /// <summary>
        /// プロダクトID
        /// </summary>
        public string ProductID { get { return _ProductID; } }

        /// <summary>
        /// Stores the model, which picks the parser on every Response call, and the product ID,
        /// which starts every dispatched path.
        /// </summary>
        public GetHDCPEnableResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        /// <summary>
        /// MSD62 and FDX2 models share the per-input handler, LANLAREL01 models use the single-value
        /// handler, and any other model throws ArgumentException.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult ret = null;
            // The FDX_S16 and FDX_S32 models and the second group (FDX_S08, FDX_S64 and the
            // FDX21xx models) both call the same per-input parser, so the two groups behave alike.
            // Both LANLAREL variants share the single-value parser.
            switch(this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                    ret = ResponseInFDX2Series(brivirioCommand);
                    break;
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    ret = ResponseInLANLAREL01UHD(brivirioCommand);
                    break;
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                case ProductModel.FDX2154:
                case ProductModel.FDX2152:
                case ProductModel.FDX2151:
                case ProductModel.FDX2102:
                    ret = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return ret;
        }

        /// <summary>
        /// The LANLAREL01 reply must hold exactly one parameter, in the range 0 to 2, or PARAMETER_ERROR
        /// is returned before anything is dispatched.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] param = new string[256];
            // The parameters fill param from index 0, and prmCnt gives how many were found.
            int prmCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            // An empty reply also fails here, unlike the FDX2 parser, where zero parameters
            // returns Success.
            if (1 != prmCnt)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int num;
            if(!int.TryParse(param[0], out num))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // -1 is rejected here although the FDX2 parser accepts it; only 0, 1 and 2 pass.
            if(0 > num || num > 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The value always goes to input 1 of this product, whatever the reply holds.
            APIData data = new APIData(InputSettingMenu.InputHDCPEnable.ToPath(ProductID, 1), num);
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
            
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            //パース
            string[] param = new string[256];
            // As in the other parser, the k-th parameter is param[k - 1]; an empty reply returns
            // Success with nothing dispatched.
            int prmCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            // Parameter i maps to input i, e.g. the second goes to ProductID, INPUT_SETTINGS,
            // HDCP_INPUT_MODE, 2.
            for (int i = 1; i <= prmCnt; i++)
            {
                int num;
                if (!int.TryParse(param[i - 1], out num)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                // Values from -1 to 2 pass; a failure returns PARAMETER_ERROR after the earlier
                // inputs were already dispatched.
                if (-1 > num || 2 < num) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                //製品へのパスの作成
                var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "INPUT_SETTINGS", "HDCP_INPUT_MODE", $"{i}" });
                //ディスパッチャにパスと値を渡す
                Dispatcher.Dispatch(new APIData(path, num));
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

    }
}
