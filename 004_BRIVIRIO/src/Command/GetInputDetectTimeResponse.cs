/*
 * Parses an input-detect-time reply and dispatches APIData objects, with a different format for
 * each product family. The LANLAREL models send one time value, which is stored for input 1 only.
 * The FDX models send one value per input, numbered by field position. The constructor captures
 * the model and product ID. Response throws ArgumentException for any model outside the listed
 * cases. Both parsers return PARAMETER_ERROR on the first bad field. The FDX parser may already
 * have dispatched earlier inputs by then.
 */
using BRIVIRIOAsidePath = BRIVIRIO.BRIVIRIOAsidePath;
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetInputDetectTimeResponse : IResponse
    {

        public ProductModel Model { get; private set; }



        private Dispatcher Dispatcher { get; set; }


        private string _ProductID { get; set; }

        public string CommandFormat
        {
            get
            {
                return "@GDT";
            }
        }

        public string ProductID
        {
            get
            {
                return this._ProductID;
            }
        }

        public GetInputDetectTimeResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        /// <summary>
        /// The LANLAREL01UHD has its own parser. The MSD and FDX models share the per-input parser. Any
        /// other model throws ArgumentException.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {


            ReceivedBRIVIRIOCommandResult res = null;


            switch (this.Model)
            {
                // Both LANLAREL variants share the single-value parser.
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    res = this.ResponseInLANLAREL01UHD(brivirioCommand);
                    break;

                // Every FDX variant listed, including the U and non-U pairs, uses the per-input
                // parser.
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:

                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:

                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:

                case ProductModel.FDX2500:
                case ProductModel.FDX4100:
                case ProductModel.FDX10400:
                case ProductModel.FDX16400H:
                    res = this.ResponseInFDX2Series(brivirioCommand);
                    break;

                 default:
                    throw new ArgumentException();
            }

            return res;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            var parameters = new string[256];
            var paramCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);


            // Exactly one field is accepted; none or more than one is a parameter error.
            if (paramCount != 1)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int time;

            if (!int.TryParse(parameters[0], out time))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

          
            // 0 is accepted as is; any other time must be 3 to 15 inclusive. For example 2 is
            // rejected and 15 passes.
            if (time != 0)
            {
                if (!(3 <= time && time <= 15))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
            }
       
            // The path always targets input number 1 and is built from
            // InputSettingMenu.InputVideoDetect rather than from literal segments.
            var data = new APIData(InputSettingMenu.InputVideoDetect.ToPath(this.ProductID, number: 1), time);

            this.Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            var parameters = new string[256];
            var paramCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);

            // Each field is the value for input num, counting from 1.
            for(int num = 1; num <= paramCount; num++)
            {
                int value;

                if (!int.TryParse(parameters[num -1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Both -1 and 0 skip the range check; any other value must be 3 to 15. For example
                // "0,5,-1" dispatches 0, 5 and -1 for inputs 1 to 3, and "2" fails on input 1.
                if (value != -1 && value != 0)
                {
                    if(!(3 <= value && value <= 15))
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }

                }

                // The path ends in the input number, and the update is wrapped in APIData rather
                // than dispatched as a separate path and value.
                var data = new APIData(BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "INPUT_SETTINGS", "NO_INPUT_MONITORING", num.ToString() }), value);

                this.Dispatcher.Dispatch(data);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
