/*
 * Builds and reads comma-separated paths whose segments are a product ID, a menu name, a menu item
 * ID and an optional number, joined the same way as StoreNode full paths. Reading splits a path
 * with StringFormat.GetParameterString into a 256-slot array and picks one segment. Building
 * either joins the given segments or derives the menu name from the exact enum type of the item
 * passed in. CreateAnothrProductPath combines both to swap the leading product segment.
 */
using System;
using System.Linq;

namespace BRIVIRIO
{
    public static class BRIVIRIOAsidePath
    {
        public static string LastID(this string path)
        {
            string[] ID = new string[256];

            // GetParameterString always returns at least 1, so size - 1 is never negative. A path
            // with more than 256 segments throws IndexOutOfRangeException while it is being split.
            int size = BRIVIRIO.StringFormat.GetParameterString(path, ref ID);

            return ID[size - 1];
        }

        public static string LevelID(this string path,int level)
        {
            string[] ID = new string[256];
            BRIVIRIO.StringFormat.GetParameterString(path, ref ID);

            // level is 1-based, so level 1 is the product ID. A level past the last segment but
            // within 256 returns null from an unused slot.
            return ID[level-1];
        }

        /// <summary>
        /// Pathを作る
        /// </summary>
        public static string GetPath(ProductModel model, string menu, int number)
        {
            // Only LANLAREL_01UHD has a path builder here; every other model throws
            // ArgumentException.
            if (model == ProductModel.LANLAREL_01UHD)
            {
                return LANLAREL01UHDPath.GetPath(model, menu, number);
            }
            else
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// 基底クラスのパスを作る
        /// </summary>
        public static string CreatePath(string productID, object bottomMenuName)
        {
            string resultPath = productID;
            // The exact runtime type is compared, and each branch adds the ProductModelMenu member
            // name followed by the item's ToID text. For example, productID "P" with an
            // InputSettingMenu item gives "P,InputSetting,<item ID>". A type that matches no
            // branch leaves just productID, and a null item throws NullReferenceException from
            // GetType.
            if (bottomMenuName.GetType() == typeof(InputSettingMenu))
            {
                resultPath += "," + ProductModelMenu.InputSetting.ToString();
                resultPath += "," + ((InputSettingMenu)bottomMenuName).ToID();                
            }
            else if (bottomMenuName.GetType() == typeof(InputTimingMenu))
            {
                resultPath += "," + ProductModelMenu.InputTiming.ToString();
                resultPath += "," + ((InputTimingMenu)bottomMenuName).ToID();
            }
            else if (bottomMenuName.GetType() == typeof(OutputSettingMenu))
            {
                resultPath += "," + ProductModelMenu.OutputSetting.ToString();
                resultPath += "," + ((OutputSettingMenu)bottomMenuName).ToID();
            }
            else if (bottomMenuName.GetType() == typeof(OutputTimingMenu))
            {
                resultPath += "," + ProductModelMenu.OutputTiming.ToString();
                resultPath += "," + ((OutputTimingMenu)bottomMenuName).ToID();
            }
            else if (bottomMenuName.GetType() == typeof(EDIDMenu))
            {
                resultPath += "," + ProductModelMenu.EDID.ToString();
                resultPath += "," + ((EDIDMenu)bottomMenuName).ToID();
            }
            else if (bottomMenuName.GetType() == typeof(AudioMenu))
            {
                resultPath += "," + ProductModelMenu.Audio.ToString();
                resultPath += "," + ((AudioMenu)bottomMenuName).ToID();
            }
            else if (bottomMenuName.GetType() == typeof(LANMenu))
            {
                resultPath += "," + ProductModelMenu.LAN.ToString();
                resultPath += "," + ((LANMenu)bottomMenuName).ToID();
            }
            else if (bottomMenuName.GetType() == typeof(COMMenu))
            {
                resultPath += "," + ProductModelMenu.COMPort.ToString();
                resultPath += "," + ((COMMenu)bottomMenuName).ToID();
            }
            else if (bottomMenuName.GetType() == typeof(PresetCommandMenu))
            {
                resultPath += "," + ProductModelMenu.PresetCommand.ToString();
                resultPath += "," + ((PresetCommandMenu)bottomMenuName).ToID();
            }
            else if (bottomMenuName.GetType() == typeof(PresetMemoryMenu))
            {
                resultPath += "," + ProductModelMenu.PresetMemory.ToString();
                resultPath += "," + ((PresetMemoryMenu)bottomMenuName).ToID();
            }
            else if (bottomMenuName.GetType() == typeof(OthersMenu))
            {
                resultPath += "," + ProductModelMenu.Others.ToString();
                resultPath += "," + ((OthersMenu)bottomMenuName).ToID();
            }
            else if (bottomMenuName.GetType() == typeof(VideoWallMenu))
            {
                resultPath += "," + ProductModelMenu.VideoWall.ToString();
                resultPath += "," + ((VideoWallMenu)bottomMenuName).ToID();
            }

            return resultPath;
        }

        /// <summary>
        /// 番号付きのパスを作成する
        /// </summary>
        public static string CreatePath(string productID, object bottomMenuName,int number)
        {
            // Appends the number as a fourth segment, for example "P,InputSetting,<item ID>,3".
            return CreatePath(productID,bottomMenuName) +","+number.ToString();
        }

        /// <summary>
        /// The same as CreatePath(productID, bottomMenuName, number), with the three in one array.
        /// </summary>
        public static string CreatePath(object[] parts)
        {
            // parts[0] must be a string and parts[2] a boxed int, or the casts throw
            // InvalidCastException.
            return CreatePath((string)parts[0], parts[1], (int)parts[2]);
        }

        public static string CreatePath(params string[] addresses)
        {
            string path = string.Empty;
            foreach (string address in addresses)
            {
                // A comma is added only once the path is non-empty. So ("A","B","C") gives
                // "A,B,C", while a leading empty entry gets no separator: ("", "B") gives "B".
                path += !string.IsNullOrEmpty(path) ? "," + address : address;
            }
            return path;
        }

        /// <summary>
        /// パスからプロダクト名を外し、引数のプロダクト名にくっつける。
        /// System/UserSettings/GetCompareData,系統,* -> TM-51/UserSettings/GetCompareData,系統,*
        /// </summary>
        public static string CreateAnothrProductPath(string path, string productID)
        {
            var menuList = new string[256];
            int size = BRIVIRIO.StringFormat.GetParameterString(path,ref menuList);
            // Skip(1).Take(size - 1) keeps every segment after the first and ignores the unused
            // null slots. "A,B,C" has size 3 and gives "B,C", so productID "P" yields "P,B,C". A
            // single-segment path gives "P," with a trailing comma.
            string p = string.Join(",", menuList.Skip(1).Take(size-1));
            return productID + ","+p;
        }
    }
}
