using System;
using System.IO;
using System.Text;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Radio state of one SIM card, 114 bytes (little-endian):
    /// simcom, simcard_number (1-based), gsm, rssi (CSQ 0..31, 99 unknown), error text (16 ASCII
    /// bytes, zero-padded), serving-cell band (byte), UARFCN (UInt16), A767xx level (Int16, dBm),
    /// A767xx quality (SByte, dB); then the serving cell (12 bytes plus the EARFCN as UInt32) and
    /// six neighbour cells of 12 bytes: MCC, MNC (UInt16 each), cell id (UInt32), BCCH (UInt16),
    /// RxLev (0..63) and RxQual (0..7, other values unknown).
    /// </summary>
    public class RadioInfo
    {
        public const int Size = 26 + 88;

        /// <summary>0 means no network.</summary>
        public enum GSM
        {
            GSM_2G = 1,
            GSM_3G,
            LTE,
            CAT_M1,
            LTE_NB_IOT,
        }

        public struct Cell
        {
            public bool active;
            public ushort mcc;
            public ushort mnc;
            public uint cellid;
            public ushort bcch;
            public byte rxl;
            public byte rxq;
            public byte FrequencyBand;
            public ushort freq;
            public uint earfcn;
        }

        public byte simcom;
        public byte simcard_number;
        public GSM gsm;
        public byte rssi;
        public string error;
        public string gsm_rssi_str;
        public string gsmTxt;
        public Cell cell0;
        public Cell[] cell = new Cell[6];
        private short rxlA767xx;
        private sbyte rxqA767xx;

        public RadioInfo(BinaryReader br)
        {
            simcom = br.ReadByte();
            simcard_number = br.ReadByte();
            gsm = (GSM)br.ReadByte();
            rssi = br.ReadByte();
            var err = br.ReadBytes(16);
            int len = Array.IndexOf(err, (byte)0);
            error = Encoding.ASCII.GetString(err, 0, len < 0 ? err.Length : len);
            cell0.FrequencyBand = br.ReadByte();
            cell0.freq = br.ReadUInt16();
            rxlA767xx = br.ReadInt16();
            rxqA767xx = br.ReadSByte();

            cell0 = ReadCell(br, cell0);
            cell0.earfcn = br.ReadUInt32();
            for (int i = 0; i < cell.Length; i++)
                cell[i] = ReadCell(br, cell[i]);

            // CSQ n stands for -113 + 2n dBm; 99 is "not known".
            gsm_rssi_str = rssi == 99 || rssi > 31 ? "RSSI ?" : string.Format("RSSI {0} dBm", -113 + 2 * rssi);
            switch (gsm)
            {
                case GSM.GSM_2G: gsmTxt = "2G"; break;
                case GSM.GSM_3G: gsmTxt = "3G"; break;
                case GSM.LTE: gsmTxt = "LTE"; break;
                case GSM.CAT_M1: gsmTxt = "CAT-M1"; break;
                case GSM.LTE_NB_IOT: gsmTxt = "NB-IoT"; break;
                default: gsmTxt = "нет сети"; break;
            }
        }

        private static Cell ReadCell(BinaryReader br, Cell c)
        {
            c.mcc = br.ReadUInt16();
            c.mnc = br.ReadUInt16();
            c.cellid = br.ReadUInt32();
            c.bcch = br.ReadUInt16();
            c.rxl = br.ReadByte();
            c.rxq = br.ReadByte();
            c.active = c.mcc != 0;
            return c;
        }

        /// <summary>
        /// Reads the joined data of a RadioNetworkInfoFrame sequence; the frame's modem type and
        /// SIM index (0-based) replace those in the data. Null when the data is not one body.
        /// </summary>
        public static RadioInfo Get(byte simcom, byte sim_idx, byte[] data)
        {
            if (data == null || data.Length != Size)
                return null;
            using (var ms = new MemoryStream(data))
            {
                var info = new RadioInfo(new BinaryReader(ms));
                info.simcom = simcom;
                info.simcard_number = (byte)(sim_idx + 1);
                return info;
            }
        }

        /// <summary>
        /// Level of cell idx (0 the serving cell, 1..6 the neighbours) in dBm: RxLev n stands for
        /// -111 + n dBm.
        /// </summary>
        public int GetCellRxl(int idx)
        {
            var c = idx == 0 ? cell0 : cell[idx - 1];
            return -111 + c.rxl;
        }

        /// <summary>
        /// RxQual of the serving cell, 0..7; 9 when it is not known.
        /// </summary>
        public int GetCellRxq()
        {
            return cell0.rxq <= 7 ? cell0.rxq : 9;
        }

        public int GetCellRxl_A767xx()
        {
            return rxlA767xx;
        }

        public int GetCellRxq_A767xx()
        {
            return rxqA767xx;
        }

        /// <summary>
        /// Brush index of a quality value in dB: 0 excellent .. 3 poor, 5 not known. The limits
        /// are those of Ec/Io for 3G and of RSRQ for LTE.
        /// </summary>
        public int GetCellRxq_RangeCode_A767xx(int value)
        {
            if (value >= 0 || value < -34)
                return 5;
            int[] limits = gsm == GSM.GSM_3G ? new[] { -6, -10, -15 } : new[] { -10, -15, -20 };
            for (int i = 0; i < limits.Length; i++)
                if (value >= limits[i])
                    return i;
            return 3;
        }

        public string GetCellRxq_Caption()
        {
            switch (gsm)
            {
                case GSM.GSM_2G: return "RxQual";
                case GSM.GSM_3G: return "Ec/Io";
                default: return "RSRQ";
            }
        }
    }
}
