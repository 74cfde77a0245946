namespace IPAddressControlLib
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Entry of an IPv4 address as four fields of 0 to 255 between dots. A field takes digits
	/// only; a value above 255 becomes 255; the third digit, or a dot or space after a digit,
	/// moves on to the next field; Backspace and the arrow keys at a field's edge move back and
	/// forth; a field left is trimmed of its leading zeros. Tab moves between the fields only when
	/// AllowInternalTab is set.
	/// </summary>
	public class IPAddressControl : ContainerControl
	{
		private const int FieldCount = 4;
		private const int MaxFieldValue = 255;

		private readonly FieldTextBox[] fields = new FieldTextBox[FieldCount];
		private bool allowInternalTab;
		private bool autoHeight = true;
		private bool readOnly;
		private BorderStyle borderStyle = BorderStyle.Fixed3D;

		public IPAddressControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			BackColor = SystemColors.Window;
			for (int i = 0; i < FieldCount; i++)
			{
				fields[i] = new FieldTextBox(this, i);
				fields[i].TextChanged += (s, e) => OnTextChanged(EventArgs.Empty);
				Controls.Add(fields[i]);
			}
			Size = new Size(114, 22);
		}

		public bool AllowInternalTab
		{
			get { return allowInternalTab; }
			set { allowInternalTab = value; }
		}

		/// <summary>
		/// When set, the height follows the font: one line of text inside the border.
		/// </summary>
		public bool AutoHeight
		{
			get { return autoHeight; }
			set
			{
				autoHeight = value;
				if (autoHeight)
					Height = PreferredAutoHeight;
			}
		}

		public bool ReadOnly
		{
			get { return readOnly; }
			set
			{
				readOnly = value;
				foreach (FieldTextBox box in fields)
					box.ReadOnly = value;
			}
		}

		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				LayoutFields();
				Invalidate();
			}
		}

		/// <summary>
		/// The address as "a.b.c.d"; an empty field stays empty ("..." when all are). Set, each
		/// part between dots goes to its field under the field rules.
		/// </summary>
		public override string Text
		{
			get
			{
				if (fields[FieldCount - 1] == null)
					return base.Text;
				string[] parts = new string[FieldCount];
				for (int i = 0; i < FieldCount; i++)
					parts[i] = fields[i].Text;
				return string.Join(".", parts);
			}
			set
			{
				if (fields[FieldCount - 1] == null)
				{
					base.Text = value;
					return;
				}
				string[] parts = (value ?? "").Split('.');
				for (int i = 0; i < FieldCount; i++)
					fields[i].Text = i < parts.Length ? FieldValue(parts[i]) : "";
			}
		}

		/// <summary>
		/// The four fields as bytes, first field first; an empty field gives 0.
		/// </summary>
		public byte[] GetAddressBytes()
		{
			byte[] bytes = new byte[FieldCount];
			for (int i = 0; i < FieldCount; i++)
			{
				int value;
				if (int.TryParse(fields[i].Text, out value))
					bytes[i] = (byte)value;
			}
			return bytes;
		}

		public void SetAddressBytes(byte[] bytes)
		{
			for (int i = 0; i < FieldCount && i < bytes.Length; i++)
				fields[i].Text = bytes[i].ToString();
		}

		private int BorderWidth
		{
			get { return borderStyle == BorderStyle.Fixed3D ? 2 : borderStyle == BorderStyle.FixedSingle ? 1 : 0; }
		}

		private int PreferredAutoHeight
		{
			get { return fields[0].PreferredHeight + 2 * BorderWidth + 2; }
		}

		private int DotWidth
		{
			get { return TextRenderer.MeasureText(".", Font, Size.Empty, TextFormatFlags.NoPadding).Width + 2; }
		}

		/// <summary>
		/// Keeps the digits of text, at most three, capped at 255.
		/// </summary>
		private static string FieldValue(string text)
		{
			string digits = "";
			foreach (char c in text)
				if (c >= '0' && c <= '9' && digits.Length < 3)
					digits += c;
			if (digits.Length > 0 && int.Parse(digits) > MaxFieldValue)
				digits = MaxFieldValue.ToString();
			return digits;
		}

		/// <summary>
		/// Moves the focus from field index to its neighbour in the direction given; false when
		/// there is none.
		/// </summary>
		private bool MoveFocus(int index, Direction direction, Action action, Selection selection)
		{
			int next = direction == Direction.Forward ? index + 1 : index - 1;
			if (next < 0 || next >= FieldCount)
				return false;
			fields[next].Focus();
			ActiveControl = fields[next];
			fields[next].Apply(action, selection);
			return true;
		}

		private void LayoutFields()
		{
			if (fields[FieldCount - 1] == null)
				return;
			int border = BorderWidth;
			int dot = DotWidth;
			int width = Math.Max(0, (ClientSize.Width - 2 * border - (FieldCount - 1) * dot) / FieldCount);
			int height = fields[0].PreferredHeight;
			int top = Math.Max(border, (ClientSize.Height - height) / 2);
			for (int i = 0; i < FieldCount; i++)
				fields[i].SetBounds(border + i * (width + dot), top, width, height);
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (autoHeight && fields[FieldCount - 1] != null)
				height = PreferredAutoHeight;
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			LayoutFields();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			if (autoHeight)
				Height = PreferredAutoHeight;
			LayoutFields();
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			foreach (FieldTextBox box in fields)
				if (box != null)
					box.BackColor = BackColor;
		}

		protected override bool ProcessTabKey(bool forward)
		{
			// Without internal tabs the control is one stop: the key goes on to the parent.
			return allowInternalTab && base.ProcessTabKey(forward);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; i < FieldCount - 1; i++)
			{
				Rectangle area = new Rectangle(fields[i].Right, fields[i].Top, fields[i + 1].Left - fields[i].Right, fields[i].Height);
				TextRenderer.DrawText(e.Graphics, ".", Font, area, Enabled ? ForeColor : SystemColors.GrayText, BackColor,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom | TextFormatFlags.NoPadding);
			}
			if (borderStyle == BorderStyle.Fixed3D)
				ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
			else if (borderStyle == BorderStyle.FixedSingle)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
		}

		/// <summary>
		/// One of the four fields.
		/// </summary>
		private class FieldTextBox : TextBox
		{
			private readonly IPAddressControl owner;
			private readonly int index;

			public FieldTextBox(IPAddressControl owner, int index)
			{
				this.owner = owner;
				this.index = index;
				BorderStyle = BorderStyle.None;
				BackColor = owner.BackColor;
				MaxLength = 3;
				TextAlign = HorizontalAlignment.Center;
				TabIndex = index;
			}

			public void Apply(Action action, Selection selection)
			{
				if (action == Action.Trim && Text.Length > 0)
					Text = int.Parse(Text).ToString();
				else if (action == Action.Home)
					SelectionStart = 0;
				else if (action == Action.End)
					SelectionStart = Text.Length;
				if (selection == Selection.All)
					SelectAll();
				else
					SelectionLength = 0;
			}

			protected override void OnKeyDown(KeyEventArgs e)
			{
				bool atStart = SelectionStart == 0 && SelectionLength == 0;
				bool atEnd = SelectionStart == Text.Length && SelectionLength == 0;
				if ((e.KeyCode == Keys.Left || e.KeyCode == Keys.Back) && atStart)
					e.Handled = owner.MoveFocus(index, Direction.Reverse, Action.End, Selection.None);
				else if (e.KeyCode == Keys.Right && atEnd)
					e.Handled = owner.MoveFocus(index, Direction.Forward, Action.Home, Selection.None);
				base.OnKeyDown(e);
			}

			protected override void OnKeyPress(KeyPressEventArgs e)
			{
				char c = e.KeyChar;
				int start = SelectionStart;
				string typed = Text.Substring(0, start) + c + Text.Substring(start + SelectionLength);
				if (ReadOnly)
				{
					e.Handled = true;
				}
				else if (c >= '0' && c <= '9')
				{
					e.Handled = true;
					if (typed.Length <= 3)
					{
						string value = FieldValue(typed);
						Text = value;
						SelectionStart = value == typed ? start + 1 : value.Length;
						if (value.Length == 3)
							owner.MoveFocus(index, Direction.Forward, Action.None, Selection.All);
					}
				}
				else if (c == '.' || c == ' ')
				{
					e.Handled = true;
					if (Text.Length > 0 && SelectionLength < Text.Length)
						owner.MoveFocus(index, Direction.Forward, Action.None, Selection.All);
				}
				else if (!char.IsControl(c))
				{
					e.Handled = true;
				}
				base.OnKeyPress(e);
			}

			protected override void OnLeave(EventArgs e)
			{
				Apply(Action.Trim, Selection.None);
				base.OnLeave(e);
			}
		}
	}
}
