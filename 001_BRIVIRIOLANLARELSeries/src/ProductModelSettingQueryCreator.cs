/*
 * Builds the table of FDX2Series setting queries once, at construction, with every query sharing
 * the configurator's client and unit groups, and returns queries by key. Two choices in the table
 * depend on the version of the first unit in ProductModelUnits: one picks the output-position
 * query class, the other picks the bitmap aspect and position classes. Because the checks run only
 * in the constructor, units added or changed later do not change which classes are in the table.
 * GetQuery returns the first entry with a matching key, so the order in which queries are added
 * decides which one answers when keys repeat.
 */
using System.Collections.Generic;
using System.Linq;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
	public class ProductModelSettingQueryCreator
	{
		private List<ProductModelSettingQuery> Table { get; set; }

		private ProductModelClientGroup Clients { get; set; }

		private ProductModelUnitGroup ProductModelUnits { get; set; }

		/// <summary>
		/// Both groups are taken from the configurator before Initialize runs, since every query
		/// constructor receives them; if the order were swapped, the queries would be built with
		/// null groups.
		/// </summary>
		public ProductModelSettingQueryCreator(VideoWallConfiguratorObject videoWallConfiguratorObject)
		{
			Clients = videoWallConfiguratorObject.Clients;
			ProductModelUnits = videoWallConfiguratorObject.ProductModelUnits;
			Initialize();
		}
		/// <summary>
		/// The lookup is a linear search by exact, case-sensitive string equality. Enumerable.First
		/// throws InvalidOperationException when no query has the key, so callers must pass a key
		/// that some class in the table declares, for example "BOARD,INPUT_BOARD" or
		/// "CROSS_POINT,VIDEO".
		/// </summary>
		public ProductModelSettingQuery GetQuery(string key)
		{
			return Table.First(s => key == s.Key);
		}

		/// <summary>
		/// The table is rebuilt from scratch here, and the version checks are evaluated at this
		/// moment, so the result reflects only the units present when the creator was constructed.
		/// </summary>
		private void Initialize()
		{
			Table = new List<ProductModelSettingQuery>();
			Table.Add(new FDX2SeriesCrossPointProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesOutputResolutionProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesOutputAspectProductModelSettingQuery(ProductModelUnits, Clients));
			// With no units, Is12SDIUsed returns false and the plain output-position query is
			// used; the "2" variant is chosen only when the first unit's version converts to more
			// than 1.04.
			if(Is12SDIUsed())
			{
				Table.Add(new FDX2SeriesOutputPosition2ProductModelSettingQuery(ProductModelUnits, Clients));
			}
			else
			{
				Table.Add(new FDX2SeriesOutputPositionProductModelSettingQuery(ProductModelUnits, Clients));
			}
			Table.Add(new FDX2SeriesVideoWallTypeAndPositionProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesBackgroundColorProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesTestPatternProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesVideoSyncProcessingProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesVideoSyncModeProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesSyncSignalOutputProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesNoSignalImageProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesHDCPOutputModeProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesSignalFormatProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesDeepColorProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesVideoSwitchingEffectProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesEDIDErrorOutputModeProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesHotPlugOffMaskModeProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesInputAspectProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesNoInputMonitoringProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesHDCPInputModeProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesSDIAudioGroupProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2Series3GSDIDualStreamProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesSDIInputModeProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesSDIFormatConvProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesSDIOutputModeProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesStartPositionProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesActiveProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesOutputBrightnessProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesOutputGammaProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesOutputContrastProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesInputSharpnessProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesInputBrightnessProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesInputContrastProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesInputHueProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesInputSaturationProductModelSettingQuery(ProductModelUnits, Clients));

			Table.Add(new FDX2SeriesOutputMuteProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesOutputLipSyncProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesEmbeddedAudioProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesOutputLipSync2ProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesAudioDeEmbeddedProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesSDIOutputAudioGroupProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesAudioOutputSelectProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesAudioStableWaitProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesEDIDResolutionProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesEDIDChannelForExternalProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesDeepColorInputProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesFrameRateProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesAudioFormatProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesSpeakerProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesRS232CParametersProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesIPAddressProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesSubnetMaskProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesControlPortProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesEditCrossPointMemoryProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesBitmapOutputProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesBitmapBackgroundColorProductModelSettingQuery(ProductModelUnits, Clients));
			// The branches are mirrored from the output-position choice: the non-"2" bitmap
			// classes go in only when the first unit's version converts to below 1.01. With no
			// units, the "2" classes are used, because IsBitmap4Used returns false.
			if(IsBitmap4Used())
			{
				Table.Add(new FDX2SeriesBitmapAspectProductModelSettingQuery(ProductModelUnits, Clients));
				Table.Add(new FDX2SeriesBitmapPositionProductModelSettingQuery(ProductModelUnits, Clients));
			}
			else
			{
				Table.Add(new FDX2SeriesBitmapAspectProductModelSettingQuery2(ProductModelUnits, Clients));
				Table.Add(new FDX2SeriesBitmapPositionProductModelSettingQuery2(ProductModelUnits, Clients));
			}
			Table.Add(new FDX2SeriesWindowSizeAndPositionProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesWindowImageSizeAndPositionProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesWindowBackgroundColorProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesWindowBackgroundColorProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesWindowPriorityProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesWindowSwitchingEffectProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesWindowInvisibleProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesOverlayTextPositionProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesOverlayTextSizeProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesBorderSizeProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesBorderColorProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesStartupBitmapProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesButtonLockProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesButtonLockTargetProductModelSettingQuery(ProductModelUnits, Clients));

			Table.Add(new FDX2SeriesInputSignalProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesMonitorStatusProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesFanStatusProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesPowerVoltageStatusProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesInputBoardStatusProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesOutputBoardStatusProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesAudioBoardStatusProductModelSettingQuery(ProductModelUnits, Clients));
			
			// These three queries refresh with the fixed numbers 0, 1 and 2, and the input-board
			// query also carries the output-board menu path as its second entry.
			Table.Add(new FDX2SeriesSlotInputBoardProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesSlotOutputBoardProductModelSettingQuery(ProductModelUnits, Clients));
			Table.Add(new FDX2SeriesSlotAudioBoardProductModelSettingQuery(ProductModelUnits, Clients));
		}

		/// <summary>
		/// Only the first unit's version is consulted, even when several units exist. The
		/// comparison is strict: a converted value of 1.00 gives true, while 1.01 gives false.
		/// </summary>
		private bool IsBitmap4Used()
		{
			// An empty group returns false before First is reached, which would otherwise throw.
			if(ProductModelUnits.Count() < 1)
			{
				return false;
			}
			var version = ProductModelUnits.First().Version;
			return VersionHelper.ConvertValue(version) < 1.01;
		}

		/// <summary>
		/// The comparison is strict, so a converted version of 1.04 gives false and 1.05 gives
		/// true; an empty group gives false.
		/// </summary>
		private bool Is12SDIUsed()
		{
			if(ProductModelUnits.Count() < 1)
			{
				return false;
			}
			var version = ProductModelUnits.First().Version;
			return VersionHelper.ConvertValue(version) > 1.04;
		}
	}
}
