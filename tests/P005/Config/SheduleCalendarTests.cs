/*
 * Drives SheduleCalendar without a screen through a subclass that reaches its protected paint and
 * mouse-up handlers, so it paints into a bitmap whose pixels are checked and clicks pick days by
 * pixel position. One test switches the thread to a Saturday-first culture and restores it
 * afterwards.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using brilavio.Controls;
using Xunit;

namespace Tests.P005.Config
{
    public class SheduleCalendarTests
    {
        private class Calendar : SheduleCalendar
        {
            public void PaintOn(Graphics g) { OnPaint(new PaintEventArgs(g, ClientRectangle)); }
            public void ClickAt(int x, int y) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
        }

        [Fact]
        public void SaturdayFirstCulture_PaintsTheDayNames_AndPutsEachDayInItsCell()
        {
            // The culture belongs to the thread and other tests on it would see the change, so the
            // finally block puts the old one back.
            var culture = Thread.CurrentThread.CurrentCulture;
            var saturdayFirst = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            saturdayFirst.DateTimeFormat.FirstDayOfWeek = DayOfWeek.Saturday;
            Thread.CurrentThread.CurrentCulture = saturdayFirst;
            try
            {
                // 192 by 192: 24-pixel cells. 1 January 2027 is a Friday, the last row of the
                // first week; Saturday the 2nd (a holiday, green) opens the second week.
                using (var cal = new Calendar { Start = new DateTime(2027, 1, 1) })
                using (var bmp = new Bitmap(192, 192))
                {
                    using (var g = Graphics.FromImage(bmp)) cal.PaintOn(g);
                    // Point (52, 28) lies 4 pixels inside column 2, row 1, the cell of Saturday
                    // the 2nd.
                    Assert.Equal(Color.Green.ToArgb(), bmp.GetPixel(2 * 24 + 4, 24 + 4).ToArgb());
                    // Point (36, 180) is the centre of column 1, row 7, the cell of Friday the
                    // 1st.
                    cal.ClickAt(24 + 12, 7 * 24 + 12);
                    Assert.Equal(new DateTime(2027, 1, 1), cal.SelectedDay);
                }
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void ExclusionOnANewCalendar_CountsTheShownMonthsDays()
        {
            using (var cal = new SheduleCalendar())
            {
                var first = cal.Start;
                var exc = new ShdExclusion { DayType = (byte)ShdExclusion.DayTypes.S, Offset = (ushort)first.DayOfYear };
                Assert.True(cal.SetExclusion(exc));
                // The per-type counts must add up to the shown month's length.
                Assert.Equal(DateTime.DaysInMonth(first.Year, first.Month), cal.Stat.Sum());
                Assert.Equal(1, cal.Stat[(int)ShdExclusion.DayTypes.S]);
                Assert.All(cal.Stat, x => Assert.True(x >= 0));
            }
        }
    }
}
