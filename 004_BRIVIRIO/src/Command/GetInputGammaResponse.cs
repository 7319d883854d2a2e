/*
 * Parses the input gamma reply and stores the value through the Dispatcher, with a layout that
 * depends on the model. LANLAREL_01UHD and LANLAREL_01HD replies carry a single gamma value in
 * 1..30, stored through the InputGamma menu path at number 1. FDX_S replies carry a window and a
 * gamma code in -2..30, stored under PICTURE_ADJUSTMENT/OUTPUT_GAMMA/<window>. Any other model
 * throws ArgumentException; a wrong parameter count or an out-of-range value returns
 * PARAMETER_ERROR without dispatching.
 */
using System;
using BRIVIRIOFlux;
using BRIVIRIO.Command;

namespace BRIVIRIO.Command
{
    public class GetInputGammaResponse : IResponse
    {
        private Dispatcher Dispatcher { get; set; }
        public ProductModel Model { get; private set; }
        private string _ProductID { get; set; }

        public string CommandFormat { get { return "@GGM"; } }

        public string ProductID { get { return _ProductID; } }

        public GetInputGammaResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        /// <summary>
        /// Both LANLAREL variants share one parser, as do all eight FDX_S variants; the model is
        /// fixed at construction.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            switch (this.Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    result = ResponseInLANLAREL01UHD(brivirioCommand);
                    break;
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

        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            const int GAMMA_INDEX = 0;
            string[] parameters = new string[256];
            // Exactly one parameter is accepted. The count check runs before parsing, so 5,2 is
            // rejected even though its first value is valid.
            if (StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters) != 1)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!int.TryParse(parameters[GAMMA_INDEX], out int value))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (value < 1 || value > 30)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            // The path number is the constant 1, so this reply updates one InputGamma entry
            // whatever the reply contains.
            var apiData = new APIData(InputTimingMenu.InputGamma.ToPath(this.ProductID, 1), value);
            this.Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            const int WINDOW_INDEX = 0;
            const int GAMMA_CODE_INDEX = 1;
            string[] parameters = new string[256];
            // The count must be exactly 2: the window, then the gamma code.
            if (StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters) != 2)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            // The window is parsed but not range-checked and becomes the last path segment, so the
            // reply 3,10 stores 10 under OUTPUT_GAMMA/3.
            if (!int.TryParse(parameters[WINDOW_INDEX], out int window))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!int.TryParse(parameters[GAMMA_CODE_INDEX], out int gammaCode))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (gammaCode < -2 || gammaCode > 30)//仕様書の記載と違うが、動作は合ってる
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "PICTURE_ADJUSTMENT", "OUTPUT_GAMMA", window.ToString()), gammaCode);
            this.Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
