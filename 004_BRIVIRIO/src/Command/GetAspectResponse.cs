/*
 * Checks an aspect-setting command against the rules for the unit's product model and, if every
 * field passes, dispatches the value as APIData to one path. Response uses Model to pick one of
 * three handlers. Model, ProductID and the Dispatcher are all fixed in the constructor. Each
 * handler splits the command into a 256-slot buffer and checks the field count first. It then
 * parses and range-checks each field, returning PARAMETER_ERROR at the first failure and Success
 * only after Dispatch. The handlers differ in how many fields they take and in how they build the
 * destination path.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetAspectResponse : IResponse
    {
        /// <summary>
        /// Response switches on this value to choose a handler; it has a private setter and is
        /// assigned only in the constructor.
        /// </summary>
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        string _ProductID { get; set; }
		
		 public string CommandFormat
        {
            get { return "@GAP"; }
        }

	  public string ProductID
        {
            get { return _ProductID; }
        }
        
        public GetAspectResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// A model missing from the switch throws ArgumentException instead of returning an error
        /// result, so only route this command for the listed models. Every listed case assigns
        /// rcvResult, so its initial null is never returned.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult rcvResult = null;

            switch (Model)
            {
                case ProductModel.LTV300HT:
                case ProductModel.QMX4:
                case ProductModel.QMX_UD2:
                case ProductModel.T460:
                    rcvResult = ResponseInMSD62Series(brivirioCommand);
                    break;
                    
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
        /// Takes exactly one field, the aspect, accepted from 0 to 10 inclusive. For example, "7"
        /// dispatches 7, while "11", "-1", "7,1" and "abc" each return PARAMETER_ERROR and dispatch
        /// nothing.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] param = new string[256];
            int paramCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            if (paramCnt != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int inputAspect;
            // int.TryParse returns false for non-numeric text and for values outside the int
            // range, so both cases give PARAMETER_ERROR instead of throwing.
            if (int.TryParse(param[0], out inputAspect) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (inputAspect < 0)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (10 < inputAspect)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The command carries no input number, so the menu entry's path is built with a fixed
            // index of 1.
            APIData data = new APIData(InputTimingMenu.InputAspect.ToPath(ProductID, 1), inputAspect);
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Takes two fields, the input number and the aspect. The input number is only parsed,
        /// never range-checked, and goes straight into the path.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] param = new string[256];
            int paramCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            if (paramCnt != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int inputNo;
            if (int.TryParse(param[0], out inputNo) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int inputAspect;
            if (int.TryParse(param[1], out inputAspect) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Accepts -2 as well as 0 to 10. For example, "3,-2" and "3,10" pass, while "3,-1" and
            // "3,11" fail.
            if (inputAspect != -2 && (inputAspect < 0 || 10 < inputAspect))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // For product ID P and command "3,5", the path is built from P, "INPUT_IMAGE",
            // "INPUT_ASPECT" and "3", and the value 5 is dispatched to it.
            string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "INPUT_IMAGE", "INPUT_ASPECT", inputNo.ToString());
            APIData data = new APIData(path, inputAspect);
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Uses the same field count and ranges as ResponseInFDX2Series, so keep the two in step
        /// when changing the accepted values.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] param = new string[256];
            int paramCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            if (paramCnt != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int inputNo;
            if (int.TryParse(param[0], out inputNo) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int inputAspect;
            if (int.TryParse(param[1], out inputAspect) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            if (inputAspect != -2 && (inputAspect < 0 || 10 < inputAspect))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The second path segment is "OUTPUT_TIMING", not "INPUT_IMAGE", so these models store
            // the aspect under a different key from the FDX models.
            string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "OUTPUT_TIMING", "INPUT_ASPECT", inputNo.ToString());
            APIData data = new APIData(path, inputAspect);
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
