/*
 * Describes a connected product by host, port and version, and keeps these descriptions in an
 * observable collection with linear lookups by host name, port number or product model. The
 * LANConnectionSettings constructor copies only the host and port out of the settings object.
 * VersionInformation pairs a model with a firmware version string and, unlike the other two types,
 * stays writable.
 */
using System.Collections.ObjectModel;

namespace BRIVIRIO
{
    ///<summary>通信先製品の情報を扱います。</summary>
    public class ProductInformation
    {
        ///<summary>HostNameを取得します。</summary>
        public string HostName { get; private set; }
        ///<summary>PortNumberを取得します。</summary>
        public int PortNumber { get; private set; }
        ///<summary>バージョン情報を取得します。</summary>
        public VersionInformation Verison { get; private set; }

        ///<summary>ホスト名、ポート番号で初期化します。</summary>
        public ProductInformation(string hostName, int portNumber, VersionInformation verison)
        {
            HostName = hostName;
            PortNumber = portNumber;
            Verison = verison;
        }

        ///<summary>通信設定から初期化します。</summary>
        public ProductInformation(LANConnectionSettings lANConnectionSettings, VersionInformation verison)
        {
            // The settings object must not be null; only its two values are kept, not the object.
            HostName = lANConnectionSettings.HostName;
            PortNumber = lANConnectionSettings.PortNumber;
            Verison = verison;
        }
    }

    ///<summary>製品情報をグループ化したコレクションです。</summary>
    public class ProductInformationGroup : ObservableCollection<ProductInformation>
    {
        ///<summary>指定したホスト名の製品情報を検索する。</summary>
        public ProductInformation Search(string hostName)
        {
            // Scans in insertion order and returns the first match, so with duplicate host names
            // the earliest entry wins; no match throws KeyNotFoundException instead of returning
            // null.
            foreach (var item in this)
            {
                if (item.HostName == hostName)
                    return item;
            }

            throw new System.Collections.Generic.KeyNotFoundException();
        }

        ///<summary>指定のホスト名が含まれているか。</summary>
        public bool Contains(string hostName)
        {
            // These overloads take a string, int or ProductModel, so they sit beside the inherited
            // Contains(ProductInformation); an empty group gives false.
            foreach (var item in this)
            {
                if (item.HostName == hostName)
                    return true;
            }
            return false;
        }

        ///<summary>指定のポート番号が含まれているか。</summary>
        public bool Contains(int portNumber)
        {
            foreach (var item in this)
            {
                if (item.PortNumber == portNumber)
                    return true;
            }
            return false;
        }

        ///<summary>指定の製品モデルが含まれているか。</summary>
        public bool Contains(ProductModel model)
        {
            foreach (var item in this)
            {
                // Reads Model through Verison, so every item needs a non-null Verison or this
                // check throws.
                if (item.Verison.Model == model)
                    return true;
            }
            return false;
        }
    }

    ///<summary>バージョン情報を扱います。</summary>
    public class VersionInformation
    {
        ///<summary>製品モデルを取得、設定します。</summary>
        public ProductModel Model { get; set; }
        ///<summary>代表バージョン番号を取得、設定します。</summary>
        public string FirmwareVersion { get; set; }

        public VersionInformation(ProductModel model, string firmwareVersion)
        {
            Model = model;
            FirmwareVersion = firmwareVersion;
        }
    }
}
