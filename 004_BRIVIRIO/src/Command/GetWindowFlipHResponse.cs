/*
 * Reads an @GOI reply for MSD6012/6015/6022/6025 models. Each parameter is a horizontal flip
 * setting for one output, in order, and each is dispatched as a WindowFlipH value under this
 * product's ID. Any other model makes Response throw ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetWindowFlipHResponse : IResponse
    {
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GOI";

        public string ProductID => _ProductID;

        /// <summary>
        /// Copies the model and product ID from the unit and keeps the dispatcher used to publish
        /// the flip settings.
        /// </summary>
        public GetWindowFlipHResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            // Only the four MSD models listed here are handled, and every other model throws.
            switch (Model)
            {
                case ProductModel.MSD6012:
                case ProductModel.MSD6015:
                case ProductModel.MSD6022:
                case ProductModel.MSD6025:
                    result = ResponseInMSD62Series(brivirioCommand);
                    break;

                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            var sendcount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // Parameter i-1 is the setting for output i. With zero parameters nothing is
            // dispatched and Success is returned. A failure returns PARAMETER_ERROR but leaves
            // earlier outputs dispatched.
            for (var i = 1; i <= sendcount; i++)
            {
                if (!Int32.TryParse(parameters[i - 1], out var level))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // Integers that EnumHelper.ContainsValue does not report as WindowFlipH values are
                // rejected here, so the cast below only receives values that passed this check.
                if (!EnumHelper.ContainsValue(typeof(WindowFlipH), level))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "VIDEO_FUNCTION", "WINDOW_FIP_H", i.ToString() });
                // The value is dispatched as the WindowFlipH enum through the path-and-value
                // overload, not as a raw integer.
                Dispatcher.Dispatch(path, (WindowFlipH)level);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
