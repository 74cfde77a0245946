using System;
using brilavio.Util;
using Protocol.Frame.Mid;

namespace Protocol
{
    /// <summary>
    /// Turns one whole Mid payload (the pipe has already cut off its length prefix) into a frame
    /// and raises FrameDetected with it. A payload that is empty or of an unknown kind is dropped.
    /// </summary>
    public class MidProtocol
    {
        public event EventHandler<ReadOnlyEventArgs<MidFrame>> FrameDetected;

        public void Flush(byte[] payload)
        {
            if (payload == null || payload.Length == 0)
                return;
            MidFrame frame = MidFrame.Parse(payload);
            if (frame != null)
                FrameDetected?.Invoke(this, new ReadOnlyEventArgs<MidFrame>(frame));
        }
    }
}
