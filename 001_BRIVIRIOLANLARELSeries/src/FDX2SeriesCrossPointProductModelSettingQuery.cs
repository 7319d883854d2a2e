/*
 * Query for the cached video cross-point setting, keyed "CROSS_POINT,VIDEO" with that single menu
 * path, whose get-command builder ignores the argument array it receives.
 */
using System;
using System.Collections.Generic;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
	internal class FDX2SeriesCrossPointProductModelSettingQuery : ProductModelSettingQuery
	{
		public FDX2SeriesCrossPointProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
			: base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients)
		{
		}

		public override bool UpdateValueAllFromUnit(string productID)
		{
			// The builder ignores its arguments, so the 1 passed here does not change the command
			// that is sent.
			return UpdateValueFromUnit(productID, 1);
		}

		private static string InitKey { get; set; } = @"CROSS_POINT,VIDEO";

		private static List<string> InitMenuPathes { get; set; } = new List<string>() { @"CROSS_POINT,VIDEO" };

		private static Func<object[], string> InitFunc { get; set; } = s => CrossPointCommand.CreateGetCommand();
	}
}
