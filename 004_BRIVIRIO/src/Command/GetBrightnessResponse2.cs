/*
 * Parses a brightness reply from MSD61, MSD62, MSD71 or MSD72 units that lists one value per
 * input, and dispatches each value under IMAGE_EFFECT / INPUT_BRIGHTNESS. Response throws
 * ArgumentException for any other model. ResponseInMSD62Series walks the parameters in order and
 * numbers the IDs from 1.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetBrightnessResponse2 : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat
        {
            get { return "@GBR"; }
        }

        public string ProductID
        {
            get { return this._ProductID; }
        }

        public GetBrightnessResponse2(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            switch (Model)
            {
                case ProductModel.MSD61Series:
                case ProductModel.MSD62Series:
                case ProductModel.MSD71Series:
                case ProductModel.MSD72Series:
                    result = this.ResponseInMSD62Series(brivirioCommand);
                    break;
                default:
                    throw new System.ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Values are positional: parameter[0] is stored under ID 1, parameter[1] under ID 2, and
        /// so on. Each value is dispatched as soon as it passes, so if a later value fails, the
        /// earlier IDs have already been sent even though PARAMETER_ERROR is returned. With zero
        /// parameters the loop never runs and Success is returned.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameter = new string[256];

            int number = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameter);

            for (int i = 1; i <= number; i++)
            {
                int brightness;

                if (int.TryParse(parameter[i - 1], out brightness) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // This is the same 80 to 120 inclusive range as the FDX brightness parser, but
                // here no value is exempt from the check.
                if (brightness < 80 || 120 < brightness)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

            
                string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "IMAGE_EFFECT", "INPUT_BRIGHTNESS", i.ToString());

                // This uses the Dispatch overload that takes a path and a value rather than an
                // APIData.
                this.Dispatcher.Dispatch(path, brightness);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
