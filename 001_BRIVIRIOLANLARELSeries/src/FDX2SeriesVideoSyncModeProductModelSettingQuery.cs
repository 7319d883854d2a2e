/*
 * Query for the video sync mode setting under "OUTPUT_IMAGE,VIDEO_SYNC_MODE". Refreshing sends one
 * get command with number 1, but VideoSyncModeCommand.CreateGetCommand takes no arguments, so that
 * number does not shape the command; the cached value is read through the inherited GetValue
 * calls.
 */
using System;
using System.Collections.Generic;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
	internal class FDX2SeriesVideoSyncModeProductModelSettingQuery : ProductModelSettingQuery
	{
		public FDX2SeriesVideoSyncModeProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
			: base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients)
		{
		}

		public override bool UpdateValueAllFromUnit(string productID)
		{
			return UpdateValueFromUnit(productID, 1);
		}
		
		private static string InitKey { get; set; } = @"OUTPUT_IMAGE,VIDEO_SYNC_MODE";

		private static List<string> InitMenuPathes { get; set; } = new List<string>() { @"OUTPUT_IMAGE,VIDEO_SYNC_MODE" };

		private static Func<object[], string> InitFunc { get; set; } = s => VideoSyncModeCommand.CreateGetCommand();
	}
}
