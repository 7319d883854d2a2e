/*
 * Holds the four serial line parameters and converts them to and from comma-separated text. Create
 * decodes a single numeric format code into settings for the models it supports.
 */
using System;
using System.IO.Ports;

namespace BRIVIRIO.IO
{
    public class SerialPortSettings
    {
        public int BaudRate { get; private set; }
        public int DataBits { get; private set; }
        public Parity Parity { get; private set; }
        public StopBits StopBits { get; private set; }

        public SerialPortSettings(int baudrate = 9600, int dataBits = 8, Parity parity = Parity.None, StopBits stopbits = StopBits.One)
        {
            BaudRate = baudrate;
            DataBits = dataBits;
            Parity = parity;
            StopBits = stopbits;
        }

        public static SerialPortSettings Create(ProductModel model, int value)
        {
            SerialPortSettings format = null;
            // Relies on enum order: only models whose value lies between the zero value and MSD642
            // inclusive are accepted, and any other throws ArgumentException.
            if (default(ProductModel) <= model && model <= ProductModel.MSD642)
            {
                format = CreateInMSD62Series(value);
            }
            else
            {
                throw new ArgumentException();
            }
            return format;
        }

        /// <summary>
        /// Reads value as a mixed-radix number: stop bits in base 2, parity in base 3, data bits in
        /// base 2, and the rest picks the baud rate. So value = stop + 2*parity + 6*bits + 12*baud,
        /// and 0 to 47 are valid. Example: 13 gives Two stop bits; 13/2 = 6 and 6%3 = 0 gives no
        /// parity; 6/3 = 2 and 2%2 = 0 gives 8 bits; 2/2 = 1 gives 9600 baud.
        /// </summary>
        private static SerialPortSettings CreateInMSD62Series(int value)
        {
            int baudrate;
            int dataBits;
            Parity parity;
            StopBits stopbits;

            switch (value % 2)
            {
                case 0:
                    stopbits = StopBits.One;
                    break;
                case 1:
                    stopbits = StopBits.Two;
                    break;
                default:
                    // Reached only for negative input, where C# remainders are negative; every
                    // negative value throws at some step.
                    throw new ArgumentException();
            }
            value = value / 2;

            switch (value % 3)
            {
                case 0:
                    parity = Parity.None;
                    break;
                case 1:
                    parity = Parity.Odd;
                    break;
                case 2:
                    parity = Parity.Even;
                    break;
                default:
                    throw new ArgumentException();
            }

            value = value / 3;

            switch (value % 2)
            {
                case 0:
                    dataBits = 8;
                    break;
                case 1:
                    dataBits = 7;
                    break;
                default:
                    throw new ArgumentException();
            }
            value = value / 2;

            switch (value)
            {
                case 0:
                    baudrate = 4800;
                    break;
                case 1:
                    baudrate = 9600;
                    break;
                case 2:
                    baudrate = 19200;
                    break;
                case 3:
                    baudrate = 38400;
                    break;
                default:
                    // A value of 48 or more leaves a baud index above 3 and throws.
                    throw new ArgumentException();
            }

            return new SerialPortSettings(baudrate, dataBits, parity, stopbits);
        }

        public override string ToString()
        {
            // Uses enum names, giving text such as "9600,8,None,One" that Parse reads back.
            return BaudRate.ToString() + "," + DataBits.ToString() + "," + Enum.GetName(typeof(Parity), Parity) + "," + Enum.GetName(typeof(StopBits), StopBits);
        }

        public static SerialPortSettings Parse(string text)
        {
            var texts = text.Split(',');
            int baudrate = int.Parse(texts[0]);
            int databits = int.Parse(texts[1]);
            Parity parity = (Parity)Enum.Parse(typeof(Parity), texts[2]);
            StopBits stopbits = (StopBits)Enum.Parse(typeof(StopBits), texts[3]);
            return new SerialPortSettings(baudrate, databits, parity, stopbits);
        }
    }
}
