/*
 * Records one sent or received message with its success flag, a timestamp and the LAN settings or
 * serial port it went through. The shorter constructor fills the timestamp with the current local
 * time. The static factories fix the message type and choose which connection detail to store.
 * HasErrorCode checks the message text against an expected error code for a product model.
 */
using System;
using BRIVIRIO.IO;

namespace BRIVIRIO
{
    public class MessageResult
    {
        public string Message { get; protected set; }
        public MessageType Type { get; protected set; }
        public bool IsSuccess { get; protected set; }
        public DateTime ConnectionTime { get; protected set; }

        public LANConnectionSettings LANSettings { get; protected set; }
        public string SerialPort { get; protected set; }

        public ConnectionType ConnectionType
        {
            get
            {
                // Only LANSettings decides this. A result made without LAN settings reports RS232C
                // even when SerialPort is null, as with the two-argument factories.
                return this.LANSettings != null ? ConnectionType.LAN : ConnectionType.RS232C;
            }
        }

        public MessageResult(string message, MessageType type, bool isSuccess, DateTime connectionTime, LANConnectionSettings lanSettings = null, string serialPort = null)
        {
            this.Message = message;
            this.Type = type;
            this.IsSuccess = isSuccess;
            this.ConnectionTime = connectionTime;
            this.LANSettings = lanSettings;
            this.SerialPort = serialPort;

        }

        /// <summary>
        /// This constructor delegates with DateTime.Now, so the stored time is the local clock at
        /// construction.
        /// </summary>
        public MessageResult(string message, MessageType type, bool isSuccess = false, LANConnectionSettings lanSettings = null, string serialPort = null) :
            this(message, type, isSuccess, DateTime.Now, lanSettings, serialPort)
        {

        }

        public static MessageResult CreateSendMessageResult(string command, bool isSuccess = false)
        {
            return new MessageResult(command, MessageType.Send, isSuccess);
        }

        public static MessageResult CreateSendMessageResult(string command, bool isSuccess, LANConnectionSettings lanSettings)
        {
            return new MessageResult(command, MessageType.Send, isSuccess, lanSettings);
        }

        public static MessageResult CreateSendMessageResult(string command, bool isSuccess, string serialPortName)
        {
            // null is passed for lanSettings so the port name lands in SerialPort and
            // ConnectionType becomes RS232C.
            return new MessageResult(command, MessageType.Send, isSuccess, null, serialPortName);
        }

        public static MessageResult CreateReceiveMessageResult(string command, bool isSuccess)
        {
            return new MessageResult(command, MessageType.Receive, isSuccess);
        }

        public static MessageResult CreateReceiveMessageResult(string command, bool isSuccess, LANConnectionSettings lanSettings)
        {
            return new MessageResult(command, MessageType.Receive, isSuccess, lanSettings);
        }

        public static MessageResult CreateReceiveMessageResult(string command, bool isSuccess, string serialPortName)
        {
            return new MessageResult(command, MessageType.Receive, isSuccess, null, serialPortName);
        }

        public bool HasErrorCode(ProductModel model, BRIVIRIOCommandErrorCode target)
        {
            // Messages that are not error replies give false before Parse runs, so Parse only ever
            // sees error text.
            if(!ErrorCommand.IsErrorCommand(this.Message))
            {
                return false;
            }
            return ErrorCommand.Parse(model,this.Message) == target;
        }
    }
}
