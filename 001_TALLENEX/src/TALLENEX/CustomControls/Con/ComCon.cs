/*
 * Wraps a SerialPort built from the config's port name, baud rate, parity, data bits, stop bits
 * and handshake. Open and Close act only when the port's state calls for it, and Read takes what
 * is already buffered without waiting.
 */
using System;
using System.IO.Ports;

namespace TALLENEX.CustomControls.Con {
	/// <summary>
	/// A connection over a serial port set up from a ComConConfig.
	/// </summary>
	public class ComCon : Connection {
		private readonly SerialPort port;

		public ComCon(ComConConfig cfg) {
			port = new SerialPort(cfg.port, cfg.baudrate, cfg.parity, cfg.dataBits, cfg.stopBits);
			port.Handshake = cfg.handshake;
		}

		public override bool IsOpen() {
			return port.IsOpen;
		}

		public override void Open() {
			if (!port.IsOpen) {
				port.Open();
			}
		}

		public override void Close() {
			if (port.IsOpen) {
				port.Close();
			}
		}

		public override void Write(byte[] buffer, int offset, int count) {
			port.Write(buffer, offset, count);
		}

		public override byte[] Read() {
			int count = port.BytesToRead;
			if (count == 0) {
				return null;
			}
			byte[] data = new byte[count];
			count = port.Read(data, 0, count);
			// Read can return fewer bytes than BytesToRead reported, so the array is trimmed to
			// the count actually read.
			if (count < data.Length) {
				Array.Resize(ref data, count);
			}
			return data;
		}
	}
}
