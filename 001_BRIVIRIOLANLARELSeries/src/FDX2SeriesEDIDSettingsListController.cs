/*
 * Ties the "EDID SETTINGS" menu to the base list controller. Deleting an entry resets its EDID
 * settings, and pasting copies the settings from CopyNumber to the target number.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesEDIDSettingsListController : FDX2SeriesMenuSettingsListController
    {
        public FDX2SeriesEDIDSettingsListController(
            IEnumerable<MultiDisplayUnitID> unitIDs,
            VideoWallConfiguratorObject videoWallConfiguratorObject,
            PageTree pageTree, DataGridView dataGridView)
            : base(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView)
        {
            // Set after the base constructor has run, so it cannot be used by anything that
            // constructor does.
            MenuKey = "EDID SETTINGS";
        }
        protected override bool RunDelete(int number)
        {
            return new FDX2SeriesEDIDInitializer(UpdaterCreator).Initialize(GetProductID(), number);
        }
        protected override bool RunPaste(int number)
        {
            return new FDX2SeriesEDIDCopy(UpdaterCreator, QueryCreator)
                .Copy(GetMultiDisplayUnitID(), CopyNumber, number);
        }
        public bool EDIDCopy(int output, int number)
        {
            var e = ExecuterCreator.GetExecuter("EDID,EDID_COPY");
            // Runs the EDID copy executer for the given output and number and reports only whether
            // it succeeded.
            return e.Excecute(GetProductID(), output, number).IsSuccess;
        }
    }
}
