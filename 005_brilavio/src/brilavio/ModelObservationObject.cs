/*
 * Routes change notifications keyed by a value of T to two kinds of observers: those registered
 * for that key and those registered for every key. Callers reach the one shared instance through
 * Instance. Attach and Detach maintain both registries, and Notify raises the keyed observers
 * first and then the all-key ones. Every operation takes the same lock, and Raise runs while that
 * lock is held, so observer code executes inside it.
 */
using System;
using System.Collections.Generic;
using Util;

namespace brilavio {
    /// <summary>
    /// [ThreadSafe]
    /// </summary>
    public class ModelObservationObject<T> : Singleton<ModelObservationObject<T>> {
        private readonly object observationLock = new object();

        /// <summary>
        /// Per-key observer lists; Detach(p, observer) drops a key whose list becomes empty, but
        /// Detach(observer) leaves empty lists behind.
        /// </summary>
        protected Dictionary<T, List<IModelObserver<T>>> observers = new Dictionary<T, List<IModelObserver<T>>>();
        /// <summary>
        /// Observers that receive Notify for every key.
        /// </summary>
        protected List<IModelObserver<T>> fullObservers = new List<IModelObserver<T>>();

        /// <summary> Constructor </summary>
        protected ModelObservationObject() { }

        public void Attach(IModelObserver<T> observer) {
            lock (observationLock) {
                if (!fullObservers.Contains(observer))  {
                    fullObservers.Add(observer);
                }
            }
        }

        public void Attach(T p, IModelObserver<T> observer) {
            lock (observationLock) {
                // An existing key gets the observer appended at most once; a new key gets a
                // one-element list.
                if(observers.ContainsKey(p)) {
                    List<IModelObserver<T>> list = null;
                    observers.TryGetValue (p, out list);
                    if (!list.Contains(observer)) {
                        list.Add (observer);
                    }
                } else { 
                    List<IModelObserver<T>> list = new List<IModelObserver<T>>();
                    list.Add(observer);
                    observers.Add (p, list);
                }
            }
        }

        public void Detach (T p, IModelObserver<T> observer) {
            lock (observationLock) {
                List<IModelObserver<T>> list = null;
                if (observers.TryGetValue (p, out list)) {
                    if (list.Contains (observer)) {
                        list.Remove (observer);
                        if (list.Count == 0) {
                            observers.Remove (p);
                        }
                    }
                }
            }
        }

        public void Detach (IModelObserver<T> observer) {
            lock (observationLock) {
                foreach (var item in observers) {
                    if (item.Value.Contains (observer)) {
                        item.Value.Remove (observer);
                    }
                } 

                if (fullObservers.Contains (observer)) {
                    fullObservers.Remove (observer);
                }
            }
        }

        /// <summary>
        /// An observer attached both to p and to all keys is raised twice.
        /// </summary>
        public void Notify (T p, object o) {
            lock (observationLock) {
                List<IModelObserver<T>> list = null;
                if (observers.TryGetValue (p, out list)) {
                    // Looping by index from the end lets an observer detach itself inside Raise
                    // without skipping the rest, since the lock is reentrant on the same thread.
                    for (var i = list.Count-1; i >= 0; i--) {
                        list[i].Raise(p, o);
                    }
                }

                for (var i = fullObservers.Count-1; i >= 0; i--) {
                    fullObservers[i].Raise(p, o);
                }
            }
        }

    }
}
