/*
 * Maps VideoFunctionMenu values to ID strings and builds store paths under a product ID from them.
 */
using BRIVIRIOFlux;


namespace BRIVIRIO
{
    //ビデオファンクション設定メニューを拡張します。
    public static class VideoFunctionMenuExtension
    {
        public static string ToID(this VideoFunctionMenu menu)
        {
            string id = string.Empty;

            switch (menu)
            {
                case VideoFunctionMenu.VideoFunctionMode:
                    id = "Video Function Mode";
                    break;
                case VideoFunctionMenu.WindowPriority:
                    id = "Window Priority";
                    break;
                case VideoFunctionMenu.WindowFlipH:
                    id = "Window Flip H";
                    break;
                case VideoFunctionMenu.WindowInvisible:
                    id = "Window Invisible";
                    break;
                // Unlike the other ToID maps, an unlisted value gives an empty string here instead
                // of throwing.
                default:
                    break;
            }

            return id;
        }

        public static string ToPath(this VideoFunctionMenu menu, string productID)
        {
            // The path is the product ID, then the VideoFunction menu ID, then this menu's ID; the
            // overload below adds the number as a final segment.
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.VideoFunction.ToID(), menu.ToID());
        }

        public static string ToPath(this VideoFunctionMenu menu, string productID, int number)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.VideoFunction.ToID(), menu.ToID(),number.ToString());
        }
    }
}
