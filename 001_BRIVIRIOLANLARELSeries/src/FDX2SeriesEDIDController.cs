/*
 * Sends and reads EDID settings for an input channel of an FDX2 series unit, using the updater,
 * query and executer factories and the unit list inherited from the base controller. Each setter
 * looks up an updater by its "EDID,..." key and passes the base's multi-display unit ID with the
 * channel and value. Each getter looks up the query with the same key and refreshes the stored
 * value from the unit named by the first unit ID's product ID.
 */
using System.Collections.Generic;
using System.Linq;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
	public class FDX2SeriesEDIDController : FDX2SeriesMenuSettingsController
	{
		public FDX2SeriesEDIDController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
			: base(unitIDs, videoWallConfiguratorObject)
		{ }

		public void SetEDIDData(int inputChannel, int edidData)
		{
			var updater = this.UpdaterCreator.GetUpdater("EDID,RESOLUTION");
			var key = this.GetMultiDisplayUnitID();
			updater.FDX2SeriesInputChannelUpdate(key, inputChannel, edidData);
		}

		public void SetEDIDChannelForExternal(int inputChannel, int deepColor)
		{
			var updater = this.UpdaterCreator.GetUpdater("EDID,CH._FOR_EXTERNAL_MODE");
			var key = this.GetMultiDisplayUnitID();
			updater.FDX2SeriesInputChannelUpdate(key, inputChannel, deepColor);
		}

		public void SetDeepColor(int inputChannel, int deepColor)
		{
			var updater = this.UpdaterCreator.GetUpdater("EDID,DEEP_COLOR");
			var key = this.GetMultiDisplayUnitID();
			updater.FDX2SeriesInputChannelUpdate(key, inputChannel, deepColor);
		}

		public void SetFrameRate(int inputChannel, int deepColor)
		{
			var updater = this.UpdaterCreator.GetUpdater("EDID,FRAME_RATE");
			var key = this.GetMultiDisplayUnitID();
			updater.FDX2SeriesInputChannelUpdate(key, inputChannel, deepColor);
		}

		public void SetSpeaker(int inputChannel, int speaker)
		{
			var updater = this.UpdaterCreator.GetUpdater("EDID,SPEAKER");
			var key = this.GetMultiDisplayUnitID();
			updater.FDX2SeriesInputChannelUpdate(key, inputChannel, speaker);
		}

		/// <summary>
		/// The seven format flags are wrapped into one AudioFormat, in this argument order, so the
		/// updater receives them as a single value.
		/// </summary>
		public void SetAudioFormat(int inputChannel, int linearPCM, int dolbyDigital, int aac, int dolbyDigitalPlus, int dts, int dtsHD, int dolbyTrueHD)
		{
			var audioFormat = new AudioFormat(linearPCM, dolbyDigital, aac, dolbyDigitalPlus, dts, dtsHD, dolbyTrueHD);
			var updater = this.UpdaterCreator.GetUpdater("EDID,AUDIO_FORMAT");
			var key = this.GetMultiDisplayUnitID();
			updater.FDX2SeriesInputChannelUpdate(key, inputChannel, audioFormat);
		}

		/// <summary>
		/// Runs the EDID copy executer for the product of the first unit ID and returns its result
		/// unchanged.
		/// </summary>
		public MessageResult ExecutionEDIDCopy(int number)
		{
			return this.ExecuterCreator
				.GetExecuter("EDID,EDID_COPY")
				.Excecute(this.GetProductID(), number);
		}

		/// <summary>
		/// Queries resolution, deep color, external-mode channel, speaker and audio format in that
		/// order. It returns false at the first query that fails and sends none of the later ones,
		/// so it returns true only when all five succeed.
		/// </summary>
		public bool GetStatus(int number)
		{
			if (!GetEDIDResolution(number))
			{
				return false;
			}
			if (!GetDeepColor(number))
			{
				return false;
			}
			if (!GetEDIDChannelForExternal(number))
			{
				return false;
			}
			if (!GetSpeaker(number))
			{
				return false;
			}
			if (!GetAudioFormat(number))
			{
				return false;
			}
			return true;
		}

		public bool GetEDIDResolution(int number)
		{
			return this.QueryCreator
				.GetQuery("EDID,RESOLUTION")
				.UpdateValueFromUnit(this.GetProductID(), number);
		}

		public bool GetEDIDChannelForExternal(int number)
		{
			return this.QueryCreator
				.GetQuery("EDID,CH._FOR_EXTERNAL_MODE")
				.UpdateValueFromUnit(this.GetProductID(), number);
		}

		public bool GetDeepColor(int number)
		{
			return this.QueryCreator
				.GetQuery("EDID,DEEP_COLOR")
				.UpdateValueFromUnit(this.GetProductID(), number);
		}
		public bool GetSpeaker(int number)
		{
			return this.QueryCreator
				.GetQuery("EDID,SPEAKER")
				.UpdateValueFromUnit(this.GetProductID(), number);
		}

		public bool GetAudioFormat(int number)
		{
			return this.QueryCreator
				.GetQuery("EDID,AUDIO_FORMAT")
				.UpdateValueFromUnit(this.GetProductID(), number);
		}

		/// <summary>
		/// Uses only the first unit ID; First throws InvalidOperationException when the unit list
		/// is empty.
		/// </summary>
		private string GetProductID()
		{
			return this.UnitIDs.First().IDToProductIDInFDX2Series();
		}
	}
}
