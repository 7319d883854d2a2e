/*
 * Holds one process-wide application mode; SetCurrentMode rejects values not defined in the enum,
 * stores the mode, then raises ChangedMode with a null sender.
 */
using System;

namespace BRIVIRIO
{
    public sealed class ApplicationMode
    {
        public static ApplicationModeType CurrentMode { get; private set; }
        public static event EventHandler<ApplicationModeType> ChangedMode;

        public static void SetCurrentMode(ApplicationModeType mode)
        {
            if (!Enum.IsDefined(typeof(ApplicationModeType), mode))
                throw new ArgumentException();

            CurrentMode = mode;

            if (ChangedMode != null)
                ChangedMode(null, CurrentMode);
        }
    }
}
