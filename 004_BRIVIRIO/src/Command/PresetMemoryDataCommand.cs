/*
 * Builds the request for one preset memory slot and parses the reply into a PresetMemoryData.
 * CreateGetCommand appends the slot number to @GPD. Parse splits the reply and requires exactly 17
 * fields, with field 1 as the preset name and fields 2 through 16 parsed as integers. It combines
 * them into resolution, rotation, mirror, background color, frame-lock, size and position values.
 * Parse reports failures by throwing, not by returning an error result.
 */
using System;

namespace BRIVIRIO.Command
{
    public class PresetMemoryDataCommand
    {
        public static String CreateGetCommand(ProductModel model, int number)
        {
            return "@GPD," + number.ToString();
        }
        public static PresetMemoryData Parse(string receiveCommand)
        {
            string[] splitCommands = new string[256];

            int num = StringFormat.ConvertCommandToParameters(receiveCommand, ref splitCommands);
            // Any count other than 17, including an empty reply, throws ArgumentException before
            // any field is read.
            if (num != 17)
            {
                throw new ArgumentException();
            }

            string dummy = splitCommands[0];

            // The preset name is kept as raw text and is not parsed or checked.
            string presetName = splitCommands[1];

            string resolutionStr = splitCommands[2];
            string outputTimingStr = splitCommands[3];
            string masterFrameRateStr = splitCommands[4];

            string rotateStr = splitCommands[5];
            string mirrorStr = splitCommands[6];

            string redStr = splitCommands[7];
            string greenStr = splitCommands[8];
            string blueStr = splitCommands[9];
            string HDCPStr = splitCommands[10];
            string outputFrameLockStr = splitCommands[11];
            string frameLockInputStr = splitCommands[12];

            string sizeHStr = splitCommands[13];
            string sizeVStr = splitCommands[14];
            string positionHStr = splitCommands[15];
            string positionVStr = splitCommands[16];

            // The fields are parsed in order, so the first non-integer field throws
            // FormatException and later fields are never examined.
            int resolutionNumber;
            if (!int.TryParse(resolutionStr, out resolutionNumber))
            {
                throw new FormatException();
            }

            int outputTiming;

            if (!int.TryParse(outputTimingStr, out outputTiming))
            {
                throw new FormatException();
            }

            int masterFrameRate;
            if (!int.TryParse(masterFrameRateStr, out masterFrameRate))
            {
                throw new FormatException();
            }

            int rotate;
            if (!int.TryParse(rotateStr, out rotate))
            {
                throw new FormatException();
            }

            int mirror;
            if (!int.TryParse(mirrorStr, out mirror))
            {
                throw new FormatException();
            }

            // Red, green and blue are only parsed, not range-checked, before they go into
            // RGBColor.
            int red;
            if (!int.TryParse(redStr, out red))
            {
                throw new FormatException();
            }

            int green;
            if (!int.TryParse(greenStr, out green))
            {
                throw new FormatException();
            }

            int blue;
            if (!int.TryParse(blueStr, out blue))
            {
                throw new FormatException();
            }

            int HDCP;
            if (!int.TryParse(HDCPStr, out HDCP))
            {
                throw new FormatException();
            }

            int outputFrameLock;
            if (!int.TryParse(outputFrameLockStr, out outputFrameLock))
            {
                throw new FormatException();
            }

            int frameLockInput;
            if (!int.TryParse(frameLockInputStr, out frameLockInput))
            {
                throw new FormatException();
            }

            int sizeH;
            if (!int.TryParse(sizeHStr, out sizeH))
            {
                throw new FormatException();
            }

            int sizeV;
            if (!int.TryParse(sizeVStr, out sizeV))
            {
                throw new FormatException();
            }

            int positionH;
            if (!int.TryParse(positionHStr, out positionH))
            {
                throw new FormatException();
            }

            int positionV;
            if (!int.TryParse(positionVStr, out positionV))
            {
                throw new FormatException();
            }

            var resolution = FDXResolution.Create(ProductModel.LANLAREL_01UHD, outputTiming);
            // Rotate and Mirror are plain enum casts, so any integer converts without a range
            // check.
            var rotateValue = (Rotate)rotate;
            var mirrorValue = (Mirror)mirror;
            var backgroundColor = new RGBColor(red, green, blue);
            // Only 1 turns frame lock on; 0, 2 or any other integer gives false.
            var outputFrameLockValue = outputFrameLock == 1;
            // Size and position are passed on as parsed, with H before V in each pair.
            var videoSize = new VideoSize(sizeH, sizeV);
            var videoPosition = new VideoPosition(positionH, positionV);
            // HDCP, masterFrameRate and frameLockInput are passed on as the parsed integers.
            return new PresetMemoryData(presetName, resolution, masterFrameRate, rotateValue, mirrorValue, backgroundColor, HDCP, outputFrameLockValue, frameLockInput, videoSize, videoPosition);
        }
    }
}
