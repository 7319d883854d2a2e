/*
 * Adds network units to a LANLAREL series object's product list in one of two ways: it builds
 * entries straight from the given host names and port, or it probes the hosts with a
 * ProductModelUnitSearcher over the object's socket pool. Subscribe must run first, because it
 * stores the object and its product information group and creates the searcher. Every add method
 * throws InvalidOperationException while that group is still null. The current ApplicationMode
 * picks the path: Edit builds entries offline with firmware version "1.00", Synchronize asks the
 * searcher, and any other mode throws NotImplementedException. Each path skips entries the object
 * already contains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    public class AddIPAddressController
    {
        #region Properties
        /// <summary>
        /// Null until Subscribe creates it; the single add and the range search share this one
        /// instance.
        /// </summary>
        private ProductModelUnitSearcher Searcher { get; set; }

        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }

        /// <summary>
        /// Used here only as the null check that tells whether Subscribe has run; entries
        /// themselves go through LANLARELSeriesObject.
        /// </summary>
        private ProductInformationGroup ProductInformationGroup { get; set; }

        #endregion

        #region Constructors

        public AddIPAddressController()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Must be called before any add; calling it again replaces the stored object and builds a
        /// new searcher.
        /// </summary>
        public void Subscribe(LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            LANLARELSeriesObject = lanlarelSeriesObject;
            ProductInformationGroup = lanlarelSeriesObject.ProductInformationGroup;
            // The searcher starts on ProductModel.LANLAREL_01UHD; both adds switch model and port
            // per call.
            Searcher = new ProductModelUnitSearcher(
                LANLARELSeriesObject.SocketPool,
                ProductModel.LANLAREL_01UHD,
                1100);
        }

        /// <summary>
        /// Adds one host: Edit mode makes the entry without contacting the unit, Synchronize mode
        /// lets the searcher probe hostName first.
        /// </summary>
        public void AddIPAddress(ProductModel model, string hostName, int portNumber)
        {
            if (ProductInformationGroup == null)
                throw new InvalidOperationException();

            ProductInformation productInfo = null;

            switch (ApplicationMode.CurrentMode)
            {
                case ApplicationModeType.Edit:
                    productInfo = new ProductInformation(
                         hostName,
                         portNumber,
                         new VersionInformation(model, firmwareVersion: "1.00"));
                    break;

                case ApplicationModeType.Synchronize:
                    Searcher.ChangeModel(model);
                    Searcher.ChangePortNumber(portNumber);
                    // Either an entry or null comes back; null leaves the list unchanged through
                    // the check below.
                    productInfo = Searcher.SendCommandByIsExistSerchTarget(hostName);
                    break;

                default:
                    throw new NotImplementedException();
            }

            if (productInfo == null)
                return;

            // An entry the object already contains is ignored rather than added a second time.
            if (LANLARELSeriesObject.Contains(productInfo))
                return;

            LANLARELSeriesObject.AddProductInfo(productInfo);
        }

        /// <summary>
        /// Range version of AddIPAddress. Edit mode runs the offline builder on a thread-pool
        /// thread so the caller is not blocked while entries are built. The result reports whether
        /// anything was produced, not how many entries were added.
        /// </summary>
        public async Task<bool> AddRangeIPAddress(ProductModel model, string startHostName, string lastHostName, int portNumber)
        {
            if (ProductInformationGroup == null)
                throw new InvalidOperationException();

            bool result;
            switch (ApplicationMode.CurrentMode)
            {
                case ApplicationModeType.Edit:
                    result = await Task.Run(() => AddRangeIPAddressOffLine(model, startHostName, lastHostName, portNumber));
                    break;

                case ApplicationModeType.Synchronize:
                    result = await AddRangeIPAddressAsync(model, startHostName, lastHostName, portNumber);
                    break;

                default:
                    throw new NotImplementedException();
            }

            return result;
        }

        /// <summary>
        /// 通信テストをせずに指定した値だけを参照して、値を一旦追加する
        /// </summary>
        public bool AddRangeIPAddressOffLine(
            ProductModel model,
            string startHostName,
            string lastHostName,
            int portNumber)
        {
            if (ProductInformationGroup == null)
                throw new InvalidOperationException();

            // Each host name that GetHostNames returns for the start and last names becomes an
            // entry with the same port, the same model and firmware version "1.00".
            List<ProductInformation> infos = IPAddressConverter
                .GetHostNames(startHostName, lastHostName)
                .Select(s => new ProductInformation(
                    s,
                    portNumber,
                    new VersionInformation(
                        model,
                        firmwareVersion: "1.00")))
                .ToList();
            if (infos == null)
                return false;

            // Hands the list to the IEnumerable overload, which skips hosts already present.
            AddRangeIPAddress(infos);

            return true;
        }

        /// <summary>
        /// The model and port are set on the shared searcher, and then the range is searched. Once
        /// that task finishes, the continuation adds the found entries and returns true when the
        /// search produced a non-null collection.
        /// </summary>
        public async Task<bool> AddRangeIPAddressAsync(
            ProductModel model,
            string startHostName,
            string lastHostName,
            int portNumber)
        {
            if (ProductInformationGroup == null)
                throw new InvalidOperationException();

            Searcher.ChangeModel(model);
            Searcher.ChangePortNumber(portNumber);

            return await Searcher.Search(startHostName, lastHostName)
                .ContinueWith(s =>
                {
                    AddRangeIPAddress(s.Result);

                    return s.Result != null;
                });
        }

        /// <summary>
        /// Adds the entries one at a time and skips each one the object already contains.
        /// </summary>
        public void AddRangeIPAddress(IEnumerable<ProductInformation> products)
        {
            foreach (ProductInformation product in products)
            {
                if (LANLARELSeriesObject.Contains(product))
                    continue;

                LANLARELSeriesObject.AddProductInfo(product);
            }
        }
        #endregion
    }
}
