/*
 * Sends text commands to a unit over TCP and, on request, waits for its reply. The client and
 * stream are opened on the first send, after a ping to the host succeeds, and are then kept for
 * later sends. A send writes the command plus CRLF; when told to wait, it reads until a line
 * beginning at "@" and ending in CRLF arrives or time runs out. An I/O, socket or disposed-object
 * error, or a timeout, closes the connection, so the next send reconnects from scratch.
 */
using System;
using System.IO;
using System.Net.Sockets;
using static System.Console;
using System.Text;

namespace BRIVIRIO.IO
{
    public class LANConnection
    {
        /// <summary>
        /// Null until the first successful Open and again after Close; Open checks it to decide
        /// whether to connect.
        /// </summary>
        private TcpClient TcpClient { get; set; }
        private NetworkStream stream { get; set; } = null;
        public string HostName { get; private set; } = "192.168.1.199";
        public int PortNumber { get; private set; } = 1100;


        public LANConnection(string hostName = "192.168.1.199", int portNumber = 1100)
        {
            HostName = hostName;
            PortNumber = portNumber;
        }

        /// <summary>
        /// Connects only when no client exists; once connected, it returns true without checking
        /// whether the link is still alive. A refused connection raises SocketException, which is
        /// not caught here and reaches the handler in SendMessage.
        /// </summary>
        public bool Open()
        {
            try
            {
                if (TcpClient == null)
                {
                    // A failed ping returns false before any TcpClient is created, so TcpClient
                    // stays null and the next call pings again.
                    if (!TryInitClient()) return false;

                    stream = TcpClient.GetStream();
                    WriteLine("GetStream");

                    if (stream.CanTimeout)
                    {
                        // 65535 * 10000 is 655,350,000 ms, about 7.6 days, which still fits in an
                        // int; WaitReceiveMessage replaces ReadTimeout on each call.
                        stream.WriteTimeout = 65535 * 10000;
                        stream.ReadTimeout = 65535 * 10000;
                    }

                }
                return true;
            }
            catch (IOException e)
            {
                WriteLine("mTCPOpen " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Releases the stream before the client. Returns true even when an I/O, socket or
        /// disposed-object error was only logged; any other exception is rethrown.
        /// </summary>
        public bool Close()
        {
            try
            {
                if (!DisposeStream()) return false;
                if (!DisposeClient()) return false;
            }
            catch (Exception e)
            {
                if (e is IOException)
                {
                    WriteLine("mCloseTCP Error !!! " + e.Message);
                }
                else if (e is SocketException)
                {
                    WriteLine("mCloseTCP Error !!! " + e.Message);
                }
                else if (e is ObjectDisposedException)
                {
                    WriteLine("mCloseTCP Error !!! " + e.Message);
                }
                else
                {
                    throw;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns a failed send result when Open fails or an I/O, socket or disposed-object error
        /// occurs. With pWaitFlag false it returns a successful send result; otherwise it returns
        /// the receive result from WaitReceiveMessage.
        /// </summary>
        public MessageResult SendMessage(string message, bool pWaitFlag, int timeoutSecound, bool pChkFlag)
        {
            try
            {
                if (!Open())
                {
                    WriteLine("Open_Error!!!");
                    return MessageResult.CreateSendMessageResult(message, false, new LANConnectionSettings(HostName, PortNumber));
                }

                WriteMessage(message);
                WriteLine("SendMessage!!! :" + message);

                if (!pWaitFlag)
                {
                    return MessageResult.CreateSendMessageResult(message, true, new LANConnectionSettings(HostName, PortNumber));
                }
                else
                {
                    return WaitReceiveMessage(message, pWaitFlag,timeoutSecound, pChkFlag);
                }
            }
            catch (Exception e)
            {
                // Close runs before the type check, so every exception, including one that is
                // rethrown, drops the connection and forces a reconnect on the next send.
                Close();
                if (e is IOException)
                {
                    WriteLine("SendMessageTCP Error !!! " + e.Message);
                    return MessageResult.CreateSendMessageResult(message, false, new LANConnectionSettings(HostName, PortNumber));
                }
                else if (e is SocketException)
                {
                    WriteLine("SendMessageTCP Error !!! " + e.Message);
                    return MessageResult.CreateSendMessageResult(message, false, new LANConnectionSettings(HostName, PortNumber));
                }
                else if (e is ObjectDisposedException)
                {
                    WriteLine("SendMessageTCP Error !!! " + e.Message);
                    return MessageResult.CreateSendMessageResult(message, false, new LANConnectionSettings(HostName, PortNumber));
                }
                else
                {
                    throw;
                }
            }
        }

        private bool TryInitClient()
        {
            var state = PingSearcher.SendPing(HostName);
            if (!state) return false;

            TcpClient = new TcpClient(HostName, PortNumber);
            return true;
        }

        /// <summary>
        /// When the stream cannot write, nothing is sent and no error is raised, so SendMessage
        /// carries on as if the command went out.
        /// </summary>
        private void WriteMessage(string message)
        {
            if (stream.CanWrite)
            {
                var writeData = System.Text.Encoding.Default.GetBytes(message + "\r\n");
                stream.Write(writeData, 0, writeData.Length);
            }
        }

        /// <summary>
        /// Read blocks for up to ReadTimeout, and a timeout there raises IOException, which
        /// SendMessage handles. The deadline is checked only at the top of each pass, so a Read
        /// that returns 0 leaves the loop spinning until the deadline passes.
        /// </summary>
        private MessageResult WaitReceiveMessage(string message, bool pWaitFlag,int timeoutSecound, bool pChkFlag)
        {
            // 受信メッセージチェック
            string receiveMessage = "";

            // 受信時間設定
            stream.ReadTimeout = timeoutSecound * 1000;
            WriteLine("ReadTimeout:" + stream.ReadTimeout.ToString());
                    DateTime Wait;
                    DateTime Now;

            Wait = DateTime.Now.AddSeconds(timeoutSecound);
            WriteLine("Wait:" + Wait.ToString());

            do
            {
                Now = DateTime.Now;
                WriteLine("Now:" + Now.ToString());

                if (Now > Wait)
                {
                    WriteLine("TimeOut--ReceiveData:" + receiveMessage);
                    Close();
                    return MessageResult.CreateReceiveMessageResult(receiveMessage, false, new LANConnectionSettings(HostName, PortNumber));
                }

                if (stream.CanRead)
                {
                    {
                        var readBytes = new byte[1024];
                        var bytes = stream.Read(readBytes, 0, readBytes.Length);

                        // Partial reads accumulate here, so a reply split over several reads is
                        // found once its CRLF arrives.
                        receiveMessage += System.Text.Encoding.Default.GetString(readBytes, 0, bytes);
                        var st = receiveMessage.IndexOf("@");
                        if (st >= 0)
                        {
                            // Example: buffered text "xx@ABC 1\r\n" gives st = 2 and ed = 6 within
                            // "@ABC 1\r\n", so the reply becomes "@ABC 1". Text before "@" and
                            // from the CRLF on is dropped.
                            var ed = receiveMessage.Substring(st).IndexOf("\r\n");
                            if (ed > 0)
                            {
                                // A set is answered with its exact echo and a get with its own
                                // mnemonic, so the first complete line is the reply, whatever
                                // pChkFlag says.
                                receiveMessage = receiveMessage.Substring(st, ed);
                                break;
                            }
                        }
                    }
                }
            }
            while (true);
            WriteLine("ReceiveMessage!!! :" + receiveMessage);

            return MessageResult.CreateReceiveMessageResult(receiveMessage, true, new LANConnectionSettings(HostName, PortNumber));
        }

        private bool DisposeStream()
        {
            if (stream != null)
            {
                stream.Close();
                stream = null; // データストリームの解放
            }
            return true;
        }

        private bool DisposeClient()
        {
            // TCP接続の終了
            if (TcpClient != null)
            {
                TcpClient.Close();
                TcpClient = null; // TCPの解放
            }
            return true;
        }

        public override string ToString()
        {
            // Produces "[LAN]", the host name and the port number, joined by commas.
            return $"{"[LAN]"},{HostName},{PortNumber.ToString()}";
        }

    }
}
