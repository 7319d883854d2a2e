/*
 * Checks a one-field mode command and dispatches the mode to the unit's external-sync path. Only
 * the two LANLAREL models are handled, and Response throws ArgumentException for any other model.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetExternalSyncResponse : IResponse
    {
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        string _ProductID { get; set; }
		
		 public string CommandFormat
        {
            get { return "@GES"; }
        }

	  public string ProductID
        {
            get { return _ProductID; }
        }
        
        public GetExternalSyncResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult rcvResult = null;

            switch (Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    rcvResult = ResponseInLANLAREL01UHD(brivirioCommand);
                    break;

                default:
                    throw new ArgumentException();
            }

            return rcvResult;
        }

        /// <summary>
        /// Takes exactly one field. A missing field or any extra field returns PARAMETER_ERROR
        /// before the value is parsed.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] param = new string[256];
            int paramCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            if (paramCnt != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int mode;
            if (int.TryParse(param[0], out mode) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // Only 0, 1 and 2 are accepted; for example, "3" and "-1" both return PARAMETER_ERROR.
            if (mode != 0 && mode != 1 && mode != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }            

            // The path is built from ProductID alone, with no input index, so the unit holds a
            // single value.
            APIData data = new APIData(VideoWallMenu.ExternalSync.ToPath(this.ProductID), mode);
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
