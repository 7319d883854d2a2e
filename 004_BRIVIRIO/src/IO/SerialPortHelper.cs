using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;

namespace BRIVIRIO.IO
{
    /// <summary>
    /// Queries WMI for Plug and Play devices whose display names mention a COM port.
    /// </summary>
    public static class SerialPortHelper
    {
        public static bool ValidateUsed(int comPortNumber)
        {
            return ValidateUsed("COM" + comPortNumber.ToString());
        }

        /// <summary>
        /// Matches a device's full display name, or the port name within it, so a bare "COM3" matches
        /// a device named "USB Serial Port (COM3)".
        /// </summary>
        public static bool ValidateUsed(string comPortName)
        {
            return GetUsedComPorts().Any(n => n == comPortName || Regex.IsMatch(n, @"\b" + Regex.Escape(comPortName) + @"\b"));
        }

        /// <summary>
        /// 現在使用されているCOMポートの一覧を取得する
        /// </summary>
        public static List<String> GetUsedComPorts()
        {
            ManagementClass mc = new ManagementClass("Win32_PnPEntity");
            ManagementObjectCollection coll = mc.GetInstances();

            // The pattern needs at least one character before and after "COM" plus a digit.
            // Example: "USB Serial Port (COM3)" matches.
            Regex re = new Regex(@".+COM\d.+");
            List<String> usedComPortNames = new List<string>();

            foreach (ManagementObject mo in coll)
            {
                // リストを取得できないドライバ等はnullとなるためnullを避ける
                if (mo.GetPropertyValue("Name") == null) continue;

                string name = mo.GetPropertyValue("Name").ToString();

                if (re.IsMatch(name))
                {
                    usedComPortNames.Add(name);
                }
            }

            return usedComPortNames;
        }

    }
}
