/*
 * Records which named functions are added to FDX2 firmware and at which firmware version. The
 * constructor runs Initialize, which fills an InFirmwareVersionFunctionGroup with two entries of
 * event type Add.
 */
using System.Collections.Generic;

namespace BRIVIRIO.Product
{
    public class FDX2FirmwareVersion
    {
        #region Private Propeties

        private InFirmwareVersionFunctionGroup InVersionFunctions { get; set; }

        #endregion

        #region Construction

        public FDX2FirmwareVersion()
        {
            Initialize();
        }

        private void Initialize()
        {
            var inVersionFunctions = new List<InFirmwareVersionFunction>();

            // Versions are stored as doubles and compare as numbers, so 1.02 is less than 1.04,
            // and a version written 1.10 equals 1.1.
            inVersionFunctions.Add(new InFirmwareVersionFunction("IsAudioBoardUsed", InFirmwareVersionFunctionEventType.Add, 1.02));
            inVersionFunctions.Add(new InFirmwareVersionFunction("Is12SDIUsed",      InFirmwareVersionFunctionEventType.Add, 1.04));

            this.InVersionFunctions = new InFirmwareVersionFunctionGroup(inVersionFunctions);
        }

        #endregion
    }

    /// <summary>
    /// Pairs a function key with an event type and the firmware version of that event. Only the
    /// constructor sets these values.
    /// </summary>
    public class InFirmwareVersionFunction
    {
        #region Public Properties

        public string Key { get; private set; }
        public InFirmwareVersionFunctionEventType EventType { get; private set; }
        public double FirmwareVersion { get; private set; }

        #endregion

        #region Construction

        public InFirmwareVersionFunction(string key, InFirmwareVersionFunctionEventType eventType, double firmwareVersion)
        {
            this.Key = key;
            this.EventType = eventType;
            this.FirmwareVersion = firmwareVersion;
        }

        #endregion

    }
}
