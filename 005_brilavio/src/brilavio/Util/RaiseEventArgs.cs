/*
 * Calls every subscriber of an event in turn, marshalling the call through Invoke when the
 * handler's target is an ISynchronizeInvoke that requires it, and ignoring any exception so later
 * handlers still run.
 */
using System;
using System.ComponentModel;

namespace brilavio.Util
{
    public class RaiseEventArgs
    {
        public static void RaiseEvent<TEventArgs>(EventHandler<TEventArgs> e, object sender, TEventArgs a) where TEventArgs : EventArgs
        {
            // The local copy keeps the null check and the invocation list on the same delegate
            // snapshot.
            var handler = e;
            if (handler != null)
            {
                foreach (EventHandler<TEventArgs> d in handler.GetInvocationList())
                {
                    ISynchronizeInvoke obj = d.Target as ISynchronizeInvoke;
                    try
                    {
                        if (obj != null && obj.InvokeRequired)
                            obj.Invoke(d, new object[] { sender, a });
                        else
                            d(sender, a);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
