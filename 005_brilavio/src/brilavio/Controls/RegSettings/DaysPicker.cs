/*
 * A borderless popup form that shows 28 numbered day buttons in a flow panel. Clicking a button
 * either selects a single day or toggles that day in a bitmask, depending on mOneOnly. Value
 * exposes that index or mask, and its setter repaints the highlighted buttons. A polling timer
 * closes the form once the mouse leaves it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace brilavio.Controls.RegSettings
{
    public partial class DaysPicker : Form
    {
        private const int maxDay = 28;
        /// <summary>
        /// When true, mValue holds one zero-based day index; when false, it holds a bitmask where
        /// bit n stands for day n+1.
        /// </summary>
        private bool mOneOnly = true;
        private int mValue = 0;

        public DaysPicker()
        {
            {
                InitializeComponent();

                for (int lA = 0; lA < maxDay; lA++)
                {
                    Button lCtl = new Button();
                    lCtl.Size = new Size(40, 23);
                    lCtl.FlatStyle = FlatStyle.Flat;
                    lCtl.Margin = new Padding(1);
                    lCtl.FlatAppearance.BorderSize = 0;
                    lCtl.TextAlign = ContentAlignment.MiddleCenter;
                    lCtl.Text = (lA + 1).ToString();
                    // The zero-based index also equals the button's position in
                    // mCtlDayFlow.Controls, which is how Controls[index] finds the button
                    // elsewhere.
                    lCtl.Tag = lA;
                    lCtl.Click += dayButton_Click;
                    this.mCtlDayFlow.Controls.Add(lCtl);
                }

                Timer lTimer = new Timer();
                lTimer.Tick += (t, args) =>
                    {
                        // Checked every 250 ms; once the cursor is outside the client area, the
                        // timer stops and the form closes.
                        if (!this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
                        {
                            lTimer.Enabled = false;
                            this.Close();
                        }
                    };
                lTimer.Interval = 250;
                lTimer.Enabled = true;
            }
        }

        void dayButton_Click(object sender, EventArgs e)
        {
            Button lCtlButton = sender as Button;
            int lDay = (int)lCtlButton.Tag;
            if (mOneOnly)
            {
                // Clears the previously chosen button's highlight before the new day is recorded.
                mCtlDayFlow.Controls[mValue].BackColor = Color.White;
                mValue = lDay;
                lCtlButton.BackColor = SystemColors.ControlDark;
            }
            else
            {
                // XOR flips one bit, so day 3 (Tag 2) toggles 0b100, and a second click restores
                // the mask.
                mValue ^= (1 << lDay);
                lCtlButton.BackColor = (((mValue >> lDay) & 1) != 0) ? SystemColors.ControlDark : Color.White;
            }
        }

        public int Value
        {
            get
            {
                return mValue;
            }
            set
            {
                if (mOneOnly)
                {
                    // The cast to uint wraps negative input before the modulo, so the index stays
                    // in 0..27; for example, 30 gives 2.
                    mValue = (int)((uint)value % maxDay);
                    mCtlDayFlow.Controls[mValue].BackColor = SystemColors.ControlDark;
                }
                else
                {
                    // Each of the 28 buttons is repainted from its bit; bits above 27 stay in
                    // mValue but are never shown.
                    mValue = value;
                    for (int lA = 0; lA < maxDay; lA++)
                        mCtlDayFlow.Controls[lA].BackColor = (((mValue >> lA) & 1) != 0) ? SystemColors.ControlDark : Color.White;
                }
            }
        }
    }
}
