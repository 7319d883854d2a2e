/*
 * Parses a contrast reply from MSD61, MSD62, MSD71 or MSD72 units and dispatches each accepted
 * value under IMAGE_EFFECT / INPUT_CONTRAST. The IDs are numbered from 1 in parameter order.
 * Response throws ArgumentException for every other model rather than returning an error code.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetContrastResponse2 : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat
        {
            get { return "@GCO"; }
        }

        public string ProductID
        {
            get { return this._ProductID; }
        }

        public GetContrastResponse2(ProductModelUnit unit, Dispatcher dispatcher)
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
        /// Each value is dispatched as soon as it passes its checks. A failure partway through
        /// still leaves the earlier IDs dispatched while PARAMETER_ERROR is returned. With zero or
        /// one parameter the loop runs no iterations and Success is returned.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameter= new string[256];

            int number = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameter);

            // Only the first number/2 parameters are read. With 6 parameters, i runs from 1 to 3
            // and reads parameter[0] to parameter[2]. With 5 parameters, integer division gives 2,
            // so only two values are read.
            for(int i=1; i<=number/2; i++)
            {
                int contrast;
                if(int.TryParse(parameter[i-1], out contrast) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Contrast is accepted from 0 to 200 inclusive, so -1 and 201 are rejected.
                if(contrast < 0 || 200 <contrast)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The loop counter i, not the parameter text, supplies the ID segment of the path.
                string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "IMAGE_EFFECT", "INPUT_CONTRAST", i.ToString());

                this.Dispatcher.Dispatch(path, contrast);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
