/*
 * Handles an edit reply for one command link. It reads the link number from the first parameter,
 * then parses the whole command into a CommandLink for the stored product model. The link is
 * dispatched under PRESET_COMMAND/COMMAND_LINK/<number>. The constructor copies the model and
 * product ID from the unit, and Response relies on that state.
 */
using System;

namespace BRIVIRIO.Command
{
    public class GetCommandLinkEditResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GTF";
        public string ProductID => _ProductID;

        public GetCommandLinkEditResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            try
            {
                // ArgumentException and FormatException are turned into PARAMETER_ERROR. An
                // InvalidCastException from the cast will propagate to the caller.
                int no = int.Parse(BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand, 1, 11)[0]);
                var unit = (BRIVIRIO.Product.CommandLink)IO.CommandLinkEditCommand.Parse(Model, brivirioCommand);

                string path = BRIVIRIOAsidePath.CreatePath(ProductID, "PRESET_COMMAND", "COMMAND_LINK", no.ToString());
                // Dispatch runs only after both parses succeed, so a failed parse sends nothing.
                // An OverflowException from int.Parse, for example on a number past int.MaxValue,
                // is not caught and reaches the caller.
                Dispatcher.Dispatch(path, unit);
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
