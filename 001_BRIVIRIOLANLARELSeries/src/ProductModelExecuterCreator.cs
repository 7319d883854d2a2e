/*
 * Builds the three FDX2Series executers once, all sharing the configurator's client group, and
 * looks them up by key string.
 */
using System.Collections.Generic;
using System.Linq;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
	public class ProductModelExecuterCreator
	{
		private List<ProductModelExecuter> Table { get; set; }

		private ProductModelClientGroup Clients { get; set; }

		public ProductModelExecuterCreator(VideoWallConfiguratorObject videoWallConfiguratorObject)
		{
			Clients = videoWallConfiguratorObject.Clients;
			// Clients must be assigned before Initialize, because each executer captures it at
			// construction.
			Initialize();
		}

		public ProductModelExecuter GetExecuter(string key)
		{
			// Enumerable.First throws InvalidOperationException when no executer has the key.
			return Table.First(s => key == s.Key);
		}

		private void Initialize()
		{
			Table = new List<ProductModelExecuter>();
			Table.Add(new FDX2SeriesEDIDCopyExecuter(Clients));
			Table.Add(new FDX2SeriesSaveWindowPatternExecuter(Clients));
			Table.Add(new FDX2SeriesLoadWindowPatternExecuter(Clients));
		}
	}
}
