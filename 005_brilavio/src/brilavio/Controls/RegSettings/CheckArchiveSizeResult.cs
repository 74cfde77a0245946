/*
 * Plain data holder pairing a boolean outcome with full and short message strings.
 */
namespace brilavio.Controls.RegSettings
{
	public class CheckArchiveSizeResult
	{
		public bool Result { get; set; }

		public string Message { get; set; }

		public string ShortMessage { get; set; }
	}
}
