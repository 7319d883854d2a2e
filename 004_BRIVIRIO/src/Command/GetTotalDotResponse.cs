/*
 * Validates a total-dot reply from MSD or LANLAREL01 units and dispatches it. The MSD parser reads
 * every parameter as a value for the 1-based ID matching its position and stores it under
 * INPUT_TIMING / H_TOTAL_DOT. The LANLAREL01 parser requires exactly one value and stores it on
 * the TotalDot menu path at number 1. The two parsers share the upper bound of 4125 but differ in
 * their lower bound. FDX and other models make Response throw ArgumentException.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetTotalDotResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat
        {
            get { return "@GHT"; }
        }

        public string ProductID
        {
            get { return this._ProductID; }
        }

        public GetTotalDotResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        /// <summary>
        /// Unlike the other handlers here, MSD models are listed before LANLAREL01 in this switch;
        /// the order has no effect because the case labels are distinct.
        /// </summary>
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
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    result = this.ResponseInLANLAREL01UHD(brivirioCommand);
                    break;
                default:
                    throw new System.ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// The LANLAREL01 reply carries a single value, accepted within 400 to 4125 inclusive.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] parameter = new string[256];

            // The count must be exactly 1; an empty reply or one with extra values is rejected.
            int number = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameter);

            if (number != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int input;
            if (int.TryParse(parameter[0], out input) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // 399 fails this lower bound, whereas the MSD parser below would accept it.
            if (input < 400)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            if (4125 < input)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // This path is built from the ProductID and the menu IDs, as in the other
            // LANLAREL handlers.
            APIData apiData = new APIData(InputTimingMenu.TotalDot.ToPath(this.ProductID, 1), input);

            this.Dispatcher.Dispatch(apiData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Each value is checked and then dispatched immediately, so a failure at position 3 leaves
        /// IDs 1 and 2 dispatched. An empty reply runs no iterations and returns Success.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameter = new string[256];

            int number = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameter);

            // This loop reads all number parameters, unlike the number/2 loops in the contrast and
            // sharpness handlers.
            for (int i = 1; i <= number; i++)
            {
                int totalDot;

                if (int.TryParse(parameter[i - 1], out totalDot) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The range is 0 to 4125 inclusive, which is wider at the bottom than the
                // LANLAREL01 parser's 400.
                if (totalDot < 0 || 4125 < totalDot)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The loop counter supplies the ID segment, so parameter[0] goes to ID 1 under
                // INPUT_TIMING / H_TOTAL_DOT.
                string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "INPUT_TIMING", "H_TOTAL_DOT", i.ToString());

                this.Dispatcher.Dispatch(path, totalDot);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
