/*
 * TextBox that limits input to plain text, decimal numbers or hexadecimal digits (optionally with
 * 'x'), chosen by Format. KeyPress is routed by format to KeyPressDecimal or KeyPressHexadecimal.
 * Each builds the text the key would produce with GetPreText, validates it with CheckDecimal or
 * CheckHexadecimal, and cancels the key by setting Handled. The Text setter applies the same
 * checks, decimal values are also held within LowerLimit..UpperLimit, and empty or unfinished
 * input turns the background light gray.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using System.Globalization;

namespace Custom_UC
{
    public class NumericTextBox : TextBox
    {
        /// <summary>
        /// Control characters the TextBox receives for Ctrl+C and Ctrl+V. Ctrl+C always passes, and
        /// Ctrl+V triggers the clipboard checks.
        /// </summary>
        private const char CopyKeyChar = '\u0003';
        private const char PastKeyChar = '\u0016';
        private const char BackspaceKeyChar = '\b';

        /// <summary>
        /// Colors captured at construction and restored after the gray background that marks
        /// unfinished input.
        /// </summary>
        private Color mBackColor, mForeColor;
        private const int WM_PAINT = 0xf;

        private NumberFormat mNumberFormat = NumberFormat.Text;
        private bool mFraction = false;
        /// <summary>
        /// The default range is 0..1 with whole numbers only, so until the limits change, Decimal
        /// mode accepts only 0 and 1.
        /// </summary>
        private double mLowerLimit = 0;
        private double mUpperLimit = 1;

        public NumericTextBox()
            : base()
        {
            this.KeyPress += OnKeyPress;
            this.ResumeLayout(false);

            this.mBackColor = this.BackColor;
            this.mForeColor = this.ForeColor;
        }

        public NumberFormat Format
        {
            get { return mNumberFormat; }
            set
            {
                if (mNumberFormat == value)
                    return;

                mNumberFormat = value;
            }
        }

        public double LowerLimit
        {
            get { return mLowerLimit; }
            // Values not below UpperLimit are ignored, and UpperLimit ignores values not above
            // LowerLimit, so order matters. From 0..1, setting LowerLimit = 5 is dropped; set
            // UpperLimit = 10 first, then LowerLimit = 5.
            set
            {
                if (value >= mUpperLimit)
                    return;

                mLowerLimit = value;
            }
        }

        public double UpperLimit
        {
            get { return mUpperLimit; }
            set
            {
                if (value <= LowerLimit)
                    return;

                mUpperLimit = value;
            }
        }

        public bool Fractional
        {
            get { return mFraction; }
            // Changes only while Format is Decimal, so set Format before Fractional; in other
            // formats the call is ignored.
            set
            {
                if (mFraction == value)
                    return;

                if (mNumberFormat == NumberFormat.Decimal)
                    mFraction = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get { return base.Text; }
            // An assignment whose check returns an index (a bad character) is silently dropped.
            // Empty or unfinished values such as "-" are stored.
            set
            {
                switch (mNumberFormat)
                {
                    case NumberFormat.Text:
                        base.Text = value;
                        break;

                    case NumberFormat.Decimal:
                        if (CheckDecimal(value) < 0)
                            base.Text = value;
                        break;

                    case NumberFormat.Hexadecimal:
                        if (CheckHexadecimal(value, false) < 0)
                            base.Text = value;
                        break;

                    case NumberFormat.HexadecimalX:
                        if (CheckHexadecimal(value, true) < 0)
                            base.Text = value;
                        break;
                }
            }
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (mNumberFormat)
            {
                case NumberFormat.Text:
                    break;

                case NumberFormat.Decimal:
                    KeyPressDecimal(e);
                    break;

                case NumberFormat.Hexadecimal:
                    KeyPressHexadecimal(e, false);
                    break;

                case NumberFormat.HexadecimalX:
                    KeyPressHexadecimal(e, true);
                    break;
            }
        }

        /// <summary>
        /// Returns -1 for a complete number, -2 for an empty or unfinished one, or the index of the
        /// first bad character. '-' is allowed only first and only when LowerLimit is negative, and
        /// '.' only when Fractional. With Fractional on and LowerLimit -1, "12.5" gives -1, "12."
        /// and "-" give -2, and "1a" gives 1.
        /// </summary>
        private int CheckDecimal(string value)
        {
            if (string.IsNullOrEmpty(value))
                return -2;

            int result = -1;
            bool find = false;
            for (int i = 0; i < value.Length; i++)
            {
                if (!char.IsDigit(value[i]))
                {
                    if (i == 0)
                    {
                        if (value[i] == '-' && mLowerLimit < 0)
                        {
                            if (i == (value.Length - 1)) result = -2;
                        }
                        else if (value[i] == '.' && mFraction) result = -2;
                        else return i;
                    }
                    else
                    {
                        if (value[i] == '.' && !find && mFraction)
                        {
                            if ((value[i - 1] == '-') || (i == (value.Length - 1))) result = -2;
                            find = true;
                        }
                        else return i;
                    }
                }
            }
            return result;
        }

        private void KeyPressDecimal(KeyPressEventArgs e)
        {
            if (e.KeyChar == CopyKeyChar)
            {
                e.Handled = false;
                return;
            }

            if (char.IsDigit(e.KeyChar) || e.KeyChar == BackspaceKeyChar || e.KeyChar == '-' || e.KeyChar == '.' || e.KeyChar == PastKeyChar)
            {
                if ((e.KeyChar == '-' && mLowerLimit >= 0) || (e.KeyChar == '.' && !mFraction))
                    e.Handled = true;


                string clipboard = null;
                if (e.KeyChar == PastKeyChar && !e.Handled)
                {
                    clipboard = Clipboard.GetText();
                    // Refuses a paste whose text, less the selection it replaces, would exceed
                    // MaxLength.
                    e.Handled = clipboard.Length + Text.Length - this.SelectionLength > this.MaxLength;
                }

                if (e.Handled)
                    return;

                string next = GetPreText(clipboard, e.KeyChar);
                int check = CheckDecimal(next);
                // next is the text as it would be after this key. The key is refused if that text
                // is too long or holds a bad character.
                e.Handled = next.Length > this.MaxLength || check >= 0;

                // A complete number is refused when it falls outside the limits. With limits 0..1
                // and Fractional on, typing '5' after "0." gives 0.5 and is kept, while typing '2'
                // into an empty box gives 2 and is refused.
                if (check == -1)
                {
                    double value = Double.Parse(next, CultureInfo.InvariantCulture);
                    this.ForeColor = mForeColor;
                    this.BackColor = mBackColor;
                    e.Handled = value < mLowerLimit || value > mUpperLimit;
                }
                else if (check == -2)
                {
                    // Unfinished input such as "-" or "3." is allowed but marked with a gray
                    // background.
                    this.BackColor = Color.LightGray;
                    this.ForeColor = mForeColor;
                }
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// Returns -2 for empty, the index of the first character that is not a hex digit (or
        /// 'x'/'X' when addX), and -1 otherwise. When addX is set, 'x' is accepted at any position.
        /// </summary>
        private int CheckHexadecimal(string value, bool addX)
        {
            if (string.IsNullOrEmpty(value))
                return -2;

            int result = -1;
            for (int i = 0; i < value.Length; i++)
            {
                if (addX)
                {
                    if (!IsHexWithX(value[i]))
                        return i;
                }
                else
                {
                    if (!IsHex(value[i]))
                        return i;
                }
            }
            return result;
        }

        private void KeyPressHexadecimal(KeyPressEventArgs e, bool addX)
        {        
            bool ishex = addX ? IsHexWithX(e.KeyChar) : IsHex(e.KeyChar);

            if (e.KeyChar == CopyKeyChar)
            {
                e.Handled = false;
                return;
            }

            if (ishex || e.KeyChar == BackspaceKeyChar || e.KeyChar == PastKeyChar)
            {
                string clipboard = null;
                if (e.KeyChar == PastKeyChar)
                {
                    clipboard = Clipboard.GetText();
                    // A paste is refused when it would exceed MaxLength or contains any character
                    // that is not valid hex.
                    e.Handled = clipboard.Length + Text.Length - this.SelectionLength > this.MaxLength || CheckHexadecimal(clipboard, addX) >= 0;
                    clipboard.ToUpper();
                }

                if (e.Handled)
                    return;

                e.KeyChar = char.ToUpper(e.KeyChar);
                string next = GetPreText(clipboard, e.KeyChar);

                // Gray shows that the key would leave the box empty, for example a backspace over
                // the last digit.
                this.BackColor = (next.Length == 0) ? Color.LightGray : mBackColor;
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// Simulates the edit by removing the selection, then inserting the clipboard text or the
        /// character at SelectionStart; a backspace with no selection removes the character before
        /// the caret. With Text "123" and the caret at 3, backspace gives "12". With "23" selected
        /// (start 1, length 2), typing '9' gives "19".
        /// </summary>
        private string GetPreText(string clipboard, char keyChar)
        {
            StringBuilder text = new StringBuilder(Text);

            if (this.SelectionLength > 0)
                text.Remove(this.SelectionStart, this.SelectionLength);

            if (keyChar == PastKeyChar)
                text.Insert(this.SelectionStart, clipboard);
            else if (keyChar == BackspaceKeyChar)
            {
                if (this.SelectionStart != 0 && this.SelectionLength == 0)
                    text.Remove(this.SelectionStart - 1, 1);
            }
            else
                text.Insert(this.SelectionStart, keyChar);

            return text.ToString();
        }

        private static bool IsHex(char c)
        {
            return ((c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F'));
        }

        private static bool IsHexWithX(char c)
        {
            return ((c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F') || c == 'x' || c == 'X');
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // After the native TextBox has painted, OnPaint runs with a Graphics for the window,
            // so OnPaint overrides and Paint handlers draw on top.
            if (m.Msg == WM_PAINT)
            {
                using (Graphics g = Graphics.FromHwnd(m.HWnd))
                    OnPaint(new PaintEventArgs(g, this.ClientRectangle));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException("e");

            base.OnPaint(e);
        }
    }
}
