/*
 * Checks a command that carries an image size and position, and dispatches the two values as
 * separate APIData updates, size first. Response chooses the handler from the unit's model. The
 * LANLAREL handler takes four fields and writes to menu-derived paths that have no input index.
 * The FDX handler takes an input number as well and writes to paths keyed by that number. Widths
 * and heights must lie in 200..4000 and positions in -4000..4000. Any failure returns
 * PARAMETER_ERROR before anything is dispatched.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetVideoSizeAndVideoPositionResponse : IResponse
    {
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        string _ProductID { get; set; }

        public string CommandFormat
        {
            get { return "@GMR"; }
        }

        public string ProductID
        {
            get { return _ProductID; }
        }

        public GetVideoSizeAndVideoPositionResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// Models outside the LANLAREL and FDX groups throw ArgumentException instead of returning
        /// an error result.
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
        /// Takes exactly four fields: width, height, horizontal position and vertical position.
        /// Each field is parsed and range-checked before the next one is read.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] param = new string[256];
            int paramCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            if (paramCnt != 4)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int wall_Width;
            if (int.TryParse(param[0], out wall_Width) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // Width and height share the bounds 200 to 4000 inclusive. For example,
            // "1920,1080,-100,0" passes, while a width of 199 or a height of 4001 fails.
            if (wall_Width < 200)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (4000 < wall_Width)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int wall_Height;
            if (int.TryParse(param[1], out wall_Height) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (wall_Height < 200)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (4000 < wall_Height)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int wall_Position_H;
            if (int.TryParse(param[2], out wall_Position_H) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // Positions are checked against -4000 to 4000, so negative offsets are accepted. For
            // example, -4000 passes and -4001 fails.
            if (wall_Position_H < -4000)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (4000 < wall_Position_H)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }


            int wall_Position_V;
            if (int.TryParse(param[3], out wall_Position_V) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (wall_Position_V < -4000)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (4000 < wall_Position_V)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The size and position objects are built only after all four checks pass, so a
            // command with one bad field dispatches neither value.
            VideoSize size = new VideoSize(wall_Width, wall_Height);
            VideoPosition position = new VideoPosition(wall_Position_H, wall_Position_V);
            string sizePath = VideoWallMenu.VideoSize.ToPath(ProductID);
            string posPath = VideoWallMenu.VideoPosition.ToPath(ProductID);
            APIData sizeData = new APIData(sizePath, size);
            APIData positionData = new APIData(posPath, position);


            // Size is dispatched before position in two separate Dispatch calls, so whatever
            // consumes them sees two updates in this order.
            Dispatcher.Dispatch(sizeData);
            Dispatcher.Dispatch(positionData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }


        /// <summary>
        /// Takes five fields: the input number, then width, height, horizontal position and
        /// vertical position. The ranges are the same as in the LANLAREL handler. The input number
        /// is only parsed.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] param = new string[256];
            int paramCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            if (paramCnt != 5)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int inputNo;
            if (int.TryParse(param[0], out inputNo) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int wall_Width;
            if (int.TryParse(param[1], out wall_Width) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (wall_Width < 200)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (4000 < wall_Width)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int wall_Height;
            if (int.TryParse(param[2], out wall_Height) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (wall_Height < 200)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (4000 < wall_Height)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int wall_Position_H;
            if (int.TryParse(param[3], out wall_Position_H) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (wall_Position_H < -4000)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (4000 < wall_Position_H)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }


            int wall_Position_V;
            if (int.TryParse(param[4], out wall_Position_V) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (wall_Position_V < -4000)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (4000 < wall_Position_V)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // For product ID P and command "3,1920,1080,0,0", the two keys are
            // "P,OUTPUT_IMAGE,IMAGE_SIZE,3" and "P,OUTPUT_IMAGE,IMAGE_POSITION,3". Because inputNo
            // is an int, string.Join uses its object overload and formats the number with
            // ToString.
            VideoSize size = new VideoSize(wall_Width, wall_Height);
            VideoPosition position = new VideoPosition(wall_Position_H, wall_Position_V);
            // These paths are joined with commas directly, while other handlers use
            // BRIVIRIOAsidePath.CreatePath; both must yield the same key for readers to find the
            // value.
            string sizePath = string.Join(",", ProductID, "OUTPUT_IMAGE", "IMAGE_SIZE", inputNo);
            string posPath = string.Join(",", ProductID, "OUTPUT_IMAGE", "IMAGE_POSITION", inputNo);
            APIData sizeData = new APIData(sizePath, size);
            APIData positionData = new APIData(posPath, position);


            // As in the LANLAREL handler, size is dispatched before position.
            Dispatcher.Dispatch(sizeData);
            Dispatcher.Dispatch(positionData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

    }
}
