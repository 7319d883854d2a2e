/*
 * Routes FDX2 series setting writes through a keyed table of updaters and provides a controller
 * for the RS-232C port settings. Callers ask ProductModelSettingUpdaterCreator for an updater by
 * key string, then call one of the extension methods, which turn a MultiDisplayUnitID into a
 * product ID key and a channel number before calling Update. The creator builds its table from the
 * configurator object's dispatcher and client group and picks the position and size updaters by
 * firmware version. FDX2SeriesRS232CSettingsController pairs that creator with a query creator to
 * write and read the port parameters of the first unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
	internal static class FDX2SeriesSettingUpdaterExtension
	{
		/// <summary>
		/// Takes both the product ID and the output channel from the unit ID, for callers whose ID
		/// already names an output.
		/// </summary>
		public static bool FDX2SeriesOutputChannelUpdate(this ProductModelSettingUpdater updater, MultiDisplayUnitID multiDisplayUnitID, params object[] values)
		{
			var key = FDX2SeriesPath.ExtractProductID(multiDisplayUnitID.ID);
			var outputChannel = FDX2SeriesPath.ExtractOutputChannel(multiDisplayUnitID.ID);
			return updater.Update(key, outputChannel, values);
		}

		/// <summary>
		/// Overload for callers that pass the output channel explicitly; only the product ID is
		/// taken from the unit ID.
		/// </summary>
		public static bool FDX2SeriesOutputChannelUpdate(this ProductModelSettingUpdater updater, MultiDisplayUnitID multiDisplayUnitID, int outputChannel, params object[] values)
		{
			var key = FDX2SeriesPath.ExtractProductID(multiDisplayUnitID.ID);
			return updater.Update(key, outputChannel, values);
		}

		/// <summary>
		/// Works like the explicit output overload, but the number passed is an input channel;
		/// Update receives it in the same argument position.
		/// </summary>
		public static bool FDX2SeriesInputChannelUpdate(this ProductModelSettingUpdater updater, MultiDisplayUnitID multiDisplayUnitID, int inputChannel, params object[] values)
		{
			var key = FDX2SeriesPath.ExtractProductID(multiDisplayUnitID.ID);
			return updater.Update(key, inputChannel, values);
		}

		/// <summary>
		/// Settings that belong to the whole unit rather than one channel are sent on channel 1.
		/// </summary>
		public static bool FDX2SeriesCommonSettingUpdate(this ProductModelSettingUpdater updater, MultiDisplayUnitID multiDisplayUnitID, params object[] values)
		{
			var key = FDX2SeriesPath.ExtractProductID(multiDisplayUnitID.ID);
			var outputChannel = 1;
			return updater.Update(key, outputChannel, values);
		}
	}

	/// <summary>
	/// Holds one updater per setting and hands them out by key; every updater shares the dispatcher
	/// and client group taken from the configurator object.
	/// </summary>
	public class ProductModelSettingUpdaterCreator
	{
		private List<ProductModelSettingUpdater> Table
		{
			get;
			set;
		}

		private BRIVIRIOFlux.Dispatcher Dispatcher
		{
			get;
			set;
		}

		private ProductModelClientGroup Clients
		{
			get;
			set;
		}

		/// <summary>
		/// Reads the firmware version string from the FDX2 object on each access, so Is12SDIUsed
		/// sees the current value each time the table is rebuilt.
		/// </summary>
		private string Version
		{
			get { return FDX2SeriesObject.Version.FirmwareVersion; }
		}

		private FDX2SeriesObject FDX2SeriesObject
		{
			get;
			set;
		}

		/// <summary>
		/// The configurator object must be an FDX2SeriesObject; otherwise the cast throws
		/// InvalidCastException before any table is built.
		/// </summary>
		public ProductModelSettingUpdaterCreator(VideoWallConfiguratorObject videoWallConfiguratorObject)
		{
			this.Dispatcher = videoWallConfiguratorObject.Dispatcher;
			this.Clients = videoWallConfiguratorObject.Clients;
			this.FDX2SeriesObject = (FDX2SeriesObject)videoWallConfiguratorObject;
			Initialize();
		}

		/// <summary>
		/// The table is rebuilt on every call, so the version-dependent choice in Initialize
		/// follows the latest product information. First throws InvalidOperationException when no
		/// updater has a Key equal to key, compared as an exact, case-sensitive string.
		/// </summary>
		public ProductModelSettingUpdater GetUpdater(string key)
		{
			Initialize();
			return Table.First(s => key == s.Key);
		}

		private void Initialize()
		{
			// A fresh list replaces the old one, so updaters returned by earlier calls are no
			// longer in the table.
			Table = new List<ProductModelSettingUpdater>();
			Table.Add(new FDX2SeriesCrossPointProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesOutputResolutionProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesOutputAspectProductModelSettingUpdater(Dispatcher, Clients));
			// Each build adds only one of the two position and size updater pairs, chosen by the
			// firmware check.
			if (this.Is12SDIUsed())
			{
				Table.Add(new FDX2SeriesOutputPosition2ProductModelSettingUpdater(Dispatcher, Clients));
				Table.Add(new FDX2SeriesOutputSize2ProductModelSettingUpdater(Dispatcher, Clients));
			}
			else
			{
				Table.Add(new FDX2SeriesOutputPositionProductModelSettingUpdater(Dispatcher, Clients));
				Table.Add(new FDX2SeriesOutputSizeProductModelSettingUpdater(Dispatcher, Clients));
			}
			Table.Add(new FDX2SeriesVideoWallTypeAndPositionProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesVideoWallPositionProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesBackgroundColorProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesTestPatternProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesVideoSyncModeProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesVideoSyncProcessingProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesHDCPOutputModeProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesSignalFormatProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesDeepColorProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesVideoSwitchingEffectProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesEDIDErrorOutputModeProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesHotPlugOffMaskModeProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesSDIOutputModeProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesSDIFormatConvProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesInputAspectProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesNoInputMonitoringProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesHDCPInputModeProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesSDIAudioGroupProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2Series3GSDIDualStreamProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesSDIInputModeProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesStartPositionProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesActiveProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesOutputBrightnessProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesOutputGammaProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesOutputContrastProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesInputSharpnessProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesInputBrightnessProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesInputContrastProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesInputHueProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesInputSaturationProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesOutputMuteProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesOutputLipSyncProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesAudioOutputSelectProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesSDIOutputAudioGroupProductModelSettingUpdater(Dispatcher, Clients));
			Table.Add(new FDX2SeriesEDIDResolutionProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesEDIDChannelForExternalProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesFrameRateProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesDeepColorInputProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesAudioFormatProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesSpeakerProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesRS232CParametersProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesIPAddressProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesSubnetMaskProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesControlPortProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesEditCrossPointProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesBitmapOutputProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesBitmapBackgroundColorProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesBitmapAspectProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesBitmapPositionProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesWindowSizeAndWindowPositionProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesWindowImageSizeAndWindowImagePositionProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesWindowBackgroundColorProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesWindowPriorityProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesWindowSwitchingEffectProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesWindowInvisibleProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesOverlayTextPositionProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesOverlayTextSizeProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesBorderSizeProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesBorderColorProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesStartupBitmapProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesButtonLockProductModelSettingUpdater(this.Dispatcher, Clients));
			Table.Add(new FDX2SeriesButtonLockTargetProductModelSettingUpdater(this.Dispatcher, Clients));
		}

		/// <summary>
		/// Returns false while ProductInformationGroup is empty, without reading the version.
		/// Otherwise the converted version must be strictly greater than 1.04: a value of 1.05
		/// selects the Position2 and Size2 updaters, while 1.04 itself selects the plain ones.
		/// </summary>
		private bool Is12SDIUsed()
		{
			if (this.FDX2SeriesObject.ProductInformationGroup.Count < 1)
			{
				return false;
			}
			return 1.04 < VersionHelper.ConvertValue(Version);
		}
	}

	/// <summary>
	/// Writes and reads the RS-232C parameters of the first unit ID through its own updater and
	/// query creators.
	/// </summary>
	public class FDX2SeriesRS232CSettingsController
	{
		private List<MultiDisplayUnitID> UnitIDs
		{
			get;
			set;
		}

		private ProductModelSettingUpdaterCreator UpdaterCreator
		{
			get;
			set;
		}

		private ProductModelSettingQueryCreator QueryCreator
		{
			get;
			set;
		}

		/// <summary>
		/// The unit IDs are copied into a list, so later changes to the caller's sequence do not
		/// change which unit is used.
		/// </summary>
		public FDX2SeriesRS232CSettingsController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
		{
			UnitIDs = unitIDs.ToList();
			this.UpdaterCreator = new ProductModelSettingUpdaterCreator(videoWallConfiguratorObject);
			this.QueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
		}

		/// <summary>
		/// The four values are sent in this order as one common setting (one RS232CParameter, the
		/// value the store holds), on output channel 1.
		/// </summary>
		public void SetRS232CSettings(int baudrate, int length, int parity, int stop)
		{
			UpdaterCreator
				.GetUpdater("COM_PORT,PARAMETERS")
				.FDX2SeriesCommonSettingUpdate(UnitIDs.First(), new RS232CParameter(baudrate, length, parity, stop));
		}

		/// <summary>
		/// Succeeds only when the COM_PORT,PARAMETERS query made through GetIPAddress succeeds.
		/// </summary>
		public bool GetStatus()
		{
			if (!GetIPAddress())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Refreshes the COM_PORT,PARAMETERS value from the unit on channel 1, the same channel
		/// that SetRS232CSettings writes to.
		/// </summary>
		public bool GetIPAddress()
		{
			return QueryCreator
				.GetQuery("COM_PORT,PARAMETERS")
				.UpdateValueFromUnit(GetProductID(), 1);
		}

		/// <summary>
		/// First throws InvalidOperationException if the controller was built with no unit IDs.
		/// </summary>
		private string GetProductID()
		{
			return UnitIDs.First().IDToProductIDInFDX2Series();
		}
	}
}
