/*
 * Buffers log entries in a shared static queue and sends them in batches from a thread-pool timer,
 * so calls to Log only enqueue and do not wait on the sending.
 */
using System;
using System.Linq;

namespace Zennerio.Mobile.Logic
{
    public class Logging
    {
        private static readonly System.Collections.Generic.Queue<global::Api.Log> LogQueue = new System.Collections.Generic.Queue<global::Api.Log>();

        static Logging()
        {
            // The event is never signalled and executeOnlyOnce is false, so the wait times out
            // every second and PushLogs runs each time.
            System.Threading.ThreadPool.RegisterWaitForSingleObject
                (
                new System.Threading.AutoResetEvent(false),
                new System.Threading.WaitOrTimerCallback(PushLogs),
                "",
                System.TimeSpan.FromSeconds(1),
                false
                );
        }

        #region LOG METHODS
        public void Log(global::Api.Log logitem)
        {
            lock (LogQueue)
            {
                LogQueue.Enqueue(logitem);
            }
        }

        public void Log(string category, global::Api.LogLevel logLevel, string message)
        {
            global::Api.Log log = new global::Api.Log {Category = category, Level = logLevel, Message = message};
            lock (LogQueue)
            {
                LogQueue.Enqueue(log);
            }
        }
        #endregion

        private static void PushLogs(object state, bool timedout)
        {
            // only bother at all if there are items Q'ed
            if(LogQueue.Any())
            {
                var list = new System.Collections.Generic.List<global::Api.Log>();

                lock (LogQueue)
                {
                    // At most ten entries leave per tick, so a backlog of 25 takes three ticks to
                    // drain.
                    while (LogQueue.Any() && list.Count < 10)
                    {
                        list.Add(LogQueue.Dequeue());
                    }
                }

                try
                {
                    // If sending fails, the dequeued batch is dropped; it is not put back in the
                    // queue.
                    Zennerio.Mobile.Api.Service_Groups.Misc.LoggingHelper.Log(list);
                }
                catch (Exception)
                {
                    // eat error :(
                }
            }
        }

    }
}
