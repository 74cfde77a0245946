using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Radio network state of one SIM card, sent in one or more parts: id, modem type (Simcom),
    /// SIM index (0 or 1), part number (from 0), number of parts, then this part's data. Joined,
    /// the data is the body RadioInfo.Get reads.
    /// </summary>
    public class RadioNetworkInfoFrame : MuxFrame
    {
        public static readonly byte frameId = 0x1E;
        private const int HeaderSize = 1 + 1 + 1 + 1 + 1;

        public readonly byte Simcom;
        public readonly byte Sim_idx;
        public readonly byte Part;
        public readonly byte Parts;
        public readonly byte[] Data;

        public override byte FrameId { get { return frameId; } }

        protected RadioNetworkInfoFrame(byte simcom, byte simIdx, byte part, byte parts, byte[] data)
        {
            Simcom = simcom;
            Sim_idx = simIdx;
            Part = part;
            Parts = parts;
            Data = data;
        }

        public static RadioNetworkInfoFrame Create(byte simcom, byte simIdx, byte part, byte parts, byte[] data)
        {
            if (data == null || parts == 0 || part >= parts)
                return null;
            return new RadioNetworkInfoFrame(simcom, simIdx, part, parts, data);
        }

        public static new RadioNetworkInfoFrame Parse_(Byte[] bytes)
        {
            if (bytes.Length < HeaderSize || bytes[0] != frameId)
                return null;
            return Create(bytes[1], bytes[2], bytes[3], bytes[4], bytes.Skip(HeaderSize).ToArray());
        }

        public override Byte[] ToBytes()
        {
            return new Byte[] { frameId, Simcom, Sim_idx, Part, Parts }.Concat(Data).ToArray();
        }
    }

    /// <summary>
    /// Joins the parts of a RadioNetworkInfoFrame sequence.
    /// </summary>
    public class RadioNetworkInfoCollector
    {
        private readonly List<RadioNetworkInfoFrame> mParts = new List<RadioNetworkInfoFrame>();

        /// <summary>
        /// Returns one frame holding the joined data when the part completes a sequence, else null.
        /// A part out of order drops what was collected; a part 0 always starts anew.
        /// </summary>
        public RadioNetworkInfoFrame Put(RadioNetworkInfoFrame frame)
        {
            if (frame.Part == 0)
                mParts.Clear();
            else if (mParts.Count != frame.Part || mParts[0].Parts != frame.Parts ||
                     mParts[0].Simcom != frame.Simcom || mParts[0].Sim_idx != frame.Sim_idx)
            {
                mParts.Clear();
                return null;
            }
            mParts.Add(frame);
            if (mParts.Count != frame.Parts)
                return null;

            var data = mParts.SelectMany(x => x.Data).ToArray();
            mParts.Clear();
            return RadioNetworkInfoFrame.Create(frame.Simcom, frame.Sim_idx, 0, 1, data);
        }
    }
}
