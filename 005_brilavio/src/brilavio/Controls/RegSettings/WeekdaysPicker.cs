/*
 * Shows a borderless popup of seven flat buttons, one per day in Weekdays, and keeps the picked
 * day or days in mValue, which Value exposes as a byte. A click on a button updates mValue and
 * recolors buttons. When mOneOnly is true, mValue is one day index and only that button is dark;
 * otherwise mValue is a bitmask where bit i stands for day i. A 250 ms timer closes the form once
 * the cursor is outside its client area.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace brilavio.Controls.RegSettings
{
    /// <summary>
    /// Выбор дней недели, быстрая альтернатива CheckedListBox
    /// </summary>
    public partial class WeekdaysPicker : Form
    {
        /// <summary>
        /// дни недели возможные для календаря в окне событий суммарного времени
        /// </summary>
        public static readonly string[] Weekdays = { "Пн", "Вт", "Ср", "Чт", "Пт", "Сб", "Вс" };

        /// <summary>
        /// Chosen once at construction as true: mValue holds one day index 0–6; when false it holds
        /// a bitmask of days.
        /// </summary>
        bool mOneOnly = true;
        int mValue = 0;

        public WeekdaysPicker()
        {
            InitializeComponent();

            for (int i = 0; i < Weekdays.Length; i++)
            {
                var b = new Button();

                b.Size = new Size(40, 23);
                b.FlatStyle = FlatStyle.Flat;
                b.Margin = new Padding(1);
                b.FlatAppearance.BorderSize = 0;
                b.TextAlign = ContentAlignment.MiddleCenter;
                b.Text = Weekdays[i];
                // The day index is kept in Tag for the click handler, and because buttons are
                // added in order it also equals the button's position in mCtlWeekdayFlow.Controls,
                // which is how mValue picks a button.
                b.Tag = i;
                b.Click += dayButton_Click;

                mCtlWeekdayFlow.Controls.Add(b);
            }

            // хак для закрытия, при выходе мыши за пределы формы
            Timer timer = new Timer();
            timer.Tick += (object t, EventArgs args) =>
            {
                // The cursor is converted to client coordinates so it can be tested against
                // ClientRectangle; the timer stops before Close so it does not fire again.
                if (!ClientRectangle.Contains(PointToClient(Control.MousePosition)))
                {
                    timer.Enabled = false;
                    Close();
                }
            };
            timer.Interval = 250;
            timer.Enabled = true;
        }

        private void dayButton_Click(object sender, EventArgs e)
        {
            var btn = sender as Button;
            var i = (int)btn.Tag;

            if (mOneOnly)
            {
                // Clears the previously picked button by its index before mValue is overwritten.
                mCtlWeekdayFlow.Controls[mValue].BackColor = Color.White;
                mValue = i;
                btn.BackColor = SystemColors.ControlDark;
            }
            else
            {
                // Example: mValue 0b0000101 (Пн, Ср) and a click on Вт (i = 1) gives 0b0000111; a
                // second click clears bit 1 again.
                mValue ^= (byte)(1 << i); // отзеркаливаем i-ый бит
                btn.BackColor = (mValue >> i & 1) != 0 ? SystemColors.ControlDark : Color.White;
            }
        }


        public byte Value
        {
            get { return (byte)mValue; }
            set
            {
                if (mOneOnly)
                {
                    // The remainder keeps the index inside the seven buttons, e.g. 9 becomes 2
                    // (Ср).
                    mValue = value % Weekdays.Length;

                    mCtlWeekdayFlow.Controls[mValue].BackColor = SystemColors.ControlDark;
                }
                else
                {
                    mValue = value;
                    // Every button is repainted from the mask, so days cleared in the new value
                    // turn white.
                    for (int i = 0; i < Weekdays.Length; i++)
                        mCtlWeekdayFlow.Controls[i].BackColor = (mValue >> i & 1) != 0 ? SystemColors.ControlDark : Color.White;
                }
            }
        }

    }
}
