/*
 * Query for per-output video sync processing, whose get command carries the output number.
 */
using System;
using System.Collections.Generic;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
	internal class FDX2SeriesVideoSyncProcessingProductModelSettingQuery : ProductModelSettingQuery
	{
		public FDX2SeriesVideoSyncProcessingProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
			: base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients)
		{
		}

		public override bool UpdateValueAllFromUnit(string productID)
		{
			var model = ProductModelUnits[productID].ProductModel;
			// Outputs run from 1 through model.Output() inclusive, so 4 outputs send 1, 2, 3 and
			// 4, and a count of 0 sends nothing and returns true.
			for(int i = 1; i <= model.Output(); i++)
			{
				// The first failed send ends the loop, so if output 2 fails, outputs 3 and 4 are
				// never requested.
				if(!UpdateValueFromUnit(productID, i))
				{
					return false;
				}
			}
			return true;
		}

		private static string InitKey { get; set; } = @"OUTPUT_IMAGE,VIDEO_SYNC_PROCESSING";

		private static List<string> InitMenuPathes { get; set; } = new List<string>() { @"OUTPUT_IMAGE,VIDEO_SYNC_PROCESSING" };

		private static Func<object[], string> InitFunc { get; set; } = s => VideoSyncProcessingCommand.CreateGetCommand((int)s[0]);
	}
}
