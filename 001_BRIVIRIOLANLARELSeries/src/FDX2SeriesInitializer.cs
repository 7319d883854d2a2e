/*
 * Builds the FDX2 series application object while the initializer is being constructed. It loads
 * the page XML file from the application base directory and builds a page tree and a dependency
 * map from the same loaded element. It then creates the application object from these and the two
 * pools, and attaches a combination video grid built from saved application settings. Because the
 * constructor does all of this, AppObject is complete once construction returns.
 */
using BRIVIRIO.IO;
using BRIVIRIO.MultiView;
using System.Collections.Generic;
using System.Xml.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesInitializer
    {
        public FDX2SeriesObject AppObject { get; private set; }
        BRIVIRIO.IO.SocketPool SocketPool { get; set; }
        BRIVIRIO.IO.SerialPortPool SerialPortPool { get; set; }

        public FDX2SeriesInitializer(SocketPool socketPool, SerialPortPool serialPortPool)
        {
            this.SocketPool = socketPool;
            this.SerialPortPool = serialPortPool;
            // Must run after both pools are assigned, because Initalize passes them to the new
            // application object.
            this.Initalize();
        }

        void Initalize()
        {
            ProductModelPageLoader loader = new ProductModelPageLoader();
            // The file path is the base directory joined to the file name with a backslash. Only
            // the element in the returned pair's Value is used, by both builders.
            var kvp = loader.Load(System.AppDomain.CurrentDomain.BaseDirectory + @"\" + "FDX2-16UHD_Page.xml");
            PageTree pageTree = this.GetPageTree(kvp);
            Dictionary<string, int> dependency = this.GetDependency(kvp);
            this.AppObject = new FDX2SeriesObject(this.SocketPool, this.SerialPortPool, pageTree, dependency);
            // Must follow the creation of AppObject, which this step assigns a grid to.
            this.InitCombinationGrid();
        }

        PageTree GetPageTree(KeyValuePair<string, XElement> pair)
        {
            PageTreeBuilder builder = new PageTreeBuilder();
            return builder.Build(pair.Value);
        }

        Dictionary<string, int> GetDependency(KeyValuePair<string, XElement> pair)
        {
            DependencyBuilder builder = new DependencyBuilder();
            return builder.Build(pair.Value);
        }

        void InitCombinationGrid()
        {
            // The horizontal division number is passed as the grid's row and the vertical one as
            // its column, in the constructor's argument order.
            var row = LANLAREL_Series_Multi.Properties.Settings.Default.DivisionHorizontalNumber;
            var column = LANLAREL_Series_Multi.Properties.Settings.Default.DivisionVerticalNumber;
            var color = LANLAREL_Series_Multi.Properties.Settings.Default.BorderColor;
            var width = LANLAREL_Series_Multi.Properties.Settings.Default.AttachWidth;
            var onBorder = LANLAREL_Series_Multi.Properties.Settings.Default.SetPositionOnBorder;
            this.AppObject.CombinationVideoGrid = new CombinationVideoGrid(row, column, color, width, onBorder);
        }
    }
}
