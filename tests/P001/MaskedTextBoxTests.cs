/*
 * Drives the masked text box the way keystrokes do and checks which text survives. Type sends each
 * character as a WM_CHAR message straight into the control's WndProc, and when the target is a
 * container it sends to the focused child instead, so the IPAddressControl tests use it too. Each
 * theory row builds a box through Box with one mask and one set of limits, types a string and
 * compares Text; the last test checks the clamping done when focus leaves.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using MaskedTextBox;
using Xunit;

namespace Tests.P001
{
    // MaskedTextBox as 005's settings panels set it up, typed into key by key (WM_CHAR through the control's own
    // message handling, as the keyboard does).
    public class MaskedTextBoxTests
    {
        /// <summary>
        /// Control.WndProc is protected and virtual, so invoking it through reflection runs the
        /// control's own override, as a real key message would.
        /// </summary>
        static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
        /// <summary>
        /// Tests write '.' and swap it for this separator, so the decimal rows pass under cultures
        /// that use a comma.
        /// </summary>
        static readonly string Sep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

        internal static void Type(Control control, string keys)
        {
            foreach (char c in keys)
            {
                // For a container such as IPAddressControl the key goes to whichever field is
                // active at that moment, so when one key moves focus to a new field, the next key
                // lands there.
                Control target = control is ContainerControl box ? box.ActiveControl : control;
                // Reading Handle creates the window if it doesn't exist yet; the character code
                // rides in WParam.
                Message m = Message.Create(target.Handle, 0x0102 /* WM_CHAR */, (IntPtr)c, IntPtr.Zero);
                WndProc.Invoke(target, new object[] { m });
            }
        }

        static MaskedTextBox.MaskedTextBox Box(Mask mask, bool negative, float min, float max, uint integral, uint fractional) =>
            new MaskedTextBox.MaskedTextBox { Masked = mask, Negative = negative, Min = min, Max = max, Integral = integral, Fractional = fractional };

        [Theory]
        [InlineData(Mask.Digit, false, 0, 65535, 5u, 0u, "12-3.4a5", "12345")]     // a port: digits only
        [InlineData(Mask.Digit, false, 0, 65535, 5u, 0u, "70000", "7000")]          // the 5th digit would pass Max
        [InlineData(Mask.Integer, false, 0, 9999, 4u, 0u, "-42", "42")]             // no sign unless Negative
        [InlineData(Mask.Integer, true, -99, 99, 2u, 0u, "-425", "-42")]            // sign taken, Integral digits
        [InlineData(Mask.IntegerNeg, true, -30, 60, 2u, 0u, "-35", "-3")]           // -35 is below Min
        [InlineData(Mask.Decimal, true, -999999, 999999, 6u, 2u, "-12.345", "-12.34")]
        [InlineData(Mask.Decimal, false, 0, 999999, 6u, 0u, "1.5", "15")]           // no fraction digits allowed
        [InlineData(Mask.Float, false, 0, 999999, 6u, 7u, "-2.5", "2.5")]
        [InlineData(Mask.UFloat, true, -999999, 999999, 6u, 6u, "-1.5", "1.5")]     // unsigned whatever Negative says
        [InlineData(Mask.ForceSigned, false, -999999, 999999, 6u, 7u, "-1.25", "-1.25")]
        [InlineData(Mask.HexDigit, false, 0, 0, 2u, 0u, "1fG0", "1f")]
        public void Typing_keeps_only_what_the_mask_allows(Mask mask, bool negative, float min, float max, uint integral, uint fractional, string typed, string expected)
        {
            using (var box = Box(mask, negative, min, max, integral, fractional))
            {
                Type(box, typed.Replace(".", Sep));
                Assert.Equal(expected.Replace(".", Sep), box.Text);
            }
        }

        [Fact]
        public void Leaving_sets_a_number_out_of_range_to_the_nearest_bound()
        {
            MethodInfo onLeave = typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance);
            using (var box = Box(Mask.IntegerNeg, true, -30, 60, 2, 0))
            {
                string seen = null;
                // The handler records Text while Leave is raised, so the first check shows the
                // value is already clamped when Leave handlers run: 75 becomes Max 60, -40 becomes
                // Min -30, and 12 stays.
                box.Leave += (s, e) => seen = box.Text;
                box.Text = "75";
                onLeave.Invoke(box, new object[] { EventArgs.Empty });
                Assert.Equal("60", seen);
                box.Text = "-40";
                onLeave.Invoke(box, new object[] { EventArgs.Empty });
                Assert.Equal("-30", box.Text);
                box.Text = "12";
                onLeave.Invoke(box, new object[] { EventArgs.Empty });
                Assert.Equal("12", box.Text);
            }
        }
    }
}
