/*
 * Builds a comma-joined path for a menu entry by finding which settings category owns the menu ID
 * and prefixing that category's ID. GetPath starts from the menu and number, then asks nine
 * private checks in a fixed order. Each check builds a list of its category's menu ToID strings
 * and tests membership. The first category that claims the menu decides the prefix, and a menu
 * that no category claims comes back without one.
 */
using System.Collections.Generic;

namespace BRIVIRIO
{
    public static class LANLAREL01UHDPath
    {
        /// <summary>
        /// 指定したメニューIDからパスを取得する
        /// </summary>
        /// <param name="model">製品</param>
        /// <param name="menu">メニューID</param>
        /// <param name="number">メニューのNo</param>
        /// <returns>パス文字列</returns>
        public static string GetPath(ProductModel model,string menu, int number)
        {
            // The base is the menu followed by the number. For example, a menu ID with number 3
            // becomes that ID, a comma and 3. A category ID is put in front only if one of the
            // checks below matches.
            var path = menu + "," + number.ToString();
            // 出力映像
            if(IsOutputTimingMenu(model,menu))
            {
                // A match returns at once and skips the later checks, so if an ID appeared in two
                // categories, the one checked first would win.
                path = ProductModelMenu.OutputTiming.ToID() + "," + path;
                return path;
            }
            // 出力形式
            if (IsOutputSettingMenu(model, menu))
            {
                path = ProductModelMenu.OutputSetting.ToID() + "," + path;
                return path;
            }
            // 入力形式
            if (IsInputSettingMenu(model, menu))
            {
                path = ProductModelMenu.InputSetting.ToID() + "," + path;
                return path;
            }
            // 入力映像
            if (IsInputTimingMenu(model, menu))
            {
                path = ProductModelMenu.InputTiming.ToID() + "," + path;
                return path;
            }
            // 音声
            if (IsAudioMenu(model, menu))
            {
                path = ProductModelMenu.Audio.ToID() + "," + path;
                return path;
            }
            // EDID
            if (IsEDIDMenu(model, menu))
            {
                path = ProductModelMenu.EDID.ToID() + "," + path;
                return path;
            }
            // LAN
            if (IsLANMenu(model, menu))
            {
                path = ProductModelMenu.LAN.ToID() + "," + path;
                return path;
            }
            // プリメモリー
            if (IsPresetMemoryMenu(model, menu))
            {
                path = ProductModelMenu.PresetMemory.ToID() + "," + path;
                return path;
            }
            // その他
            if (IsOthersMenu(model, menu))
            {
                path = ProductModelMenu.Others.ToID() + "," + path;
                return path;
            }
            // This is reached only when no category list contains the menu, which leaves the
            // two-part form with no category prefix.
            return path;
        }

        /// <summary>
        /// 出力映像のメニューか
        /// </summary>
        /// <param name="model">製品情報</param>
        /// <param name="menu">メニューID</param>
        /// <returns>true:出力映像のメニューである false:ない</returns>
        private static bool IsOutputTimingMenu(ProductModel model, string menu)
        {
            // The list is rebuilt on every call from the current ToID strings.
            var list = new List<string>()
            {
                OutputTimingMenu.OutputResolution.ToID(),
                OutputTimingMenu.OutputAspect.ToID(),
                OutputTimingMenu.BlankColor.ToID(),
                OutputTimingMenu.BackgoundColor.ToID(),
                OutputTimingMenu.TestPattern.ToID(),
            };
            // The result is true only for an exact, case-sensitive match with one of the five IDs.
            // A differently cased or padded menu string gives false, and GetPath then moves on to
            // the next category.
            return list.Contains(menu);
        }

        /// <summary>
        /// 出力形式のメニューか
        /// </summary>
        /// <param name="model">製品情報</param>
        /// <param name="menu">メニューID</param>
        /// <returns>true:出力形式のメニューである false:ない</returns>
        private static bool IsOutputSettingMenu(ProductModel model, string menu)
        {
            var list = new List<string>()
            {
                OutputSettingMenu.OutputMode.ToID(),
                OutputSettingMenu.OutputHDMIMode.ToID(),
                OutputSettingMenu.OutputHDCPMode.ToID(),
                OutputSettingMenu.HotPlugOffMask.ToID(),
                OutputSettingMenu.DeepColorOutput.ToID(),
            };
            // A false result passes the menu on to the input setting check in GetPath.
            return list.Contains(menu);
        }

        /// <summary>
        /// 入力形式のメニューか
        /// </summary>
        /// <param name="model">製品情報</param>
        /// <param name="menu">メニューID</param>
        /// <returns>true:入力形式のメニューである false:ない</returns>
        private static bool IsInputSettingMenu(ProductModel model, string menu)
        {
            // Only two menus belong to this category, so most IDs fall through to the input timing
            // check.
            var list = new List<string>()
            {
                InputSettingMenu.InputHDCPEnable.ToID(),
                InputSettingMenu.InputVideoDetect.ToID(),
            };
            return list.Contains(menu);
        }

