using System;
using System.IO;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// One current value of a Modbus measurement: id, dbase_idx (high nibble the device bank, low
    /// nibble the slot), format, unit id and four value bytes (little-endian; format 5 uses the
    /// first one only).
    /// </summary>
    public class ModbusResFrame : MuxFrame
    {
        public static readonly byte frameId = 0x1D;

        public class ModbusValue
        {
            public byte dbase_idx;
            /// <summary>0 float, 1 Int16, 2 UInt16, 3 Int32, 4 UInt32, 5 byte.</summary>
            public byte format;
            public byte unit;
            public byte[] value;
        }

        public readonly ModbusValue modbusValue;

        public override byte FrameId { get { return frameId; } }

        protected ModbusResFrame(ModbusValue value)
        {
            modbusValue = value;
        }

        public static ModbusResFrame Create(byte dbaseIdx, byte format, byte unit, byte[] value)
        {
            if (value == null || value.Length != 4)
                return null;
            return new ModbusResFrame(new ModbusValue { dbase_idx = dbaseIdx, format = format, unit = unit, value = value });
        }

        public static new ModbusResFrame Parse_(Byte[] bytes)
        {
            // Exact length: id, index, format, unit and four value bytes, eight bytes.
            if (bytes.Length != (1 + 1 + 1 + 1 + 4))
                return null;
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;
                var idx = br.ReadByte();
                var format = br.ReadByte();
                var unit = br.ReadByte();
                return Create(idx, format, unit, br.ReadBytes(4));
            }
        }

        public override Byte[] ToBytes()
        {
            return new Byte[] { frameId, modbusValue.dbase_idx, modbusValue.format, modbusValue.unit,
                modbusValue.value[0], modbusValue.value[1], modbusValue.value[2], modbusValue.value[3] };
        }
    }
}
