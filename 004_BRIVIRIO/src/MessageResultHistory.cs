/*
 * Keeps a list of message results guarded by a lock object. Add and GetLogs wait up to 10000 ms
 * for the lock and report whether they got it, and GetLogs hands back a copy of the list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace BRIVIRIO
{
    /// <summary>
    /// 通信履歴
    /// </summary>
    public class MessageResultHistory : IEnumerable<MessageResult>
    {
        private List<MessageResult> Logs { get; set; }
        private object LockObject { get; set; }

        public MessageResultHistory()
        {
            this.Logs = new List<MessageResult>();
            this.LockObject = new object();
        }

        public bool Add(MessageResult log)
        {
            var flag = Monitor.TryEnter(this.LockObject, 10000);
            this.Logs.Add(log);
            Monitor.Exit(this.LockObject);
            return flag;
        }

        public IEnumerable<MessageResult> GetLogs(out bool canGetFlag)
        {
            var result = new List<MessageResult>();
            canGetFlag = Monitor.TryEnter(this.LockObject, 10000);
            // Copying into a new list means later Adds do not change what the caller holds.
            result.AddRange(this.Logs);
            Monitor.Exit(this.LockObject);

            return result;
        }

        #region IEnumerable

        public IEnumerator<MessageResult> GetEnumerator()
        {
            // The enumerator walks the stored list itself, not a copy, and takes no lock.
            return this.Logs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.Logs.GetEnumerator();
        }
        #endregion
    }
}
