/*
 * Hands out one SerialPort object per COM port name, shared by every instance because the list and
 * the application name are static. A port joins the list only when the call creates the named
 * system mutex built from the application name and the port. When that mutex already exists, no
 * port is added.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

namespace BRIVIRIO.IO
{
    public class SerialPortInstancePool
    {
        private static List<SerialPort> SerialPorts { get; set; } = new List<SerialPort>();
        private static string ApplicationName { get; set; }

        /// <summary>
        /// Call this before the first GetInstance, since the name goes into each mutex name. An
        /// unset name joins as empty, giving "_COM3".
        /// </summary>
        public void RegisterApplicationName(string applicationName)
        {
            ApplicationName = applicationName;
        }

        /// <summary>
        /// Port 3 becomes "COM3". If the mutex step added nothing, SearchSerialPort throws
        /// KeyNotFoundException.
        /// </summary>
        public SerialPort GetInstance(int comPortNumber)
        {
            string comPortName = "COM" + comPortNumber;

            IfNeedCreateSerialPort(comPortName);

            return SearchSerialPort(comPortName);
        }

        private SerialPort SearchSerialPort(string comPortName)
        {
            foreach(SerialPort serialPort in SerialPorts)
            {
                if(serialPort.PortName == comPortName)
                {
                    return serialPort;
                }
            }

            throw new KeyNotFoundException();
        }

        private bool ValidateSerialPort(string comPortName)
        {
            foreach (SerialPort serialPort in SerialPorts)
            {
                if (serialPort.PortName == comPortName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The port object is only constructed, not opened.
        /// </summary>
        private void IfNeedCreateSerialPort(string comPortName)
        {
            if (ValidateSerialPort(comPortName)) return;

            var serialPort = new System.IO.Ports.SerialPort() { PortName = comPortName };

            string mutexName = string.Join("_",ApplicationName,comPortName);

            bool lockresGet = false;
            var mutex = new System.Threading.Mutex(true, mutexName, out lockresGet);
            if (!lockresGet)
            {
                mutex.Dispose();
                return;
            }

            SerialPorts.Add(serialPort);
        }
    }
}
