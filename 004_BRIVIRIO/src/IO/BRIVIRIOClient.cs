/*
 * Extends the base connection with result notification and retries. SendToUnit forwards a command
 * to the base class and raises CommandReceived when the result is a receive result. The retry
 * methods wrap SendToUnit, or the base SendToUnitNoWait, in a RetryExecuter that repeats until
 * IsSuccess is true. Parse rebuilds a client from one comma-separated line.
 */
using BRIVIRIO.IO;
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    public class BRIVIRIOClient : BRIVIRIOConnection
    {
        //接続独自メソッド

        public event EventHandler<MessageResult> CommandReceived;

        public BRIVIRIOClient(SocketPool socketPool, SerialPortPool serialPortPool) : base(socketPool, serialPortPool)
        {

        }

        /// <summary>
        /// Declared without override, so it hides the base method: a caller holding the object as
        /// BRIVIRIOConnection calls the base version, and no event is raised.
        /// </summary>
        public MessageResult SendToUnit(string brivirioCommand)
        {
            var receiveResult = base.SendToUnit(brivirioCommand);
            if (receiveResult.Type == MessageType.Receive && CommandReceived != null)
            {
                CommandReceived(this, receiveResult);
            }
            return receiveResult;
        }

        public async System.Threading.Tasks.Task<MessageResult> SendToUnitAsync(string brivirioCommand, int retryCount = 2, int waitTime = 500)
        {
            // Unlike SendToUnitRetry, this does not catch a RetryOverException, which reaches the
            // awaiting caller.
            var executor = new RetryExecuter(new RetryPolicy(retryCount, waitTime));
            return await executor.ExecuteAsync(() => SendToUnit(brivirioCommand), s => s.IsSuccess);
        }

        public MessageResult SendToUnitRetry(string brivirioCommand, int retryCount = 2, int waitTime = 500)
        {
            var executor = new RetryExecuter(new RetryPolicy(retryCount, waitTime));
            try
            {
                return executor.Execute(() => SendToUnit(brivirioCommand), s => s.IsSuccess);
            }
            catch (RetryOverException e)
            {
                // When every attempt fails, the last result carried by the exception is returned,
                // so callers get a failed result instead of an exception.
                var messageResult = (MessageResult)e.Result;
                return messageResult;
            }
        }

        public MessageResult SendToUnitNoWaitRetry(string brivirioCommand, int retryCount = 2, int waitTime = 500)
        {
            var executor = new RetryExecuter(new RetryPolicy(retryCount, waitTime));
            try
            {
                return executor.Execute(() => SendToUnitNoWait(brivirioCommand), s => s.IsSuccess);
            }
            catch (RetryOverException e)
            {
                var messageResult = (MessageResult)e.Result;
                return messageResult;
            }
        }

        public static BRIVIRIOClient Parse(string text, SocketPool socketPool, SerialPortPool serialPortPool)
        {
            // Field [0] is skipped and [1] is the ConnectionType name. Fields [2] to [7] form the
            // RS-232C text, such as "[RS-232C],1,9600,8,None,One", and fields [8] onward go to
            // LANConnectionSettings.Parse.
            var texts = text.Split(',');

            var connection = (ConnectionType)Enum.Parse(typeof(ConnectionType), texts[1]);
            var rs = RSConnectionSettings.Parse(string.Join(",", texts.Skip(2).Take(6).ToArray()));
            var lan = LANConnectionSettings.Parse(string.Join(",", texts.Skip(8).ToArray()));
            return new BRIVIRIOClient(socketPool, serialPortPool)
            {
                CurrentConnection = connection,
                RSConnectionSettings = rs,
                LANConnectionSettings = lan
            };
        }

        public void ClearAllEventToCommandReceived()
        {
            if (CommandReceived == null)
            {
                return;
            }

            // GetInvocationList returns a separate array, so removing handlers while looping over
            // it is allowed.
            foreach (var listener in this.CommandReceived.GetInvocationList())
            {
                this.CommandReceived -= (EventHandler<MessageResult>)listener;
            }
        }
	
    }
}
