/*
 * Builds the query text and the set command for a numbered unit's second video switching effect
 * value; Create reads the value from the unit model by path.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public class VideoSwitchingEffectCommand2 {
        public static string Create(string path, int number, ProductModelUnit unit) {
            // The value stored at path must be an int for this cast to succeed.
            int videoSwitchingEffect = (int)unit.GetValue(path);
            return string.Join(",",
                "@SFF", number, videoSwitchingEffect);
        }

        public static string CreateSetCommand(int number, int videoSwitchingEffect) {
            // Example: number 2 with value 1 joins to "@SFF,2,1".
            return string.Join(",",
                "@SFF", number, videoSwitchingEffect);
        }

        public static string CreateGetCommand() {
            return "@GFF";
        }
    }
}
