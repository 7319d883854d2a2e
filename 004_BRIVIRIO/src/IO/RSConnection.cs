/*
 * Sends text commands over an RS-232C serial port and parses the reply, and keeps port settings in
 * a form that converts to and from text. RSConnection builds its SerialPort once and applies the
 * port number and settings on each Open. It writes commands in the system default encoding plus
 * CRLF and, when told to wait, polls for a reply beginning at "@" and ending in CRLF, decoded as
 * Shift-JIS. RSConnectionSettings pairs a port number with SerialPortSettings.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using static System.Console;

namespace BRIVIRIO.IO
{
    public class RSConnection
    {
        public SerialPort stSerialPort { get; private set; }
        public int ComPortNo { get { return _ComPortNo; } set { _ComPortNo = value; } }
        public SerialPortSettings Settings { get { return _Settings; } set { _Settings = value; } }
        private int _ComPortNo { get; set; }
        private SerialPortSettings _Settings { get; set; }


        public RSConnection(int comPort, SerialPortSettings settings)
        {
            ComPortNo = comPort;
            Settings = settings;
            stSerialPort = new SerialPort();
        }


        /// <summary>
        /// Defaults to COM1 at 9600 baud, 8 data bits, no parity and one stop bit.
        /// </summary>
        public RSConnection()
        {
            ComPortNo = 1; 
            Settings = new SerialPortSettings(9600, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One);
            stSerialPort = new SerialPort();
        }

        /// <summary>
        /// Port number 0 counts as no port, so Open returns true without touching the SerialPort.
        /// Otherwise the name is built from the number (3 gives "COM3") and the stored settings are
        /// copied onto the port before opening. I/O and access errors are logged and return false.
        /// </summary>
        public bool Open()
        {
            try
            {
                if (ComPortNo == 0) return true;

                stSerialPort.PortName = "COM" + ComPortNo.ToString();
                SetSerialPort();

                if (!stSerialPort.IsOpen)
                {
                    stSerialPort.Open();
                }
                return true;
            }
            catch (IOException a)
            {
                WriteLine("Open Error !!! " + a.Message);
                return false;
            }
            catch (UnauthorizedAccessException e)
            {
                WriteLine("Open Error !!! " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Always returns true; an IOException while closing is only logged.
        /// </summary>
        public bool Close()
        {
            try
            {
                if (stSerialPort.IsOpen)
                {
                    stSerialPort.Close();
                };
            }
            catch (IOException e)
            {
                WriteLine("Close Error !!! " + e.Message);
            }
            return true;
        }

        /// <summary>
        /// A null message throws ArgumentNullException, and port 0 gives a failed send result with
        /// empty text. Both timeouts come from pTime in seconds, so 5 gives 5000 ms. An IOException
        /// yields a failed receive result carrying the sent message, but a write timeout raises
        /// TimeoutException, which is not an IOException and leaves the method.
        /// </summary>
        public MessageResult SendMessage(string message, bool pWaitFlag, int pTime, bool pChkFlag)
        {
            if (message == null)
            {
                throw new ArgumentNullException();
            }

            if (!IsValidComPort())
            {
                return MessageResult.CreateSendMessageResult(string.Empty, false);
            }

            stSerialPort.ReadTimeout = pTime * 1000;
            stSerialPort.WriteTimeout = pTime * 1000;

            try
            {
                if (!stSerialPort.IsOpen)
                {
                    if (!Open())
                    {
                        return MessageResult.CreateSendMessageResult(string.Empty, false);
                    }
                }

                var byteData = System.Text.Encoding.Default.GetBytes(message + "\r\n");
                stSerialPort.Write(byteData, 0, byteData.Length);
                WriteLine("SendMessage" + message + " Send !!!");

                if (!pWaitFlag)
                {
                    return MessageResult.CreateSendMessageResult(message, false);
                }
                else
                {
                    return WaitReceiveMessage(message, pWaitFlag, pTime, pChkFlag);
                }
            }
            catch (IOException e)
            {
                WriteLine("SendMessage_Error!!" + e.Message);
                return MessageResult.CreateReceiveMessageResult(message, false);
            }
        }

        /// <summary>
        /// message must have at least four characters, or Substring throws; those four characters
        /// are what pChkFlag looks for in the reply. The loop polls BytesToRead without pausing
        /// until the deadline, then closes the port and returns the partial text as a failed
        /// result.
        /// </summary>
        private MessageResult WaitReceiveMessage(string message, bool pWaitFlag, int pTime, bool pChkFlag)
        {
            string lReceiveMessage = string.Empty;
            string lAsciiCode = message.Substring(0, 4);
            System.Text.Encoding fEncodingSjis = System.Text.Encoding.GetEncoding("shift-jis");
            System.Text.Encoding fEncodingUnicode = System.Text.Encoding.Unicode;

            DateTime Wait = DateTime.Now.AddSeconds(pTime);

            do
            {
                if (DateTime.Now > Wait)
                {
                    WriteLine("TimeOut!!!!!!!!!!!!!!!!!!!");
                    Close();
                    return MessageResult.CreateReceiveMessageResult(lReceiveMessage, false);
                }
                if (stSerialPort.BytesToRead != 0)
                {
                    var dataSize = stSerialPort.BytesToRead;
                    var byteData = new byte[dataSize];
                    stSerialPort.Read(byteData, 0, dataSize);
                    // Incoming bytes are treated as Shift-JIS and converted to UTF-16 bytes before
                    // Encoding.Unicode decodes them.
                    byteData = System.Text.Encoding.Convert(fEncodingSjis, fEncodingUnicode, byteData);
                    lReceiveMessage += fEncodingUnicode.GetString(byteData);


                    if (lReceiveMessage != "")
                    {
                        var st = lReceiveMessage.IndexOf("@");
                        if (st >= 0)
                        {
                            var ed = lReceiveMessage.Substring(st).IndexOf("\r\n");
                            if (ed > 0)
                            {
                                // Example: "@ABCD 1\r\n" gives st = 0 and ed = 7, so the reply is
                                // "@ABCD 1".
                                lReceiveMessage = lReceiveMessage.Substring(st, ed);
                                // With pChkFlag set, a reply lacking the command's first four
                                // characters is not returned. The trimmed text stays in
                                // lReceiveMessage and later bytes are appended to it, so the next
                                // match starts from the same "@".
                                if (pChkFlag)
                                {
                                    if (0 <= lReceiveMessage.IndexOf(lAsciiCode))
                                    {
                                        return MessageResult.CreateReceiveMessageResult(lReceiveMessage, true);
                                    }
                                }
                                else
                                {
                                    return MessageResult.CreateReceiveMessageResult(lReceiveMessage, true);
                                }

                            }
                        }
                    }
                }
            }
            while (lReceiveMessage.IndexOf("@") < 0 || lReceiveMessage.IndexOf("\r\n") < 0);

            // The loop ends here only when the text holds "@" and a CRLF but no CRLF follows the
            // first "@". For "\r\n@AB" the result is the failed text "@:2\r\n:0".
            WriteLine("@:" + lReceiveMessage.IndexOf("@").ToString());
            WriteLine("\r\n:" + lReceiveMessage.IndexOf("\r\n").ToString());
            return MessageResult.CreateReceiveMessageResult("@:" + lReceiveMessage.IndexOf("@").ToString() + "\r\n:" + lReceiveMessage.IndexOf("\r\n").ToString(), false);
        }

        private void SetSerialPort()
        {
            stSerialPort.BaudRate = Settings.BaudRate;
            stSerialPort.DataBits = Settings.DataBits;
            stSerialPort.Parity = Settings.Parity;
            stSerialPort.StopBits = Settings.StopBits;
        }

        private bool IsValidComPort()
        {
            if (ComPortNo == 0) return false;
            return true;
        }

        public override string ToString()
        {
            return $"{"[RS-232C]"},{ComPortNo.ToString()},{Settings.ToString()}";
        }
    }

    public class RSConnectionSettings
    {
        public int ComPort { get; private set; }
        public SerialPortSettings Settings { get; private set; }
        public RSConnectionSettings(int comPort, SerialPortSettings settings)
        {
            ComPort = comPort;
            Settings = settings;
        }

        /// <summary>
        /// Derives the settings from a model and format code through SerialPortSettings.Create,
        /// which throws for models outside its range and for codes it cannot decode.
        /// </summary>
        public RSConnectionSettings(int comPort, ProductModel model, int value)
        {
            ComPort = comPort;
            Settings = SerialPortSettings.Create(model, value);
        }

        public RSConnectionSettings(int comPort, int baudrate, int dataBits, Parity parity, StopBits stopbits)
        {
            ComPort = comPort;
            Settings = new SerialPortSettings(baudrate, dataBits, parity, stopbits);
        }

        public override string ToString()
        {
            return $"{"[RS-232C]"},{ComPort.ToString()},{Settings.ToString()}";
        }

        /// <summary>
        /// Reverses ToString: "[RS-232C],1,9600,8,None,One" gives COM port 1 at 9600 baud, 8 data
        /// bits, no parity and one stop bit; the leading tag is skipped.
        /// </summary>
        public static RSConnectionSettings Parse(string text)
        {
            var texts = text.Split(',');
            int comPort = int.Parse(texts[1]);
            SerialPortSettings settings = SerialPortSettings.Parse(string.Join(",", texts.Skip(2).ToArray()));
            return new RSConnectionSettings(comPort, settings);
        }

    }
}
