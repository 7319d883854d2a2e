/*
 * Caches one RSConnection per COM port number for one owner, so every connection object sharing
 * the pool reuses the same serial link. Each pool gets a unique user name, recorded in a static
 * list that nothing here removes from. GetSerialPort creates a connection on first use and returns
 * the cached entry after that. Clear closes and forgets all entries, while Dispose only closes
 * them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;

namespace BRIVIRIO.IO
{
    public class SerialPortPool : IDisposable
    {
        public string UserName { get; private set; }

        /// <summary>
        /// UserNameを登録し,SerialPortPoolを生成するファクトリメソッド
        /// </summary>
        /// <param name="applicatinName">アプリケーション名</param>
        public static SerialPortPool GetSocketPool(string applicatinName)
        {
            string userName = applicatinName + Guid.NewGuid().ToString();
            UserNames.Add(userName);

            return new SerialPortPool(userName);
        }

        /// <summary>
        /// 生成されたSerialPortPool一覧を取得する
        /// </summary>
        public static ReadOnlyCollection<String> GetUserNames()
        {
            return new ReadOnlyCollection<string>(UserNames);
        }

        private List<RSConnection> Connections { get; set; } = new List<RSConnection>();

        private static List<String> UserNames { get; set; } = new List<string>();

        private SerialPortPool(string userName)
        {
            this.UserName = userName;
        }

        /// <summary>
        /// Lookup is by port number only: port 3 at 9600 baud, then port 3 at 19200 baud, returns
        /// the first connection with its 9600-baud settings. The search after the add cannot miss,
        /// so it does not throw here.
        /// </summary>
        public RSConnection GetSerialPort(int comPort, SerialPortSettings serialPortSettings)
        {
            IfNeedAddNewConnection(comPort, serialPortSettings);

            Console.WriteLine("Get Socket!!--COM" + comPort);

            return this.Search(comPort);
        }

        public bool Contains(int comPort)
        {
            foreach (RSConnection socket in this.Connections)
            {
                if (socket.ComPortNo == comPort)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// After this, the next GetSerialPort for a port builds a fresh connection.
        /// </summary>
        public void Clear()
        {
            foreach (RSConnection socket in this.Connections)
            {
                socket.Close();
            }
            this.Connections.Clear();
        }

        private RSConnection Search(int portNumber)
        {
            foreach (RSConnection socket in this.Connections)
            {
                if (socket.ComPortNo == portNumber)
                {
                    return socket;
                }
            }

            throw new KeyNotFoundException();
        }

        /// <summary>
        /// 指定されたCOMポートの接続がなければ追加する
        /// </summary>
        private void IfNeedAddNewConnection(int comPort, SerialPortSettings serialPortSettings)
        {
            if (!this.Contains(comPort))
            {
                var connection = new RSConnection(comPort, serialPortSettings);
                this.Connections.Add(connection);

                Console.WriteLine("Add SerialPort!!--COM" + comPort);
            }
        }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// The close step runs at most once, and the connections stay in the list, unlike with
        /// Clear.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    foreach(RSConnection connection in this.Connections)
                    {
                        connection.Close();
                    }
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
