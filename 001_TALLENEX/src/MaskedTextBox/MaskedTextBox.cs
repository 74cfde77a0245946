namespace MaskedTextBox
{
	using System;
	using System.Globalization;
	using System.Windows.Forms;

	/// <summary>
	/// A text box that takes only the keystrokes that keep its text a possible value of the kind
	/// set by Masked: digits, sign and decimal separator, numbers of digits (Integral, Fractional)
	/// and range (Min, Max). On leaving, a number outside the range is set to the nearest bound.
	/// Text set by code is taken as it is.
	/// </summary>
	public class MaskedTextBox : TextBox
	{
		private Mask masked = Mask.None;
		private uint integral;
		private uint fractional;
		private bool negative;
		private float min = float.MinValue;
		private float max = float.MaxValue;

		/// <summary>
		/// Digit: digits only. Integer: a whole number, signed when Negative. IntegerNeg: a whole
		/// number that may be negative. Decimal, Float: a number with up to Fractional digits after
		/// the separator, signed when Negative. UFloat: the same, never negative. ForceSigned: the
		/// same, always allowed a sign. HexDigit: hexadecimal digits. Text: letters and spaces.
		/// None: anything.
		/// </summary>
		public Mask Masked
		{
			get { return masked; }
			set { masked = value; }
		}

		/// <summary>
		/// The most digits before the separator; 0 sets no limit.
		/// </summary>
		public uint Integral
		{
			get { return integral; }
			set { integral = value; }
		}

		/// <summary>
		/// The most digits after the separator; 0 takes whole numbers only.
		/// </summary>
		public uint Fractional
		{
			get { return fractional; }
			set { fractional = value; }
		}

		public bool Negative
		{
			get { return negative; }
			set { negative = value; }
		}

		public float Min
		{
			get { return min; }
			set { min = value; }
		}

		public float Max
		{
			get { return max; }
			set { max = value; }
		}

		private bool IsNumber
		{
			get { return masked != Mask.None && masked != Mask.Text && masked != Mask.HexDigit; }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar))
			{
				string text = Text;
				int start = Math.Min(SelectionStart, text.Length);
				int length = Math.Min(SelectionLength, text.Length - start);
				string result = text.Substring(0, start) + e.KeyChar + text.Substring(start + length);
				if (!Accepts(result))
					e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			double value;
			if (IsNumber && double.TryParse(Text, NumberStyles.Float, NumberFormatInfo.CurrentInfo, out value))
			{
				if (value > max)
					Text = max.ToString(NumberFormatInfo.CurrentInfo);
				else if (value < min)
					Text = min.ToString(NumberFormatInfo.CurrentInfo);
			}
			base.OnLeave(e);
		}

		/// <summary>
		/// Whether text is a value of the mask, whole or still being typed. A number is refused
		/// only once more digits cannot bring it back into range: above Max, or below Min when
		/// negative.
		/// </summary>
		private bool Accepts(string text)
		{
			switch (masked)
			{
				case Mask.None:
					return true;
				case Mask.Text:
					foreach (char c in text)
						if (!char.IsLetter(c) && c != ' ')
							return false;
					return true;
				case Mask.HexDigit:
					foreach (char c in text)
						if (!Uri.IsHexDigit(c))
							return false;
					return integral == 0 || text.Length <= integral;
			}

			bool signed = masked == Mask.IntegerNeg || masked == Mask.ForceSigned
				|| (negative && (masked == Mask.Integer || masked == Mask.Decimal || masked == Mask.Float));
			bool fraction = fractional > 0
				&& (masked == Mask.Decimal || masked == Mask.Float || masked == Mask.UFloat || masked == Mask.ForceSigned);

			string body = signed && text.StartsWith("-") ? text.Substring(1) : text;
			string separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			int at = fraction ? body.IndexOf(separator, StringComparison.Ordinal) : -1;
			string whole = at < 0 ? body : body.Substring(0, at);
			string part = at < 0 ? "" : body.Substring(at + separator.Length);
			if (!AllDigits(whole) || !AllDigits(part))
				return false;
			if ((integral > 0 && whole.Length > integral) || part.Length > fractional)
				return false;

			double value;
			if (!double.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, NumberFormatInfo.CurrentInfo, out value))
				return true;
			return value >= 0 ? value <= max : value >= min;
		}

		private static bool AllDigits(string text)
		{
			foreach (char c in text)
				if (c < '0' || c > '9')
					return false;
			return true;
		}
	}
}
