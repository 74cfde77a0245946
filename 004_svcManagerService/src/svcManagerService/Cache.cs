/*
 * Holds the queue of service-control requests that Raise fills and ProcessMsgLoop drains.
 */
using System;
using System.Collections.Concurrent;

namespace svcManagerService
{
    [Serializable]
    public class Cache
    {
        public ConcurrentQueue<FrameItem> TaskQueueMsg { get; set; }

        public Cache()
        {
            TaskQueueMsg = new ConcurrentQueue<FrameItem>();
        }
    }
}
