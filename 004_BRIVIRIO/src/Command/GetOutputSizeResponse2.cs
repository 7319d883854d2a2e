/*
 * Handles an "@GOS" command for the SM_4, SM_4U, UNKNOWN_481 and UNKNOWN_4U1 models, where the
 * parameters arrive as horizontal/vertical pairs, one pair per output. Each pair is parsed,
 * range-checked and dispatched as a VideoSize under an OUTPUT_TIMING/OUTPUT_SIZE path numbered
 * from 1 before the next pair is read. Response selects ResponseInMSD62Series by the model
 * captured at construction and throws ArgumentException for other models.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// 応答設定クラスsetOutputSize2メソッド
    /// </summary>
    public class GetOutputSizeResponse2 : IResponse
    {
        public ProductModel Model
        {
            get; private set;
        }
        private BRIVIRIOFlux.Dispatcher Dispatcher
        {
            get; set;
        }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GOS";
        public string ProductID => _ProductID;

        public GetOutputSizeResponse2(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            // Unlisted models throw instead of returning a result.
            switch (this.Model)
            {
                case ProductModel.SM_4:
                case ProductModel.SM_4U:
                case ProductModel.UNKNOWN_481:
                case ProductModel.UNKNOWN_4U1:
                    result = this.ResponseInMSD62Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int numOfParameter = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // Integer division drops an unpaired last parameter: 5 parameters give 2 parts and the
            // fifth is ignored. With 0 or 1 parameters there are no parts, so nothing is
            // dispatched and Success is still returned.
            int numOfParts = numOfParameter / 2;

            // Part i reads parameters[2i-2] and parameters[2i-1]; for example part 2 reads indexes
            // 2 and 3, and its path ends in "2".
            for (int i = 1; i <= numOfParts; i++)
            {
                int horizontal;
                if (!int.TryParse(parameters[(i - 1) * 2], out horizontal))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // Horizontal must lie in -100..100 inclusive, and vertical in -30..30 inclusive.
                if (horizontal < -100)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (100 < horizontal)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                int vertical;
                if (!int.TryParse(parameters[(i - 1) * 2 + 1], out vertical))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (vertical < -30)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (30 < vertical)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "OUTPUT_TIMING", "OUTPUT_SIZE", i.ToString());
                VideoSize payload = new VideoSize(horizontal, vertical);
                // Each part is dispatched inside the loop, so when a later pair fails, the earlier
                // parts have already been sent. For example, if pair 2 is out of range, output 1's
                // size is already dispatched when PARAMETER_ERROR comes back.
                Dispatcher.Dispatch(path, payload);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
