/*
 * Builds the set and get text for the RS-232C settings: function, forwarding mode, forwarding
 * transmit and receive channels, and the serial parameters. Each class here holds only static
 * methods. Each Create reads a value at the caller's path, casts it and passes it to
 * CreateSendCommand. CreateSendCommand joins a fixed prefix and the parameters with commas.
 * Unboxing throws if the stored type doesn't match the cast.
 */
using System.Linq;

namespace BRIVIRIO.IO
{
    public class RS232CFunctionCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return RS232CFunctionCommand.CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, int settingsr)
        {
            // For number 1 and value 2 this yields "@SCF,1,2".
            return string.Join(",", "@SCF", number, settingsr);
        }

        public static string CreateGetCommand()
        {
            return "@GCF";
        }
    }

    public class RS232CFowardingCommand
    {
        public static string Create(string path, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return RS232CFowardingCommand.CreateSendCommand(value);
        }

        public static string CreateSendCommand(int mode)
        {
            return string.Join(",", "@SCI", mode);
        }

        public static string CreateGetCommand()
        {
            return "@GCI";
        }
    }

    public class RS232CFowardingTxChannelCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return RS232CFowardingTxChannelCommand.CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, int channel)
        {
            // Transmit uses @SCQ and receive uses @SCR; number 2 with channel 3 yields "@SCQ,2,3".
            return string.Join(",", "@SCQ", number, channel);
        }

        public static string CreateGetCommand()
        {
            return "@GCQ";
        }

    }

    public class RS232CFowardingRxChannelCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return RS232CFowardingRxChannelCommand.CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, int channels)
        {
            return string.Join(",", "@SCR", number, channels);
        }

        public static string CreateGetCommand()
        {
            return "@GCR";
        }

    }

    public class RS232CParametersCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // Reads an RS232CParameter and formats it through the one-argument CreateSendCommand,
            // so the resulting text has no number field.
            RS232CParameter value = (RS232CParameter)unit.GetValue(path);

            return RS232CParametersCommand.CreateSendCommand(value);
        }

        public static string Create2(string path, int number, ProductModelUnit unit)
        {
            // Create2 reads a plain int instead and places the number before it, giving
            // "@SCT,number,value".
            int value = (int)unit.GetValue(path);

            return RS232CParametersCommand.CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(RS232CParameter value)
        {
            // Field order is baud rate, data bits, parity, then stop bits, each written through
            // its own ToString.
            return string.Join(",", "@SCT", value.Baudrate, value.DataBit, value.ParityCheck, value.StopBit);
        }

        public static string CreateSendCommand(int number, int settingsr)
        {
            return string.Join(",", "@SCT", number, settingsr);
        }

        public static string CreateGetCommand()
        {
            return "@GCT";
        }
    }
}
