/*
 * Converts between raw bytes and frames made of the start byte 0x7E, a two-byte big-endian length,
 * a body, and a checksum equal to 0xFF minus the body's byte sum. ZBPack.InStream rebuilds frames
 * with a state machine kept across calls, and raises an event on each checksum match or mismatch.
 * The BuildFrame methods write outgoing frames, and the GetParam and Parse methods read fields
 * from received ones.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace ZigBeeAPI
{
	internal class ZBPack{

		public delegate void PackDetectEventHandler(object sender, SampleEventArgs e);
		public event PackDetectEventHandler PackDetectEvent;
		public delegate void CrcErrorEventHandler (object sender);
		public event CrcErrorEventHandler CrcErrorEvent;

		private enum ParseState {STATE_DELIM, STATE_LENGTH, STATE_FRAME, STATE_CHECKSUM} 
		
		private ParseState parseState;
		private List<byte> pack = new System.Collections.Generic.List<byte>();
		private byte checksum = 0xFF;        
		/// <summary>
		/// Cleared on every InStream call and returned as is, so callers must copy results before
		/// calling again.
		/// </summary>
		private List<byte[]> parsed = new List<byte[]>();

		/// <summary>
		/// Parser state and the partial frame persist between calls, so a frame split over several
		/// reads completes later. A null buffer or a zero count returns the empty list, and count
		/// is clamped to the buffer length.
		/// </summary>
		public List<byte[]> InStream(byte[] bytes, int count){
			parsed.Clear ();
			if (bytes == null || count == 0)
				return parsed;
			if (bytes.Length < count)
				count = bytes.Length;
			for (int i = 0; i < count; i++){
				byte oneByte = bytes [i];
				switch (parseState){
					case ParseState.STATE_DELIM:
						if (oneByte != (byte)0x7E)
							continue;
						pack.Clear();
						checksum = 0xFF;
						pack.Add (oneByte);
						parseState = ParseState.STATE_LENGTH;
						continue;
					case ParseState.STATE_LENGTH:
						pack.Add (oneByte);
						if (pack.Count < 3)
							continue;
						// The high length byte must be zero and the low byte at most 0xFB;
						// otherwise the search for a start byte resumes.
						if (pack [1] != 0 || pack [2] > (0xFF - 0x04)) {
							parseState = ParseState.STATE_DELIM;
							continue;
						}		
						parseState = ParseState.STATE_FRAME;
						continue;
					case ParseState.STATE_FRAME:
						pack.Add (oneByte);
						checksum -= oneByte;
						// Ends the body once it holds as many bytes as the length byte: for length
						// 4, the count goes from 3 to 7, and 7 - 3 = 4.
						if(pack[2] > pack.Count - 3)
							continue;
						parseState = ParseState.STATE_CHECKSUM;
						continue;
					case ParseState.STATE_CHECKSUM:
						pack.Add(oneByte);
						// Example: body 08 01 41 49 sums to 0x93, so 0xFF - 0x93 = 0x6C is the
						// expected checksum.
						if(oneByte == checksum){
							parsed.Add(pack.ToArray());
							if (PackDetectEvent != null)
								PackDetectEvent(this, new SampleEventArgs(pack.ToArray()));
						}else if(CrcErrorEvent != null)
							CrcErrorEvent (this);
						parseState = ParseState.STATE_DELIM;
						break;
				}
			}
			return parsed;
		}

		/// <summary>
		/// Layout: start byte, length 00 then 4 + param length, type 0x08, frame ID, two ASCII
		/// command bytes, the parameters, and a checksum over the bytes from the type on. The
		/// command must encode to at least two bytes; extra characters are not copied.
		/// </summary>
		public byte[] BuildFrame08 (byte frameID, char[] command, byte[] param){
			byte[] frame = new byte[8 + param.Length];
			frame [0] = 0x7E;
			frame [1] = 0x00;
			frame [2] = (byte)(4 + param.Length);
			frame [3] = 0x08;
			frame [4] = frameID;
			Buffer.BlockCopy (Encoding.ASCII.GetBytes (command), 0, frame, 5, 2);
			Buffer.BlockCopy (param, 0, frame, 7, param.Length);
			byte checksum = 0xFF;
			for (int i = 3; i < frame.Length - 1; i++)
				checksum -= frame [i];
			frame [frame.Length - 1] = checksum;
			return frame;
		}

		/// <summary>
		/// Same layout as BuildFrame08; only the type byte differs.
		/// </summary>
		public byte[] BuildFrame09 (byte frameID, char[] command, byte[] param){
			byte[] frame = new byte[8 + param.Length];
			frame [0] = 0x7E;
			frame [1] = 0x00;
			frame [2] = (byte)(4 + param.Length);
			frame [3] = 0x09;
			frame [4] = frameID;
			Buffer.BlockCopy (Encoding.ASCII.GetBytes (command), 0, frame, 5, 2);
			Buffer.BlockCopy (param, 0, frame, 7, param.Length);
			byte checksum = 0xFF;			
			for (int i = 3; i < frame.Length - 1; i++)
				checksum -= frame [i];
			frame [frame.Length - 1] = checksum;
			return frame;
		}

		/// <summary>
		/// Build one API 0x17 frame
		/// </summary>
		/// <returns>
		/// byte[]
		/// </returns>
		public byte[] BuildFrame17 (byte frameID, char[] command, byte[] param, UInt64 sn, UInt16 sa){
			byte[] frame = new byte[19 + param.Length];
			byte[] temp = null;
			frame [0] = 0x7E;
			// The length is 15 + param length, every byte but the start, length and checksum
			// bytes. Reversing BitConverter output puts the high byte first on a little-endian
			// host, as for sn and sa.
			temp = BitConverter.GetBytes ((UInt16)(frame.Length - 4));
			Array.Reverse (temp);
			Buffer.BlockCopy (temp, 0, frame, 1, 2);
			frame [3] = 0x17;
			frame [4] = frameID;
			temp = BitConverter.GetBytes (sn);
			Array.Reverse (temp);
			Buffer.BlockCopy (temp, 0, frame, 5, 8);
			temp = BitConverter.GetBytes (sa);
			Array.Reverse (temp);
			Buffer.BlockCopy (temp, 0, frame, 13, 2);
			frame [15] = 0x02;
			Buffer.BlockCopy (Encoding.ASCII.GetBytes (command), 0, frame, 16, 2);
			Buffer.BlockCopy (param, 0, frame, 18, param.Length);
			byte checksum = 0xFF;
			for (int i = 3; i < frame.Length - 1; i++)
				checksum -= frame [i];
			frame [frame.Length - 1] = checksum;
			return frame;
		}

		/// <summary>
		/// Indexed by a frame's status byte; a byte past the end maps to index 1, ERROR.
		/// </summary>
		static readonly string[] statusFrame88 = new string[] {"OK", "ERROR", "Invalid Command", "Invalid Parameter", "Tx Failure"};
		static readonly string[] statusFrame97 = new string[] {"OK", "ERROR", "Invalid Command", "Invalid Parameter", "Remote Command Transmission Failed"}; 
		/// <summary>
		/// Get Param from API 0x08 frame
		/// </summary>
		public static PairAtValueB GetParamFrame88 (byte[] bytes){
			// Command at bytes 5-6, status at 7, and the value from 8 up to but not including the
			// checksum, so an 11-byte frame yields two value bytes.
			if (bytes == null || bytes.Length < 0x09)
				return null;
			string atCommand = Encoding.ASCII.GetString (bytes, 5, 2);
			byte[] value = new byte[bytes.Length - 0x09];
			string status = bytes[7] < statusFrame88.Length ? statusFrame88[bytes[7]] : statusFrame88[1];
			Buffer.BlockCopy(bytes, 8, value, 0, value.Length);
			return new PairAtValueB(atCommand, value, status);
		}
		/// <summary>
		/// Get Param from API 0x17 frame
		/// </summary>
		public static PairAtValueB GetParamFrame97 (byte[] bytes){			
			// Same scheme at offsets 15-16, 17 and 18, with a minimum of 19 bytes.
			if (bytes == null || bytes.Length < 0x13)
				return null;
			string atCommand = Encoding.ASCII.GetString (bytes, 0x0F, 2);
			byte[] value = new byte[bytes.Length - 0x13];
			string status = bytes[0x11] < statusFrame97.Length ? statusFrame97[bytes[0x11]] : statusFrame97[1];
			Buffer.BlockCopy(bytes, 18, value, 0, value.Length);
			return new PairAtValueB(atCommand, value, status);
		}
		/// <summary>
		/// Build one generic packet 0x10
		/// </summary>
		/// <returns>
		/// byte[]
		/// </returns>
		public static byte[] BuildFrame10 (byte frameID, UInt64 sn, UInt16 sa, byte[] data){
			// The length byte is 14 + data length; after sn and sa come two zero bytes, then the
			// data and the checksum.
			byte[] frame = new byte[18 + data.Length];
			byte[] temp = null;
			frame [0] = 0x7E;
			frame [1] = 0x00;
			frame [2] = (byte)(0x0E + data.Length);
			frame [3] = 0x10;
			frame [4] = frameID;
			temp = BitConverter.GetBytes (sn);
			Array.Reverse (temp);
			Buffer.BlockCopy (temp, 0, frame, 5, 8);
			temp = BitConverter.GetBytes (sa);
			Array.Reverse (temp);
			Buffer.BlockCopy (temp, 0, frame, 13, 2);
			frame [15] = 0x00;
			frame [16] = 0;
			Buffer.BlockCopy (data, 0, frame, 17, data.Length);
			byte checksum = 0xFF;
			for (int i = 3; i < frame.Length - 1; i++)
				checksum -= frame [i];
			frame [frame.Length - 1] = checksum;
			return frame;
		}
	}

	public class ReceivePacket{

		private UInt64 mSN = 0xFFFF;
		private UInt16 mNA = 0xFFFE;
		private UInt16 mOptions;
		private byte[] mData = new byte[0];

		public UInt64 SN{
			get { return mSN; }
			set { mSN = value; }
		}

		public UInt16 NA{
			get { return mNA; }
			set { mNA = value; }
		}

		public UInt16 Options{
			get { return mOptions; }
			set { mOptions = value; }
		}

		public byte[] Data{
			get { return mData; }
			set { mData = value; }
		}

		/// <summary>
		/// Parse data
		/// </summary>
		/// <returns>
		/// ReceivePacket
		/// </returns>
		public static ReceivePacket Parse (byte[] data){
			// Needs 16 to 271 bytes, start byte 0x7E, type 0x90 and a big-endian length equal to
			// the array length minus 4.
			if (data.Length < 0x10 || data.Length > 0x010F)
				return null;			
			if (data[0] != 0x7E || data[3] != 0x90)
				return null;
			UInt16 length = (UInt16)((data[1] << 8) + data[2]);
			if (data.Length - 4 != length)
				return null;
			ReceivePacket packet = new ReceivePacket();
			// Reversing in place lets BitConverter read big-endian fields on a little-endian host,
			// but leaves the caller's array altered.
			Array.Reverse (data, 4, 8);
			packet.mSN = BitConverter.ToUInt64 (data, 4);
			Array.Reverse (data, 12, 2);
			packet.mNA = BitConverter.ToUInt16 (data, 12);
			packet.Options = data[14];
			// The payload stops before the checksum; a 16-byte frame has length 12 and no payload.
			packet.mData = new byte[length - 12];
			Array.Copy (data, 15, packet.mData, 0, packet.mData.Length);
			return packet;
		}

	}

	/// <summary>
	/// Filled by the GetParam methods; the fields are readonly, but the value array's contents can
	/// still change.
	/// </summary>
	public class PairAtValueB{
		public readonly string command;
		public readonly byte[] value;
		public readonly string status;
		public PairAtValueB (string pCommand, byte[] pValue, string pStatus){
			command = pCommand;
			value = pValue;
			status = pStatus;
		} 
	}
}
