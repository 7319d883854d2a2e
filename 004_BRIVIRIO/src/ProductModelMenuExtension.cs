/*
 * Converts a ProductModelMenu value to its text ID. Each listed member maps to a string that
 * spells the member name exactly. Any unlisted value gives an empty string instead of an
 * exception, unlike ProductModel.ToID.
 */
namespace BRIVIRIO
{
    public static class ProductModelMenuExtension
    {
        public static string ToID(this ProductModelMenu menu)
        {
            string id = string.Empty;

            switch (menu)
            {
                case ProductModelMenu.OutputTiming:
                    id = "OutputTiming";
                    break;
                case ProductModelMenu.ImageEffect:
                    id = "ImageEffect";
                    break;
                case ProductModelMenu.InputSetting:
                    id = "InputSetting";
                    break;
                case ProductModelMenu.InputTiming:
                    id = "InputTiming";
                    break;
                case ProductModelMenu.OutputSetting:
                    id = "OutputSetting";
                    break;
                case ProductModelMenu.Audio:
                    id = "Audio";
                    break;
                case ProductModelMenu.EDID:
                    id = "EDID";
                    break;
                case ProductModelMenu.COMPort:
                    id = "COMPort";
                    break;
                case ProductModelMenu.LAN:
                    id = "LAN";
                    break;
                case ProductModelMenu.PresetCommand:
                    id = "PresetCommand";
                    break;
                case ProductModelMenu.PresetMemory:
                    id = "PresetMemory";
                    break;
                case ProductModelMenu.Bitmap:
                    id = "Bitmap";
                    break;
                case ProductModelMenu.PowerOnSetting:
                    id = "PowerOnSetting";
                    break;
                case ProductModelMenu.Others:
                    id = "Others";
                    break;
                case ProductModelMenu.VideoFunction:
                    id = "VideoFunction";
                    break;
                case ProductModelMenu.VideoWall:
                    id = "VideoWall";
                    break;
                // Unlisted values, including integers cast to the enum, leave id empty. Callers
                // need to treat "" as an unknown menu.
                default:
                    break;
            }

            return id;
        }
    }
}
