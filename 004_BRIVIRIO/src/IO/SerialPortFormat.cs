/*
 * Pairs a numeric serial format code with the SerialPortSettings decoded from it. Create hands the
 * decoding to SerialPortSettings.Create, so it throws ArgumentException for the same models and
 * codes.
 */
using System.IO.Ports;

namespace BRIVIRIO.IO
{
    public class SerialPortFormat
    {
        public int Value { get; private set; }
        public SerialPortSettings Settings { get; private set; }

        internal SerialPortFormat(int value, int baudrate, int dataBits, Parity parity, StopBits stopbits)
        {
            Value = value;
        }

        internal SerialPortFormat(int value, SerialPortSettings settings)
        {
            Value = value;
            Settings = settings;
        }

        public static SerialPortFormat Create(ProductModel model, int value)
        {
            return new SerialPortFormat(value, SerialPortSettings.Create(model, value));
        }

    }
}
