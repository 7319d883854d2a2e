/*
 * Builds "@SVW" commands that set the video wall layout, made of a horizontal and vertical type
 * plus a horizontal and vertical position, and "@GVW" queries. It also validates and parses the
 * four-field reply. Each send form exists with and without a leading number field, and the
 * unit-based overloads first read VideoWallType and VideoWallPosition objects from the unit.
 * VideoWallSettingObject carries the parsed type and position back to the caller.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class VideoWallTypeAndPositionCommand
    {
        public static string CreateSetCommand(ProductModelUnit unit)
        {

            // Both paths are built from the unit's ProductID and a VideoWallMenu entry, so this
            // overload always reads the unit's own video wall settings and sends no number field.
            string typePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, VideoWallMenu.VideoWallType);
            var type = (VideoWallType)unit.GetValue(typePath);

            var positionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, VideoWallMenu.VideoWallPosition);
            var position = (VideoWallPosition)unit.GetValue(positionPath);

            return "@SVW,"
            + type.Horizontal.ToString() + "," + type.Vertical.ToString() + ","
            + position.Horizontal.ToString() + "," + position.Vertical.ToString();
        }
        public static string CreateSetCommand(string path1, string path2, int number,ProductModelUnit unit)
        {
            var type = (VideoWallType)unit.GetValue(path1);
            var position = (VideoWallPosition)unit.GetValue(path2);

            return CreateSendCommand(number, type, position);
        }


        public static string CreateSendCommand(ProductModel model, VideoWallType videoWallType, VideoWallPosition videoWallPosition)
        {
            return "@SVW,"
            + videoWallType.Horizontal.ToString() + "," + videoWallType.Vertical.ToString() + ","
            + videoWallPosition.Horizontal.ToString() + "," + videoWallPosition.Vertical.ToString();
        }

        public static string CreateSendCommand(int number, VideoWallType videoWallType, VideoWallPosition videoWallPosition)
        {
            return string.Join(",",
                "@SVW", number,
                videoWallType.Horizontal, videoWallType.Vertical,
                videoWallPosition.Horizontal, videoWallPosition.Vertical);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GVW";
        }
        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GVW", number);
        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // The reply must hold exactly four fields, in this order: type horizontal, type
            // vertical, position horizontal, position vertical.
            if (parameterCount != 4)
            {
                return false;
            }
            if (!int.TryParse(parameters[0], out var type_Horizontal))
            {
                return false;
            }

            // Every one of the four values must lie in 1 to 4 inclusive, so "4,4,4,4" passes and
            // "2,2,0,1" fails at the third field.
            if (type_Horizontal < 1 || 4 < type_Horizontal)
            {
                return false;
            }

            if (!int.TryParse(parameters[1], out var type_Vertical))
            {
                return false;
            }

            if (type_Vertical < 1 || 4 < type_Vertical)
            {
                return false;
            }

            if (!int.TryParse(parameters[2], out var position_Horizontal))
            {
                return false;
            }

            if (position_Horizontal < 1 || 4 < position_Horizontal)
            {
                return false;
            }


            if (!int.TryParse(parameters[3], out var position_Vertical))
            {
                return false;
            }

            if (position_Vertical < 1 || 4 < position_Vertical)
            {
                return false;
            }

            return true;
        }

        public static VideoWallSettingObject Parse(ProductModel model, string receiveCommand)
        {
            // Parse throws ArgumentException for a rejected reply; once the check passes, the four
            // TryParse calls always succeed.
            if (!IsReceiveCommand(model, receiveCommand)) throw new ArgumentException();

            var parameters = new string[256];
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            int typeHorizontal;
            int.TryParse(parameters[0], out typeHorizontal);

            int typeVertical;
            int.TryParse(parameters[1], out typeVertical);

            int positionHorizontal;
            int.TryParse(parameters[2], out positionHorizontal);

            int positionVertical;
            int.TryParse(parameters[3], out positionVertical);

            var type = new VideoWallType(typeHorizontal, typeVertical);
            var position = new VideoWallPosition(positionHorizontal, positionVertical);

            return new VideoWallSettingObject(type, position);
        }
    }

    /// <summary>
    /// Holds one parsed type and position pair; both are set only through the constructor.
    /// </summary>
    public class VideoWallSettingObject
    {
        public VideoWallType Type { get; private set; }
        public VideoWallPosition Position { get; private set; }

        public VideoWallSettingObject(VideoWallType type, VideoWallPosition position)
        {
            Type = type;
            Position = position;
        }
    }
}
