/*
 * Holds one public enum naming ten input kinds, from None and Text to numeric variants.
 */
namespace MaskedTextBox
{
	using System;
	using System.Windows.Forms;

	public enum Mask
	{
		None,
		Text,
		Decimal,
		HexDigit,
		Digit,
		Float,
		UFloat,
		Integer,
		IntegerNeg,
		ForceSigned
	}
}
