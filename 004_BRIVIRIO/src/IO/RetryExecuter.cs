/*
 * Runs a function repeatedly until a predicate accepts its result, taking the attempt count and
 * pause from a RetryPolicy. A rejected result becomes a RetryOverException that carries it, so
 * rejections and thrown exceptions go through the same catch path. The async variants run the same
 * loop on a thread-pool task. SendMessageException carries the MessageResult of a failed send.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace BRIVIRIO.IO
{
    public class RetryExecuter
    {
        private RetryPolicy Policy { get; set; }

        public RetryExecuter(RetryPolicy policy)
        {
            this.Policy = policy;
        }

        public T Execute<T>
        (Func<T> function, Predicate<T> predicate, Action<T> errorAction, Func<T> compleateAction = null)
        {
            // The bound is inclusive, so RetryCount 2 gives up to three attempts with two WaitTime
            // pauses between them.
            for (int i = 0; i <= this.Policy.RetryCount; i++)
            {
                try
                {
                    var returnedData = function();

                    if (predicate(returnedData))
                    {
                        return returnedData;
                    }
                    else
                    {
                        throw new RetryOverException(returnedData);
                    }
                }
                catch (Exception ex)
                {
                    if (errorAction != null)
                    {
                        var retryOver = ex as RetryOverException;
                        // errorAction receives the rejected result when the predicate failed, or
                        // default(T) when the function itself threw. It is called on every failed
                        // attempt, including the last one before the rethrow.
                        errorAction(retryOver != null && retryOver.Result is T ? (T)retryOver.Result : default(T));
                    }
                    if (this.Policy.RetryCount > i)
                    {
                        // WaitTime goes to Thread.Sleep, so it is in milliseconds and blocks the
                        // current thread; with 500, each retry waits half a second.
                        Thread.Sleep(this.Policy.WaitTime);
                    }
                    else
                    {
                        // The caller sees either the function's own exception or a
                        // RetryOverException whose Result holds the last rejected value.
                        throw;
                    }
                }
            }

            // Each loop pass either returns or, on the last attempt, rethrows. So this point is
            // reached only when RetryCount is negative and no attempt was made.
            if (compleateAction != null)
            {
                return compleateAction();
            }
            else
            {
                return default(T);
            }
        }

        public async Task<T> ExecuteAsync<T>
        (Func<T> function, Predicate<T> predicate, Action<T> errorAction, Func<T> compleateAction = null)
        {
            // The sleeps between attempts block a pool thread, not the caller's thread.
            return await Task.Run(() =>
            {
                return this.Execute(function, predicate, errorAction, compleateAction);
            });
        }

        /// <summary>
        /// Runs the same loop and rethrow rule as the overload above, without an error callback.
        /// </summary>
        public T Execute<T>
        (Func<T> function, Predicate<T> predicate, Func<T> compleateAction = null)
        {
            for (int i = 0; i <= this.Policy.RetryCount; i++)
            {
                try
                {
                    var returnedData = function();

                    if (predicate(returnedData))
                    {
                        return returnedData;
                    }
                    else
                    {
                        throw new RetryOverException(returnedData);
                    }
                }
                catch (Exception)
                {
                    if (this.Policy.RetryCount > i)
                    {
                        Thread.Sleep(this.Policy.WaitTime);
                    }
                    else
                    {
                        throw;
                    }
                }

                Trace.WriteLine("RetryCount:" + i.ToString() + 1.ToString());
            }
            if (compleateAction != null)
            {
                return compleateAction();
            }
            else
            {
                return default(T);
            }
        }

        public async Task<T> ExecuteAsync<T>
        (Func<T> function, Predicate<T> predicate, Func<T> compleateAction = null)
        {
            return await Task.Run(() =>
            {
                return this.Execute(function, predicate);
            });
        }
    }

    public class RetryPolicy
    {
        /// <summary>
        /// Number of attempts after the first one; a value of 0 means a single attempt.
        /// </summary>
        public int RetryCount { get; private set; }

        public int WaitTime { get; private set; }

        public RetryPolicy(int retryCount, int waitTime)
        {
            this.RetryCount = retryCount;
            this.WaitTime = waitTime;
        }
    }

    public class RetryOverException : Exception
    {
        /// <summary>
        /// Holds the value the predicate rejected, boxed as object. Execute passes it to
        /// errorAction only if it is a T.
        /// </summary>
        public object Result { get; private set; }

        public RetryOverException(object result)
        {
            this.Result = result;
        }
    }

    public class SendMessageException : Exception
    {
        public MessageResult Result { get; private set; }

        public SendMessageException(MessageResult result)
        {
            this.Result = result;
        }
    }
}
