/*
 * Handles a second size-and-position command for the FDX models only. The number of fields decides
 * which of two forms applies. Five fields carry an input number, size and position with wide
 * ranges, and are dispatched as VideoSize and VideoPosition. Two fields carry an input number and
 * one integer, and are dispatched as InvalidVideoSize and InvalidVideoPosition. In both forms the
 * values go to the same OUTPUT_IMAGE size and position keys for that input.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetVideoSizeAndVideoPositionResponse2 : IResponse
    {
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        string _ProductID { get; set; }

        public string CommandFormat
        {
            get { return "@GSD"; }
        }

        public string ProductID
        {
            get { return _ProductID; }
        }

        public GetVideoSizeAndVideoPositionResponse2(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// Any model outside the FDX group makes Response throw ArgumentException.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult rcvResult = null;

            switch (Model)
            {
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
        /// The input number in param[0] is parsed before the field count is looked at, so it must
        /// be numeric in both forms.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] param = new string[256];
            int paramCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            int inputNo;
            if (int.TryParse(param[0], out inputNo) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // In the five-field form, width and height must lie in 2000..210000 and positions in
            // -210000..210000. For example, "1,3840,2160,0,0" passes, while "1,1999,2160,0,0"
            // fails.
            if( paramCnt == 5 )
            {
                int wall_Width;
                if (int.TryParse(param[1], out wall_Width) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (wall_Width < 2000)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (210000 < wall_Width)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                int wall_Height;
                if (int.TryParse(param[2], out wall_Height) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (wall_Height < 2000)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (210000 < wall_Height)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                int wall_Position_H;
                if (int.TryParse(param[3], out wall_Position_H) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (wall_Position_H < -210000)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (210000 < wall_Position_H)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }


                int wall_Position_V;
                if (int.TryParse(param[4], out wall_Position_V) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (wall_Position_V < -210000)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (210000 < wall_Position_V)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                VideoSize size = new VideoSize(wall_Width, wall_Height);
                VideoPosition position = new VideoPosition(wall_Position_H, wall_Position_V);
                // With product ID P and input 1, the keys are "P,OUTPUT_IMAGE,IMAGE_SIZE,1" and
                // "P,OUTPUT_IMAGE,IMAGE_POSITION,1". As elsewhere, size is dispatched before
                // position.
                string sizePath = string.Join(",", ProductID, "OUTPUT_IMAGE", "IMAGE_SIZE", inputNo);
                string posPath = string.Join(",", ProductID, "OUTPUT_IMAGE", "IMAGE_POSITION", inputNo);
                APIData sizeData = new APIData(sizePath, size);
                APIData positionData = new APIData(posPath, position);

                Dispatcher.Dispatch(sizeData);
                Dispatcher.Dispatch(positionData);
            }
            else if (paramCnt == 2)
            {
                // In the two-field form the second field is parsed into one integer with no range
                // check. That same integer is passed to both InvalidVideoSize and
                // InvalidVideoPosition.
                int invalid;
                if (int.TryParse(param[1], out invalid) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Built with CreatePath here, but the segments are the same as the keys in the
                // five-field branch. This overload of Dispatch takes the path and value directly
                // instead of an APIData.
                string sizePath = BRIVIRIOAsidePath.CreatePath(this.ProductID, "OUTPUT_IMAGE", "IMAGE_SIZE", inputNo.ToString());
                VideoSize size = new InvalidVideoSize(invalid);
                Dispatcher.Dispatch(sizePath, size);

                string posPath = BRIVIRIOAsidePath.CreatePath(this.ProductID, "OUTPUT_IMAGE", "IMAGE_POSITION", inputNo.ToString());
                var position = new InvalidVideoPosition(invalid);
                Dispatcher.Dispatch(posPath, position);
            }

            // Any field count other than 5 or 2 dispatches nothing but still returns Success. A
            // valid five-field or two-field command also returns Success.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

    }
}
