/*
 * Binds the system button-lock-target setting: the base updater gets the key, one menu path, the
 * dispatcher, a command builder and one default from OperationLockTargetFactory.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesButtonLockTargetProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesButtonLockTargetProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "SYSTEM_SETTINGS,BUTTON_LOCK_TARGET";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "SYSTEM_SETTINGS,BUTTON_LOCK_TARGET"
        };
        /// <summary>
        /// Ignores element 0 and casts element 1 to OperationLockTarget, the command's only
        /// argument.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             OperationLockTargetCommand.CreateSendCommand((OperationLockTarget)s[1]);
        /// <summary>
        /// Computed once, when the type initializes, and held for every instance.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            OperationLockTargetFactory.GetDefaultValue()
        };
    }
}
