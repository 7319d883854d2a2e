/*
 * Builds the @SAF set text and @GAF get text for the seven audio-format flags of an AudioFormat
 * value. The value is either read from a unit's stored settings or passed in. Each flag is written
 * as an index/value pair in one fixed order, from 0 for LinearPCM to 6 for DolbyTrueHD. The
 * overloads that take a number put it straight after @SAF or @GAF.
 */
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class AudioFormatCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            // Reads the AudioFormat stored under the EDIDMenu.AudioFormat path with index 1. The
            // cast throws InvalidCastException if another type is stored there. The text produced
            // matches CreateSendCommand(AudioFormat) for the same value.
            string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, EDIDMenu.AudioFormat, 1);

            AudioFormat value = (AudioFormat)unit.GetValue(path);

            return "@SAF,0," + value.LinearPCM.ToString() +
                    ",1," + value.DolbyDigital.ToString() +
                    ",2," + value.AAC.ToString() +
                    ",3," + value.DolbyDigitalPlus.ToString() +
                    ",4," + value.DTS.ToString() +
                    ",5," + value.DTSHD.ToString() +
                    ",6," + value.DolbyTrueHD.ToString();
        }

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // Uses the caller's path as it is, so the path and the number in the text are chosen
            // independently by the caller.
            AudioFormat value = (AudioFormat)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(AudioFormat audioFormat)
        {
            return "@SAF,0," + audioFormat.LinearPCM.ToString() +
                    ",1," + audioFormat.DolbyDigital.ToString() +
                    ",2," + audioFormat.AAC.ToString() +
                    ",3," + audioFormat.DolbyDigitalPlus.ToString() +
                    ",4," + audioFormat.DTS.ToString() +
                    ",5," + audioFormat.DTSHD.ToString() +
                    ",6," + audioFormat.DolbyTrueHD.ToString();
        }

        public static string CreateSendCommand(int number, AudioFormat audioFormat)
        {
            // With number 2 the text starts "@SAF,2,0," followed by the LinearPCM value, then
            // ",1," and DolbyDigital, and so on up to ",6," and DolbyTrueHD.
            return "@SAF," + number.ToString() + ",0," + audioFormat.LinearPCM.ToString() +
                    ",1," + audioFormat.DolbyDigital.ToString() +
                    ",2," + audioFormat.AAC.ToString() +
                    ",3," + audioFormat.DolbyDigitalPlus.ToString() +
                    ",4," + audioFormat.DTS.ToString() +
                    ",5," + audioFormat.DTSHD.ToString() +
                    ",6," + audioFormat.DolbyTrueHD.ToString();
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GAF";
        }

        public static string CreateGetCommand(int number)
        {
            // For number 3 this yields "@GAF,3".
            return string.Join(",", "@GAF", number);
        }
    }
}
