/*
 * Checks a three-channel offset command and dispatches the channels together as one RGBColor value
 * to a single path. Response chooses the handler from the unit's model. One handler takes three
 * offsets from 0 to 200 and writes to a path with the fixed index 1. The other takes an input
 * number and three offsets from -3 to 200, and builds the path from that input number. In both
 * handlers every field is parsed before any range check, and the first failure returns
 * PARAMETER_ERROR without dispatching.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetContrastResponse : IResponse
    {
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        string _ProductID { get; set; }
		
		 public string CommandFormat
        {
            get { return "@GIC"; }
        }

	  public string ProductID
        {
            get { return _ProductID; }
        }
        
         public GetContrastResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// Only the LANLAREL and FDX models are listed. Any other model makes Response throw
        /// ArgumentException instead of returning a result.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult rcvResult = null;

            switch (Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    rcvResult = ResponseInLANLAREL01UHD(brivirioCommand);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    rcvResult = ResponseInFDX2Series(brivirioCommand);
                    break;

                default:
                    throw new ArgumentException();
            }

            return rcvResult;
        }

        /// <summary>
        /// Takes exactly three fields in R, G, B order. For example, "100,100,200" dispatches
        /// RGBColor(100,100,200), while "100,201,0" fails at the G upper bound.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] param = new string[256];
            int paramCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            if (paramCnt != 3)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int R_offset;
            if (int.TryParse(param[0], out R_offset) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int G_offset;
            if (int.TryParse(param[1], out G_offset) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int B_offset;
            if (int.TryParse(param[2], out B_offset) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // These checks run only after all three fields have parsed, so a non-numeric B is
            // reported before an out-of-range R. Both cases return the same PARAMETER_ERROR code.
            if (R_offset < 0)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < R_offset)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (G_offset < 0)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < G_offset)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (B_offset < 0)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < B_offset)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The command has no input number, so the path uses the fixed index 1, as the aspect
            // handler does for these models.
            RGBColor offset = new RGBColor(R_offset, G_offset, B_offset);
            APIData data = new APIData(InputTimingMenu.InputContrast.ToPath(ProductID, 1), offset);
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

         /// <summary>
         /// Takes four fields: the input number, then R, G and B. The input number is parsed but
         /// not range-checked.
         /// </summary>
         public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] param = new string[256];
            int paramCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            if (paramCnt != 4)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int inputNo;
            if (int.TryParse(param[0], out inputNo) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int R_offset;
            if (int.TryParse(param[1], out R_offset) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int G_offset;
            if (int.TryParse(param[2], out G_offset) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int B_offset;
            if (int.TryParse(param[3], out B_offset) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The lower bound here is -3, not 0. For example, "2,-3,0,200" passes, while
            // "2,-4,0,0" fails at R.
            if (R_offset < -3)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < R_offset)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (G_offset < -3)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < G_offset)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (B_offset < -3)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < B_offset)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            RGBColor offset = new RGBColor(R_offset, G_offset, B_offset);
            // For product ID P and command "2,10,20,30", the path is built from P,
            // "PICTURE_ADJUSTMENT", "INPUT_CONTRAST" and "2", and the value dispatched is
            // RGBColor(10,20,30).
            string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "PICTURE_ADJUSTMENT", "INPUT_CONTRAST", inputNo.ToString());
            APIData data = new APIData(path, offset);
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
