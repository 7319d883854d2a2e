/*
 * Builds the @SMD set string and the @GMD get string for a single int value. Neither string
 * carries a number field.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="MultiAudioCommand"]'/> 
    public static class MultiAudioCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            // Always reads entry 1 of the audio menu's multi-audio path for the unit's product.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, AudioMenu.MultiAudio, 1);
            int multiAudioTimeExtensionMode = (int)unit.GetValue(path);
            // The stored value is appended as is: 2 gives "@SMD,2".
            return "@SMD," +  multiAudioTimeExtensionMode;
        }

        public static string CreateSendCommand(int value)
        {
            return "@SMD," + value;
        }

        public static string CreateGetCommand(ProductModel model) 
        {
            return "@GMD";
        }
    }
}