        /// <summary>
        /// 入力映像のメニューか
        /// </summary>
        /// <param name="model">製品情報</param>
        /// <param name="menu">メニューID</param>
        /// <returns>true:入力映像のメニューである false:ない</returns>
        private static bool IsInputTimingMenu(ProductModel model, string menu)
        {
            var list = new List<string>()
            {
                InputTimingMenu.InputPosition.ToID(),
                InputTimingMenu.InputSize.ToID(),
                InputTimingMenu.InputAspect.ToID(),
                InputTimingMenu.InputSharpness.ToID(),
                InputTimingMenu.InputContrast.ToID(),
                InputTimingMenu.InputBrightness.ToID(),
                InputTimingMenu.InputHue.ToID(),
                InputTimingMenu.InputSaturation.ToID(),
                InputTimingMenu.InputGamma.ToID(),
            };
            // Picture adjustments such as contrast, hue and gamma resolve to the input timing
            // prefix.
            return list.Contains(menu);
        }

        /// <summary>
        /// 音声のメニューか
        /// </summary>
        /// <param name="model">製品情報</param>
        /// <param name="menu">メニューID</param>
        /// <returns>true:音声のメニューである false:ない</returns>
        private static bool IsAudioMenu(ProductModel model, string menu)
        {
            var list = new List<string>()
            {
                AudioMenu.OutputLevel.ToID(),
                AudioMenu.OutputMute.ToID(),
                AudioMenu.MultiAudio.ToID(),
                AudioMenu.OutputLipSync.ToID(),
                AudioMenu.TestTone.ToID(),
                AudioMenu.DigitalOut.ToID(),
            };
            // Audio is the fifth category checked, so an audio menu ID gets the audio category ID
            // only after the four earlier lists have rejected it.
            return list.Contains(menu);
        }

        /// <summary>
        /// EDIDのメニューか
        /// </summary>
        /// <param name="model">製品情報</param>
        /// <param name="menu">メニューID</param>
        /// <returns>true:EDIDのメニューである false:ない</returns>
        private static bool IsEDIDMenu(ProductModel model, string menu)
        {
            var list = new List<string>()
            {
                EDIDMenu.EDIDData.ToID(),
                EDIDMenu.DeepColorInput.ToID(),
                EDIDMenu.Speaker.ToID(),
                EDIDMenu.AudioFormat.ToID(),
            };
            // The EDID category holds the deep color input, speaker and audio format entries, so
            // those take the EDID prefix rather than the audio or input ones.
            return list.Contains(menu);
        }

        /// <summary>
        /// LANのメニューか
        /// </summary>
        /// <param name="model">製品情報</param>
        /// <param name="menu">メニューID</param>
        /// <returns>true:LANのメニューである false:ない</returns>
        private static bool IsLANMenu(ProductModel model, string menu)
        {
            var list = new List<string>()
            {
                LANMenu.IPAddress.ToID(),
                LANMenu.SubnetMask.ToID(),
                LANMenu.GatewayAddress.ToID(),
                LANMenu.ControlPort.ToID(),
                LANMenu.PortNumber.ToID(),
                LANMenu.Function.ToID(),
            };
            // Network address, mask, gateway and port menus resolve to the LAN prefix.
            return list.Contains(menu);
        }

        /// <summary>
        /// プリメモリーのメニューか
        /// </summary>
        /// <param name="model">製品情報</param>
        /// <param name="menu">メニューID</param>
        /// <returns>true:プリメモリーのメニューである false:ない</returns>
        private static bool IsPresetMemoryMenu(ProductModel model, string menu)
        {
            var list = new List<string>()
            {
                PresetMemoryMenu.PresetMemory.ToID(),
                PresetMemoryMenu.CrossPointMemory.ToID(),
            };
            // Both memory menus share the preset memory category prefix.
            return list.Contains(menu);
        }

        /// <summary>
        /// その他のメニューか
        /// </summary>
        /// <param name="model">製品情報</param>
        /// <param name="menu">メニューID</param>
        /// <returns>true:その他のメニューである false:ない</returns>
        private static bool IsOthersMenu(ProductModel model, string menu)
        {
            var list = new List<string>()
            {
                OthersMenu.OparationLockMode.ToID(),
                OthersMenu.InputStatus.ToID(),
                OthersMenu.OutputStatus.ToID(),
                OthersMenu.Buzzer.ToID(),
            };
            // Others is checked last, so it claims only IDs that no earlier list holds; a false
            // here makes GetPath return the unprefixed path.
            return list.Contains(menu);
        }
    }
}
