/*
 * Checks how MuxProtocol packs frames into packets and finds them again in a byte stream. A packet
 * is 0x7E, a two-byte little-endian payload length, then the frame, and PayloadMaxSize caps that
 * payload. Flush is fed a stream mixing text, damaged packets and noise. FrameDetected must raise
 * the valid frames only, in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Protocol.Frame.Mux;
using Xunit;

namespace Tests.P005.Protocol
{
    public class MuxProtocolTests
    {
        [Fact]
        public void ToPacket_MatchesSerialConnectorsDisconnectPacket()
        {
            var protocol = new MuxProtocol();
            // 0x7E, payload length 1 written as 01 00, then the disconnect id 0x1A.
            Assert.Equal(new byte[] { 0x7E, 0x01, 0x00, 0x1A }, protocol.ToPacket(DisconnectFrame.Create()));
            // Frames longer than the device's MRU are refused.
            protocol.PayloadMaxSize = 11;
            // An IdentFrame is 11 bytes, so a limit of 11 passes and 10 throws.
            protocol.ToPacket(IdentFrame.Create(new byte[8], 2048));
            protocol.PayloadMaxSize = 10;
            Assert.Throws<ArgumentException>(() => protocol.ToPacket(IdentFrame.Create(new byte[8], 2048)));
        }

        [Fact]
        public void Flush_FindsFramesInAStreamSplitAtOddPlaces()
        {
            var protocol = new MuxProtocol();
            protocol.PayloadMaxSize = 2048;
            var found = new List<MuxFrame>();
            protocol.FrameDetected += (s, e) => found.Add(e.Parameter);

            var ident = protocol.ToPacket(IdentFrame.Create(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 512));
            var status = protocol.ToPacket(StatusFrame.Create(5));
            // A damaged status packet (a length no StatusFrame has) and a stray 0x7E followed by
            // a length larger than any frame.
            var corrupt = new byte[] { 0x7E, 0x03, 0x00, 0x03, 0x05, 0x00 };
            var stream = Encoding.ASCII.GetBytes("OK\r\n")
                .Concat(ident).Concat(corrupt).Concat(new byte[] { 0x7E, 0xFF, 0xFF })
                .Concat(status).Concat(protocol.ToPacket(DisconnectFrame.Create())).ToArray();

            // Each cut size splits the stream at different offsets, so Flush must keep partial
            // packets between calls. found is cleared for each pass.
            foreach (var cut in new[] { 1, 3, 2, 7, 5 })
            {
                found.Clear();
                for (int i = 0; i < stream.Length; i += cut)
                    protocol.Flush(stream.Skip(i).Take(cut).ToArray());
                // Only ident (0x01), status (0x03) and disconnect (0x1A) survive; the text, the
                // bad packet and the oversized length are skipped.
                Assert.Equal(new byte[] { 0x01, 0x03, 0x1A }, found.Select(f => f.FrameId));
                Assert.Equal(512, ((IdentFrame)found[0]).MRU);
                Assert.Equal(5, ((StatusFrame)found[1]).Status);
            }
        }
    }
}
