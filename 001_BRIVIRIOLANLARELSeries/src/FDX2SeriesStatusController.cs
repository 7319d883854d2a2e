/*
 * Queries an FDX2 series device for input signal, output terminal, board temperature, fan and
 * supply voltage status, and reports success as a bool. Every query goes through one
 * FDX2SeriesGetRemoteControlViewStatusClient, built in the constructor from the configurator
 * object and the product ID of its first unit. The public getters can be called one at a time or
 * chained through GetAll. Outside Synchronize mode each getter skips the device and returns true.
 */
using System.Collections.Generic;
using System.Linq;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesStatusController
    {
        ProductModelClientGroup Clients { get; set; }

        FDX2SeriesGetRemoteControlViewStatusClient GetRemoteControlViewStatusClient { get; set; }

        /// <summary>
        /// The configurator object must really be an FDX2SeriesObject, or the casts throw
        /// InvalidCastException. It must also hold at least one unit ID, since First() throws
        /// InvalidOperationException on an empty sequence.
        /// </summary>
        public FDX2SeriesStatusController(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            Clients = videoWallConfiguratorObject.Clients;
            GetRemoteControlViewStatusClient = new FDX2SeriesGetRemoteControlViewStatusClient((FDX2SeriesObject)videoWallConfiguratorObject, ((FDX2SeriesObject)videoWallConfiguratorObject).UnitIDs.First().ProductID());
        }

        /// <summary>
        /// Runs the five queries in a fixed order and stops at the first one that returns false, so
        /// the later queries are never sent. For example, a failed fan query returns false and
        /// leaves the voltage unqueried.
        /// </summary>
        public bool GetAll(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (!GetInputSignal(unitIDs))
            {
                return false;
            }
            if (!GetOutputStatus(unitIDs))
            {
                return false;
            }
            if (!GetBoadStatus(unitIDs))
            {
                return false;
            }
            if (!GetFanStatus(unitIDs))
            {
                return false;
            }
            if (!GetVoltageStatus(unitIDs))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力信号情報を取得する
        /// </summary>
        public bool GetInputSignal(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            // Only Synchronize mode talks to the device; any other mode reports success without
            // sending anything.
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return true;
            }
            return GetRemoteControlViewStatusClient.GetInputStatus();
        }

        /// <summary>
        /// 出力端子信号情報を取得する
        /// </summary>
        public bool GetOutputStatus(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return true;
            }
            return GetRemoteControlViewStatusClient.GetSinkDeviceStatus();
        }

        /// <summary>
        /// 基板温度情報を取得する
        /// </summary>
        public bool GetBoadStatus(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return true;
            }
            // Input, output and audio boards are queried in that order, and the first failed board
            // query ends the method with false.
            if (!GetRemoteControlViewStatusClient.GetInputBoardStatus())
            {
                return false;
            }
            if (!GetRemoteControlViewStatusClient.GetOutputBoardStatus())
            {
                return false;
            }
            if (!GetRemoteControlViewStatusClient.GetAudioBoardStatus())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファン回転情報を取得する
        /// </summary>
        public bool GetFanStatus(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return true;
            }
            return GetRemoteControlViewStatusClient.GetFanStatus();
        }


        /// <summary>
        /// 電源電圧情報を取得する
        /// </summary>
        public bool GetVoltageStatus(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return true;
            }
            return GetRemoteControlViewStatusClient.GetPowerStatus();
        }
    }
}
