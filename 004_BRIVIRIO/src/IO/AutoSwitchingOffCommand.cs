/*
 * Builds the query text and the set command for a numbered unit's auto switching off priorities;
 * Create reads a ChannelPriorityGroup from the unit model by path and CreateSetCommand appends its
 * text form after the number.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    class AutoSwitchingOffCommand {
        public static string CreateGetCommand(ProductModel model) {
            return "@GOF";
        }

        public static string Create(string path, int number, ProductModelUnit unit) {
            ChannelPriorityGroup autoSwitchingOffPriorities = (ChannelPriorityGroup)unit.GetValue(path);
            return CreateSetCommand(number, autoSwitchingOffPriorities);
        }

        public static string CreateSetCommand(int number, ChannelPriorityGroup autoSwitchingOffPriorities) {
            // The group's own ToString decides every field after the number, so its text must
            // already be comma-separated in the order the device reads it.
            return string.Join(",", "@SOF", number, autoSwitchingOffPriorities.ToString());
        }
    }
}
