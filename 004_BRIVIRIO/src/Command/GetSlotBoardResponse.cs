/*
 * Parses the slot board reply of FDX_S units. The first parameter selects a board type, and each
 * later parameter is the value for one numbered slot of that type. Board 0 maps to INPUT_BOARD, 1
 * to OUTPUT_BOARD and 2 to AUDIO_BOARD under BOARD, and the values are sent one at a time through
 * the Dispatcher.
 */
using System;
using BRIVIRIOFlux;
using BRIVIRIO.Command;

#pragma warning disable CS1591 // 公開されている型またはメンバーの XML コメントがありません
namespace BRIVIRIO.Command
{
    public class GetSlotBoardResponse : IResponse
    {
        private Dispatcher Dispatcher { get; set; }
        public ProductModel Model { get; private set; }
        private string _ProductID { get; set; }

        public string CommandFormat { get { return "@GSS"; } }

        public string ProductID { get { return _ProductID; } }

        public GetSlotBoardResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            switch (this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            const int INDEX = 0;
            string[] parameters = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            if (!int.TryParse(parameters[INDEX], out int board_id))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            // Slots are numbered from 1 and read from parameters 1 to len - 1, so the reply 1,3,0
            // sends 3 to OUTPUT_BOARD/1 and 0 to OUTPUT_BOARD/2. A failure midway leaves the
            // earlier slots already dispatched.
            for (int i = 1; i <= len - 1; i++)
            {
                if (!int.TryParse(parameters[i], out int value))
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                // Only negative values are rejected; there is no upper bound.
                if (value < 0)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                var apiData = new APIData(this.GetBoardPath(board_id, i), value);
                this.Dispatcher.Dispatch(apiData);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// An unknown board id throws ArgumentException rather than returning PARAMETER_ERROR, and
        /// only once the first slot value has passed its checks. A reply that is just a board id
        /// with no slots returns Success whatever the id.
        /// </summary>
        private string GetBoardPath(int board, int number) => board switch
        {
            0 => BRIVIRIOAsidePath.CreatePath(this.ProductID, "BOARD", "INPUT_BOARD", number.ToString()),
            1 => BRIVIRIOAsidePath.CreatePath(this.ProductID, "BOARD", "OUTPUT_BOARD", number.ToString()),
            2 => BRIVIRIOAsidePath.CreatePath(this.ProductID, "BOARD", "AUDIO_BOARD", number.ToString()),
            _ => throw new ArgumentException(),
        };
    }
}
#pragma warning restore CS1591 // 公開されている型またはメンバーの XML コメントがありません
