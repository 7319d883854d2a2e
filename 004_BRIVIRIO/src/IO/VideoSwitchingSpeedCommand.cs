/*
 * Builds the query text and the set command for a numbered unit's video switching speed; Create
 * reads the speed from the unit model by path.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public class VideoSwitchingSpeedCommand {
        public static string Create(string path, int number, ProductModelUnit unit) {
            // The value stored at path must be an int for this cast to succeed.
            int videoSwitchingSpeed = (int)unit.GetValue(path);
            return string.Join(",",
                "@SFT", number, videoSwitchingSpeed);
        }

        public static string CreateSetCommand(int number, int videoSwitchingSpeed) {
            // Example: number 1 with speed 10 joins to "@SFT,1,10".
            return string.Join(",",
                "@SFT", number, videoSwitchingSpeed);
        }

        public static string CreateGetCommand() {
            return "@GFT";
        }
    }
}
