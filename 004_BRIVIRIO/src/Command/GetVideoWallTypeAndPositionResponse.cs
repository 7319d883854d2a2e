/*
 * Checks a command that gives a video wall's column and row counts and this unit's column and row
 * position in it. The values are dispatched as a VideoWallType and then a VideoWallPosition.
 * Response chooses the handler from the unit's model. The LANLAREL handler takes four fields, each
 * in 1..21, and writes to menu-derived paths. The FDX handler also takes an input number, accepts
 * 0..21 or -2 for each value, and keys the paths by input. Any failure returns PARAMETER_ERROR
 * before dispatch.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetVideoWallTypeAndPositionResponse : IResponse
    {
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        string _ProductID { get; set; }
		
		 public string CommandFormat
        {
            get { return "@GVW"; }
        }

	  public string ProductID
        {
            get { return _ProductID; }
        }
        
        public GetVideoWallTypeAndPositionResponse(ProductModelUnit unit, Dispatcher dispatcher)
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
        /// Takes exactly four fields: column count, row count, column position and row position,
        /// each from 1 to 21. Each field is checked on its own, so "2,2,5,5" passes even though the
        /// position lies beyond the counts.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] param = new string[256];
            int paramCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            if (paramCnt != 4)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int wall_col_cnt;
            if (int.TryParse(param[0], out wall_col_cnt) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if( wall_col_cnt < 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if( 21 < wall_col_cnt)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int wall_row_cnt;
            if (int.TryParse(param[1], out wall_row_cnt) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (wall_row_cnt < 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (21 < wall_row_cnt)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int wall_col_pos;
            if (int.TryParse(param[2], out wall_col_pos) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (wall_col_pos < 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (21 < wall_col_pos)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            

            int wall_row_pos;
            if (int.TryParse(param[3], out wall_row_pos) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (wall_row_pos < 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (21 < wall_row_pos)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Both objects are built after every check passes. The wall type is dispatched before
            // the wall position.
            VideoWallType wallType = new VideoWallType(wall_col_cnt, wall_row_cnt);
            VideoWallPosition wallPosition = new VideoWallPosition(wall_col_pos, wall_row_pos);
            string wallTypePath = VideoWallMenu.VideoWallType.ToPath(ProductID);
            string wallPosPath = VideoWallMenu.VideoWallPosition.ToPath(ProductID);
            APIData wallTypeData = new APIData(wallTypePath, wallType);
            APIData wallPositionData = new APIData(wallPosPath, wallPosition);


            Dispatcher.Dispatch(wallTypeData);
            Dispatcher.Dispatch(wallPositionData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Takes five fields, the input number first. Unlike the LANLAREL handler, 0 and -2 are
        /// accepted for each wall value, and the input number is only parsed.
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

            int wall_col_cnt;
            if (int.TryParse(param[1], out wall_col_cnt) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // For example, "1,-2,3,0,21" passes every check, while "1,-1,3,0,21" and "1,22,3,0,21"
            // fail here.
            if (wall_col_cnt != -2)
            {
                if (wall_col_cnt < 0 || 21 < wall_col_cnt)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
            }

            int wall_row_cnt;
            if (int.TryParse(param[2], out wall_row_cnt) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (wall_row_cnt != -2)
            {
                if (wall_row_cnt < 0 || 21 < wall_row_cnt)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
            }

            int wall_col_pos;
            if (int.TryParse(param[3], out wall_col_pos) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (wall_col_pos != -2)
            {
                if (wall_col_pos < 0 || 21 < wall_col_pos)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
            }

            int wall_row_pos;
            if (int.TryParse(param[4], out wall_row_pos) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (wall_row_pos != -2)
            {
                if (wall_row_pos < 0 || 21 < wall_row_pos)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
            }
            

            VideoWallType wallType = new VideoWallType(wall_col_cnt, wall_row_cnt);
            VideoWallPosition wallPosition = new VideoWallPosition(wall_col_pos, wall_row_pos);
            // For product ID P and input 1, the keys are built from P, "OUTPUT_IMAGE",
            // "VIDEO_WALL_TYPE" or "VIDEO_WALL_POSITION", and "1".
            string wallTypePath = BRIVIRIOAsidePath.CreatePath(this.ProductID, "OUTPUT_IMAGE", "VIDEO_WALL_TYPE", inputNo.ToString());
            string wallPosPath = BRIVIRIOAsidePath.CreatePath(this.ProductID, "OUTPUT_IMAGE", "VIDEO_WALL_POSITION", inputNo.ToString());
            APIData wallTypeData = new APIData(wallTypePath, wallType);
            APIData wallPositionData = new APIData(wallPosPath, wallPosition);


            // The wall type is dispatched before the wall position, the same order as in the
            // LANLAREL handler.
            Dispatcher.Dispatch(wallTypeData);
Console.WriteLine("VIDEO_WALL_TYPE");
            Dispatcher.Dispatch(wallPositionData);
Console.WriteLine("VIDEO_WALL_POSITION");

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        
    }
}
