using System.IO;

namespace ComponentAce.Compression.Libs.zlib
{
	/// <summary>
	/// Summary description for ZStreamException.
	/// </summary>

	public class ZStreamException : System.IO.IOException
	{
		/// <summary>
		/// Derives from IOException, so handlers catching general I/O errors also catch zlib stream
		/// failures.
		/// </summary>
		public ZStreamException()
			: base()
		{
		}
		
		public ZStreamException(string s)
			: base(s)
		{
		}
	}
}
