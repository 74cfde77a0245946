namespace TALLENEX.CustomControls.Con {
	/// <summary>
	/// A byte link to a device that the caller opens, writes to and polls.
	/// </summary>
	public abstract class Connection {
		public abstract bool IsOpen();

		public abstract void Open();

		public abstract void Close();

		public abstract void Write(byte[] buffer, int offset, int count);

		/// <summary>
		/// Returns the bytes received so far without waiting, or null when none are there.
		/// </summary>
		public abstract byte[] Read();
	}
}
