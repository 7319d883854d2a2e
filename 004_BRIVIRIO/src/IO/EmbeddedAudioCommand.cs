/*
 * Builds the @SAS set string and the @GAS get string from a number and an int. The first Create
 * works out the path itself, from the unit's product ID and the audio-menu entry for that number.
 * The second Create takes the path from the caller.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="EmbeddedAudioCommand"]'/> 
    public class EmbeddedAudioCommand
    {
        public static string Create(int number, ProductModelUnit unit)
        {
            // The same number picks the path entry and is also sent as the command's number field.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, AudioMenu.EmbeddedAudio, number);
            int value = (int)unit.GetValue(path);

            // Number 2 holding 1 gives "@SAS,2,1".
            return string.Join(",", "@SAS", number, value);
        }

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);
            return string.Join(",", "@SAS", number, value);
        }

        public static string CreateSendCommand(int number, int value)
        {
            return string.Join(",","@SAS", number,value);
        }

        public static string CreateGetCommand(ProductModel model, int number)
        {
            return string.Join(",", "@GAS",number);
        }
    }
}
