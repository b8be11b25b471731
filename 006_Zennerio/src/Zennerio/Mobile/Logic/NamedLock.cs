using System;
using System.Threading;
using System.Collections.Generic;

namespace Zennerio.Mobile.Logic
{
    /// <summary>
    /// Hands out one lock per name, kept in the dictionary only while some caller holds or waits
    /// for it, so unused names do not pile up.
    /// </summary>
    public class NamedLock<T>
    {
        /// <summary>
        /// Acquire a lock for a name.
        /// </summary>
        /// <param name="name">The name to get a lock for.</param>
        /// <returns>An IDisposable giving the lock.</returns>
        /// <remarks>The lock is released when you Dispose() the retured object.</remarks>
        public IDisposable Lock(T name)
        {
            return Lock(name, Timeout.Infinite);
        }

        /// <summary>
        /// Acquire a lock for a name.
        /// </summary>
        /// <param name="name">The name to get a lock for.</param>
        /// <param name="timeout">The time to wait for obtaining the lock</param>
        /// <returns>An IDisposable giving the lock.</returns>
        /// <remarks>The lock is released when you Dispose() the retured object.
        /// A TimeoutException is thrown if the lock can not be obtained within the timeout.
        /// </remarks>
        public IDisposable Lock(T name, int timeout)
        {
            // The collection lock is held while the entry is looked up and its count raised, so
            // Unlock cannot remove an entry that another caller is about to wait on.
            Monitor.Enter(_lockCollection);
            ReferenceCount refCount = null;
            _lockCollection.TryGetValue(name, out refCount);
            if (refCount == null)
            {
                // A new entry starts with a count of one and is entered before it is published, so
                // this caller owns it without waiting.
                refCount = new ReferenceCount();
                Monitor.Enter(refCount);
                _lockCollection.Add(name, refCount);
                Monitor.Exit(_lockCollection);
            }
            else
            {
                // The count is raised before the collection lock is released and the wait begins,
                // which keeps the entry alive for this waiter.
                refCount.AddRef();
                Monitor.Exit(_lockCollection);
                // On timeout the raised count is released again, and the entry removed if no one
                // else holds or waits for it.
                if (false == Monitor.TryEnter(refCount, timeout))
                {
                    lock (_lockCollection)
                    {
                        if (0 == refCount.Release())
                        {
                            _lockCollection.Remove(name);
                        }
                    }
                    throw new TimeoutException
                        (string.Format("Timeout while waiting for lock on {0}", name));
                }
            }
            return new Token<T>(this, name);
        }

        /// <summary>
        /// Release the lock for the given name.
        /// </summary>
        /// <param name="name">The name to release the lock for.</param>
        public void Unlock(T name)
        {
            lock (_lockCollection)
            {
                ReferenceCount refCount = null;
                _lockCollection.TryGetValue(name, out refCount);
                if (refCount != null)
                {
                    // Monitor.Exit throws unless the calling thread entered this object, so the
                    // token must be disposed on the thread that acquired it.
                    Monitor.Exit(refCount);
                    // The entry is removed only when the last holder or waiter releases, for
                    // example a count of 2 falls to 1 and stays, 1 falls to 0 and is removed.
                    if (0 == refCount.Release())
                    {
                        _lockCollection.Remove(name);
                    }
                }
            }
        }

        // The collection of currently active locks
        private readonly Dictionary<T, ReferenceCount> _lockCollection = 
            new Dictionary<T, ReferenceCount>();

        // This object identifies a lock held by the corresponding thread
        // until it's disposed.
        private class Token<S> : IDisposable
        {
            private NamedLock<S> parent;
            private S name;

            public Token(NamedLock<S> parent, S name)
            {
                this.parent = parent;
                this.name = name;
            }

            public void Dispose()
            {
                parent.Unlock(name);
            }
        }

        // Track references to the mutex objects.
        private class ReferenceCount
        {
            public int count = 0;

            public ReferenceCount()
            {
                AddRef();
            }

            public int AddRef()
            {
                return Interlocked.Increment(ref count);
            }

            public int Release()
            {
                return Interlocked.Decrement(ref count);
            }
        }
    }
}
