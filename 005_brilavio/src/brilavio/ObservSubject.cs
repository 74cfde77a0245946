/*
 * Routes frames to observers that register either for specific frame codes or for every frame.
 * Notify hands a frame first to the observers registered for its FrameId and then to all catch-all
 * observers. Registration, removal and dispatch all run under one static lock, and Raise callbacks
 * execute while that lock is held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Protocol.Frame.Mid;

namespace Util
{
    public class ObservSubject
    {
        /// <summary>
        /// Per-code observer lists keyed by frame id. Detach(code, observer) drops a key once its
        /// list empties, while Detach(observer) leaves emptied lists in place.
        /// </summary>
        protected Dictionary<short, List<IObserver>> mObservers = new Dictionary<short, List<IObserver>>();
        protected List<IObserver> mFullObservers = new List<IObserver>();

        public void Attach(IObserver observer)
        {
            lock (lockObj)
            {
                // The Contains check keeps each observer in the list at most once, so repeated
                // Attach calls never cause duplicate Raise calls.
                if (!mFullObservers.Contains(observer))
                    mFullObservers.Add(observer);
            }
        }

        public void Attach(Int16 code, IObserver observer)
        {
            lock (lockObj)
            {
                if (mObservers.ContainsKey(code))
                {
                    List<IObserver> outIO = null;
                    mObservers.TryGetValue(code, out outIO);
                    if (!outIO.Contains(observer))
                        outIO.Add(observer);
                }
                else
                {
                    List<IObserver> lio = new List<IObserver>();
                    lio.Add(observer);
                    mObservers.Add(code, lio);
                }
            }
        }

        /// <summary>
        /// Behaves like the single-code overload for each code in turn; a code repeated in the
        /// array still adds the observer only once.
        /// </summary>
        public void Attach(Int16[] codes, IObserver observer)
        {
            lock (lockObj)
            {
                foreach (Int16 code in codes)
                    if (mObservers.ContainsKey(code))
                    {
                        List<IObserver> outIO = null;
                        mObservers.TryGetValue(code, out outIO);
                        if (!outIO.Contains(observer))
                            outIO.Add(observer);
                    }
                    else
                    {
                        List<IObserver> lio = new List<IObserver>();
                        lio.Add(observer);
                        mObservers.Add(code, lio);
                    }
            }
        }

        public void Detach(Int16 code, IObserver observer)
        {
            lock (lockObj)
            {
                List<IObserver> outIo = null;
                if (mObservers.TryGetValue(code, out outIo))
                    if (outIo.Contains(observer))
                    {
                        outIo.Remove(observer);
                        if (outIo.Count == 0)
                            mObservers.Remove(code);
                    }
            }
        }

        /// <summary>
        /// Removes the observer from every per-code list and from the catch-all list. Only list
        /// contents change, never the dictionary's keys, so the foreach over mObservers stays
        /// valid.
        /// </summary>
        public void Detach(IObserver observer)
        {
            lock (lockObj)
            {
                foreach (KeyValuePair<Int16, List<IObserver>> pair in mObservers)
                    if (pair.Value.Contains(observer))
                    {
                        pair.Value.Remove(observer);
                    }

                if (mFullObservers.Contains(observer))
                    mFullObservers.Remove(observer);
            }
        }

        public void Notify(MidFrame frame)
        {
            lock (lockObj)
            {
                List<IObserver> outIo = null;
                // An observer attached both to this code and as a catch-all observer receives
                // Raise twice for the same frame.
                if (mObservers.TryGetValue((Int16)frame.FrameId, out outIo))
                {
                    // Iterating backward lets a Raise handler detach itself on the same thread
                    // (the lock is reentrant) without the loop skipping the observers still to be
                    // called.
                    for (int i = outIo.Count - 1; i >= 0; i--)
                        outIo[i].Raise(frame);
                }
                for (int i = mFullObservers.Count - 1; i >= 0; i--)
                    mFullObservers[i].Raise(frame);
            }
        }

        /// <summary>
        /// This lock is static, so it is shared by every ObservSubject instance. A Notify on one
        /// subject blocks attach, detach and notify on all others until it returns.
        /// </summary>
        private static readonly object lockObj = new object();
    }
}
