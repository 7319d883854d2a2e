/*
 * Controls the button lock settings of the selected display unit. The setters turn bools into 1/0
 * integers and pass them, with the unit ID, to the common setting-update helper under a settings
 * key. The getters run queries under the same keys against the product ID. GetStatus combines the
 * two lock queries. GetVersionInformation sends a get command directly through the client group
 * taken from the configurator object in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using BRIVIRIO.IO;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesOthersController : FDX2SeriesMenuSettingsController
    {
        private Dispatcher Dispatcher { get; set; }
        private ProductModelClientGroup Clients { get; set; }

        public FDX2SeriesOthersController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject) : base(unitIDs, videoWallConfiguratorObject)
        {
            // Copies the passed IDs into a list, so the controller holds a materialized collection
            // of the units.
            UnitIDs = unitIDs.ToList();
            Dispatcher = videoWallConfiguratorObject.Dispatcher;
            // GetVersionInformation uses this client group to send its command to the unit.
            Clients = videoWallConfiguratorObject.Clients;
        }

        /// <summary>
        /// ボタンのロック設定を行う
        /// </summary>
        public void SetButtonLock(bool islock)
        {
            // The update helper is given an integer flag, so true becomes 1 and false becomes 0.
            int isLockAsInt = islock ? 1 : 0;
            var id = GetMultiDisplayUnitID();
            FDX2SeriesSettingUpdaterExtension.FDX2SeriesCommonSettingUpdate(UpdaterCreator.GetUpdater("SYSTEM_SETTINGS,BUTTON_LOCK"), id, isLockAsInt);
        }
        /// <summary>
        /// ボタンのロック対象の設定を行う
        /// </summary>
        public void SetButtonLockTarget(bool isLockChannel, bool isLockMenu, bool isLockPresetLoad)
        {
            int isLockChannelAsInt = isLockChannel ? 1 : 0;
            int isLockMenuAsInt = isLockMenu ? 1 : 0;
            int isLockPresetLoadAsInt = isLockPresetLoad ? 1 : 0;
            // The list order is channel, menu, preset load; for example (true, false, true) gives
            // [1, 0, 1].
            var lockTarget = new OperationLockTarget(new List<int>(){isLockChannelAsInt, isLockMenuAsInt, isLockPresetLoadAsInt});
            var id = GetMultiDisplayUnitID();
            FDX2SeriesSettingUpdaterExtension.FDX2SeriesCommonSettingUpdate(UpdaterCreator.GetUpdater("SYSTEM_SETTINGS,BUTTON_LOCK_TARGET"), id, lockTarget);
        }

        /// <summary>
        /// Returns true only when both lock queries return true; once the button lock query returns
        /// false, the target query is not run.
        /// </summary>
        public bool GetStatus()
        {
            if (!GetButtonLock())
            {
                return false;
            }

            if (!GetButtonLockTarget())
            {
                return false;
            }

            return true;
        }

        public bool GetButtonLock()
        {
            var query = QueryCreator.GetQuery("SYSTEM_SETTINGS,BUTTON_LOCK");
            var productID = GetProductID();
            // Returns the query's boolean result unchanged, so a false here makes GetStatus return
            // false.
            return query.UpdateValueFromUnit(productID, 1);
        }

        public bool GetButtonLockTarget()
        {
            var query = QueryCreator.GetQuery("SYSTEM_SETTINGS,BUTTON_LOCK_TARGET");
            var productID = GetProductID();
            return query.UpdateValueFromUnit(productID, 1);
        }

        public bool GetVersionInformation(out VersionInformation versionInfo)
        {
            var id = GetMultiDisplayUnitID();
            // The unit ID is converted to the product ID form before the get command is sent.
            var response = Clients.SendToUnit(
                id.IDToProductIDInFDX2Series(),
                VersionInfomationCommand.CreateGetCommand());
            if (response.IsSuccess)
            {
                // On success the reply message is parsed into the version info. On failure the out
                // value is null, so callers must check the return value before using it.
                versionInfo = VersionInfomationCommand.Parse(response.Message);
                return true;
            }
            else
            {
                versionInfo = null;
                return false;
            }
        }
    }
}
