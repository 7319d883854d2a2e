/*
 * Caches one LANConnection per host text and port number for one owner, so clients sharing the
 * pool reuse the same socket connection. Each pool gets a unique user name, recorded in a static
 * list that nothing here removes from. GetSocket creates a connection on first use and returns the
 * cached entry after that. Clear closes and forgets all entries, while Dispose only closes them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Sockets;

namespace BRIVIRIO.IO
{
    public class SocketPool : IDisposable
    {
        public string UserName { get; private set; }

        /// <summary>
        /// UserNameを登録し,SocketPoolを生成するファクトリメソッド
        /// </summary>
        /// <param name="applicatinName">アプリケーション名</param>
        public static SocketPool GetSocketPool(string applicatinName)
        {
            string userName = applicatinName + Guid.NewGuid().ToString();

            UserNames.Add(userName);

            return new SocketPool(userName);
        }

        /// <summary>
        /// 生成されたSocketPool一覧を取得する
        /// </summary>
        public static ReadOnlyCollection<String> GetUserNames()
        {
            return new ReadOnlyCollection<string>(UserNames);
        }


        private List<LANConnection> Connections { get; set; } = new List<LANConnection>();

        private static List<String> UserNames { get; set; } = new List<string>();

        private SocketPool(string userName)
        {
            this.UserName = userName;
        }

        /// <summary>
        /// The search after the add cannot miss, so it does not throw here.
        /// </summary>
        public LANConnection GetSocket(string ipAddress, int portNumber)
        {
            IfNeedAddNewConnection(ipAddress, portNumber);

            Console.WriteLine("Get Socket!!--IP Address:" + ipAddress + "PortNumber:" + portNumber);

            return this.Search(ipAddress, portNumber);
        }


        /// <summary>
        /// Hosts are compared as exact text, so the same address written two different ways gets
        /// two separate entries.
        /// </summary>
        public bool Contains(string ipAddress, int portNumber)
        {
            foreach (LANConnection socket in this.Connections)
            {
                if (socket.HostName != ipAddress) continue;
                if (socket.PortNumber == portNumber) return true;
            }

            return false;
        }

        /// <summary>
        /// After this, the next GetSocket for a host and port builds a fresh connection.
        /// </summary>
        public void Clear()
        {
            foreach (LANConnection socket in this.Connections)
            {
                socket.Close();
            }
            this.Connections.Clear();
        }


        private LANConnection Search(string ipAddress, int portNumber)
        {
            foreach (LANConnection socket in this.Connections)
            {
                if (socket.HostName != ipAddress) continue;
                if (socket.PortNumber == portNumber) return socket;
            }

            throw new KeyNotFoundException();
        }

        /// <summary>
        /// 指定されたIPアドレス,ポート番号の接続がなければ追加する
        /// </summary>
        private void IfNeedAddNewConnection(string ipAddress, int portNumber)
        {
            if (!Contains(ipAddress, portNumber))
            {
                var connection = new LANConnection(ipAddress, portNumber);
                Connections.Add(connection);

                Console.WriteLine("Add Socket!!--IP Address:" + ipAddress + "PortNumber:" + portNumber);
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
                    foreach(LANConnection connection in this.Connections)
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
