/*
 * Three queries for slot board settings (input, output and audio) share
 * SlotBoardCommand.CreateGetCommand as their builder and differ only in key, menu paths and the
 * number passed on refresh. UpdateValueFromUnit puts that number first in the argument array, so
 * the builder's s[0], cast to int, is 0 for the input query, 1 for output and 2 for audio. Nothing
 * is read back here; callers read the cache through the inherited GetValue methods.
 */
using System;
using System.Collections.Generic;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
	internal class FDX2SeriesSlotInputBoardProductModelSettingQuery : ProductModelSettingQuery
	{
		public FDX2SeriesSlotInputBoardProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
			: base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients)
		{
		}

		public override bool UpdateValueAllFromUnit(string productID)
		{
			// The input-board refresh sends a single get command, for number 0 only.
			return UpdateValueFromUnit(productID, 0);
		}

		private static string InitKey { get; set; } = @"BOARD,INPUT_BOARD";

		/// <summary>
		/// The second path lets GetValue with menuIndex 1 read output-board values through this
		/// query, while TryGetMatchValue uses only the first path.
		/// </summary>
		private static List<string> InitMenuPathes { get; set; } = new List<string>() { @"BOARD,INPUT_BOARD", @"BOARD,OUTPUT_BOARD" };

		private static Func<object[], string> InitFunc { get; set; } = s => SlotBoardCommand.CreateGetCommand((int)s[0]);
	}

	internal class FDX2SeriesSlotOutputBoardProductModelSettingQuery : ProductModelSettingQuery
	{
		public FDX2SeriesSlotOutputBoardProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
			: base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients)
		{
		}

		public override bool UpdateValueAllFromUnit(string productID)
		{
			return UpdateValueFromUnit(productID, 1);
		}

		private static string InitKey { get; set; } = @"BOARD,OUTPUT_BOARD";

		private static List<string> InitMenuPathes { get; set; } = new List<string>() { @"BOARD,OUTPUT_BOARD" };

		private static Func<object[], string> InitFunc { get; set; } = s => SlotBoardCommand.CreateGetCommand((int)s[0]);
	}

	internal class FDX2SeriesSlotAudioBoardProductModelSettingQuery : ProductModelSettingQuery
	{
		public FDX2SeriesSlotAudioBoardProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
			: base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients)
		{
		}

		public override bool UpdateValueAllFromUnit(string productID)
		{
			return UpdateValueFromUnit(productID, 2);
		}

		private static string InitKey { get; set; } = @"BOARD,AUDIO_BOARD";

		private static List<string> InitMenuPathes { get; set; } = new List<string>() { @"BOARD,AUDIO_BOARD" };

		private static Func<object[], string> InitFunc { get; set; } = s => SlotBoardCommand.CreateGetCommand((int)s[0]);
	}
}
