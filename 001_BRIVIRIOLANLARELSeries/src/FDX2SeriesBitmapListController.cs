/*
 * Hooks the BITMAP menu into the base list controller's delete and paste: delete resets an entry
 * to its initial settings, and paste copies entry CopyNumber onto the target entry.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
	public class FDX2SeriesBitmapListController : FDX2SeriesMenuSettingsListController
	{
		public FDX2SeriesBitmapListController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject,
			PageTree pageTree, DataGridView dataGridView) : base(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView)
		{
			MenuKey = "BITMAP";
		}

		protected override bool RunDelete(int number)
		{
			// Builds a new initializer on each call, sharing the controller's UpdaterCreator.
			return new FDX2SeriesBitmapInitializer(UpdaterCreator).Initialize(GetProductID(), number);
		}

		protected override bool RunPaste(int number)
		{
			return new FDX2SeriesBitmapCopy(UpdaterCreator, QueryCreator).Copy(GetMultiDisplayUnitID(), CopyNumber, number);
		}
	}
}
