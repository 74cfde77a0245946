/*
 * Implements a spinner made of a label between a decrement and an increment button, whose range,
 * step and display text come from a pluggable UpDownModel. Pressing a button applies one step at
 * once and starts a timer that repeats it while held: first after 750 ms, then every 100 ms, with
 * the step multiplied by 10, 100 or 1000 as ticks accumulate. Every display refresh goes through
 * UpdateValue, which sets the label text from the model and raises ValueChanged. The models map an
 * integer to text: plain numbers, array items, durations in minutes and signed hh:mm offsets.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

namespace brilavio.Controls
{
    public class UpDown: UserControl
    {
        #region Events.

        [Description("Raised when the Value has changed state")]
        public event ValueChangedDelegate ValueChanged;
        public delegate void ValueChangedDelegate(object sender, EventArgs e);

        #endregion

        System.Windows.Forms.Timer mTimer;
        private UpDownModel mModel = new DefaultModel();
        private int mValue;
        /// <summary>
        /// mSummand is the signed step for the held button; mCntTick counts timer ticks since the
        /// press and drives the speed-up.
        /// </summary>
        private int mSummand, mCntTick;

        private System.Windows.Forms.Label mCtlTimeZoneVal;
        private System.Windows.Forms.Button mCtlTimeZoneInc;
        private System.Windows.Forms.Button mCtlTimeZoneDec;
        private System.ComponentModel.IContainer components = null;

        public UpDown()
        {
            InitializeComponent();

            mTimer = new System.Windows.Forms.Timer();
            mTimer.Tick += new System.EventHandler(mTimer_Tick);

            this.UpdateValue();
        }

        public int Value {
            get => mValue;
            set {
                // Values outside the model's range are ignored, not clamped.
                if (value >= mModel.MinValue && value <= mModel.MaxValue) {
                    mValue = value;
                    this.UpdateValue();
                }
            }
        }

        public UpDownModel Model {
            get => mModel;
            set {
                // A null model is ignored; otherwise the current value is clamped into the new
                // range before the refresh.
                if (null != value) {
                    mModel = value;
                    if (mValue < mModel.MinValue) mValue = mModel.MinValue;
                    else if (mValue > mModel.MaxValue) mValue = mModel.MaxValue;
                    this.UpdateValue();
                }
            }
        }

        void mCtlTimeZoneIncDec_MouseUp(object sender, MouseEventArgs e)
        {
            mTimer.Enabled = false;
        }

        void mCtlTimeZoneIncDec_MouseDown(object sender, MouseEventArgs e)
        {
            // A single-value range has nothing to step, so no timer starts.
            if (mModel.MinValue == mModel.MaxValue) return;

            mSummand = mModel.Stap;

            if (sender == mCtlTimeZoneDec)
                mSummand *= -1;

            // The long first delay lets a short click change the value only once; the first tick
            // cuts the interval to 100 ms.
            mTimer.Interval = 750;
            mCntTick = 0;
            this.UpdateValue_();
        }

        void mTimer_Tick(object sender, System.EventArgs e)
        {
            mTimer.Interval = 100;
            mCntTick ++;
            this.UpdateValue_();
        }

        void UpdateValue_()
        {
            // Steps only while inside the range, or while at a bound and moving inward; otherwise
            // the timer stops.
            if((mValue > mModel.MinValue && mValue < mModel.MaxValue) ||
                (mValue == mModel.MinValue && mSummand > 0) ||
                (mValue == mModel.MaxValue && mSummand < 0))
            {
                var step = 1; // шаг изменения
                if (mCntTick > 100) {
                    step = 1000;
                } else if (mCntTick > 40) {
                    step = 100;
                } else if (mCntTick > 20) {
                    step = 10;
                }
                else step = 1;

                var newValue = mValue + (step * mSummand);

                // Shrinks a large step tenfold until it fits. Value 5 in range 0 to 100 with step
                // 100 gives 105, so it is retried with step 10 as 15. The loop ends at step 1.
                while (step > 1 && (newValue > mModel.MaxValue || newValue < mModel.MinValue)) {
                    step /= 10;
                    newValue = mValue + (step * mSummand);
                }

                mValue = newValue;
                UpdateValue();
                mTimer.Enabled = true;
            } else mTimer.Enabled = false;
        }

        void UpdateValue()
        {
            // When called off the UI thread, it re-runs itself on that thread through Invoke and
            // repaints at once.
            if(mCtlTimeZoneVal.InvokeRequired) {
                this.Invoke(new MethodInvoker(() => {
                    this.UpdateValue();
                    this.Update();
                }));
                return;
            }

            mCtlTimeZoneVal.Text = mModel.ToStringValue(mValue);

            ValueChanged?.Invoke(this, new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.mCtlTimeZoneVal = new System.Windows.Forms.Label();
            this.mCtlTimeZoneInc = new System.Windows.Forms.Button();
            this.mCtlTimeZoneDec = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mCtlTimeZoneVal
            // 
            this.mCtlTimeZoneVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlTimeZoneVal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlTimeZoneVal.Location = new System.Drawing.Point(25, 0);
            this.mCtlTimeZoneVal.Name = "mCtlTimeZoneVal";
            this.mCtlTimeZoneVal.Size = new System.Drawing.Size(59, 25);
            this.mCtlTimeZoneVal.TabIndex = 0;
            this.mCtlTimeZoneVal.Text = "<value>";
            this.mCtlTimeZoneVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCtlTimeZoneInc
            // 
            this.mCtlTimeZoneInc.Dock = System.Windows.Forms.DockStyle.Right;
            this.mCtlTimeZoneInc.FlatAppearance.BorderSize = 0;
            this.mCtlTimeZoneInc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTimeZoneInc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlTimeZoneInc.Location = new System.Drawing.Point(84, 0);
            this.mCtlTimeZoneInc.Name = "mCtlTimeZoneInc";
            this.mCtlTimeZoneInc.Size = new System.Drawing.Size(25, 25);
            this.mCtlTimeZoneInc.TabIndex = 2;
            this.mCtlTimeZoneInc.Text = "▲";
            this.mCtlTimeZoneInc.UseVisualStyleBackColor = true;
            this.mCtlTimeZoneInc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mCtlTimeZoneIncDec_MouseDown);
            this.mCtlTimeZoneInc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mCtlTimeZoneIncDec_MouseUp);
            // 
            // mCtlTimeZoneDec
            // 
            this.mCtlTimeZoneDec.Dock = System.Windows.Forms.DockStyle.Left;
            this.mCtlTimeZoneDec.FlatAppearance.BorderSize = 0;
            this.mCtlTimeZoneDec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTimeZoneDec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlTimeZoneDec.Location = new System.Drawing.Point(0, 0);
            this.mCtlTimeZoneDec.Name = "mCtlTimeZoneDec";
            this.mCtlTimeZoneDec.Size = new System.Drawing.Size(25, 25);
            this.mCtlTimeZoneDec.TabIndex = 1;
            this.mCtlTimeZoneDec.Text = "▼";
            this.mCtlTimeZoneDec.UseVisualStyleBackColor = true;
            this.mCtlTimeZoneDec.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mCtlTimeZoneIncDec_MouseDown);
            this.mCtlTimeZoneDec.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mCtlTimeZoneIncDec_MouseUp);
            // 
            // UpDown
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mCtlTimeZoneVal);
            this.Controls.Add(this.mCtlTimeZoneInc);
            this.Controls.Add(this.mCtlTimeZoneDec);
            this.Name = "UpDown";
            this.Size = new System.Drawing.Size(109, 25);
            this.ResumeLayout(false);
        }

        #endregion

        public class DefaultModel : UpDownModel
        {
            private int mMin = int.MinValue, mMax = int.MaxValue;
            public DefaultModel()
            {
                mMin = int.MinValue;
                mMax = int.MaxValue;
            }
            public DefaultModel(int min, int max)
            {
                mMin = min;
                // A maximum below the minimum collapses the range, so (10, 5) gives 10 to 10.
                mMax = min > max ? mMin : max;
            }

            public int MinValue => mMin;

            public int MaxValue => mMax;

            public int Stap => 1;

            public string ToStringValue(int value)
            {
                return value.ToString();
            }
        }
    }

    /// <summary>
    /// The value is an index into mVal; ToStringValue clamps it to the array bounds before showing
    /// that item.
    /// </summary>
    public class ArrayModel<T> : UpDownModel
    {
        public readonly T[] mVal;
        public ArrayModel(T[] array)
        {
            this.mVal = array;
        }

        public int MinValue => 0;

        public int MaxValue => mVal.Length - 1;

        public int Stap => 1;

        public string ToStringValue(int value)
        {
            if (value < 0) value = 0;
            else if (value >= mVal.Length) value = mVal.Length - 1;
            return mVal[value].ToString();
        }
    }

    /// <summary>
    /// Each value indexes Values, read as minutes. ToStringValue shows only the non-zero day, hour
    /// and minute parts, so 1500 gives 1 день 1 час and 0 gives --.
    /// </summary>
    public class TimeModel : UpDownModel
    {
        public readonly int[] Values;

        private static readonly string[] days = { "день", "дня", "дней" };
        private static readonly string[] hours = { "час", "часа", "часов" };
        private static readonly string[] minutes = { "мин", "мин", "мин" };

        public TimeModel(int[] array)
        {
            this.Values = array;
        }

        public int MinValue => 0;

        public int MaxValue => Values.Length - 1;

        public int Stap => 1;

        public string ToStringValue(int value)
        {
            var ts = new TimeSpan(0, Values[value], 0);
            var sb = new StringBuilder();
            if (ts.Days != 0) sb.AppendFormat(" {0:%d} {1}", ts, GetCase(ts.Days, days));
            if (ts.Hours != 0) sb.AppendFormat(" {0:%h} {1}", ts, GetCase(ts.Hours, hours));
            if (ts.Minutes != 0) sb.AppendFormat(" {0:%m} {1}", ts, GetCase(ts.Minutes, minutes));
            return sb.Length == 0 ? "--" : sb.ToString(1, sb.Length-1);
        }

        /// <summary>
        /// Picks one of three noun forms by the number's ending: 11 to 14 take the third, a last
        /// digit of 1 the first, 2 to 4 the second, and others the third. So 21, 23 and 12 take
        /// forms one, two and three.
        /// </summary>
        private static string GetCase(int value, string[] options)
        {
            value = Math.Abs(value) % 100;
            if (value > 10 && value < 15) return options[2];
            value %= 10;
            if (value == 1) return options[0];
            if (value > 1 && value < 5) return options[1];
            return options[2];
        }
    }

    /// <summary>
    /// Values are minutes in steps of 15. The minimum shows as --:--, and others as a sign plus
    /// hh:mm, so 330 gives +05:30 and 0 gives a space before 00:00.
    /// </summary>
    public class TimeZoneModel : UpDownModel
    {
        public int MinValue => -735;
        public int MaxValue => 840;
        public int Stap => 15;

        public string ToStringValue(int value)
        {
            return value == -735 ? "--:--" :
            (String.Format("{0}{1:00}:{2:00}", value == 0 ? ' ' : value > 0 ? '+' : '-', Math.Abs(value / 60), Math.Abs(value % 60)));
        }
    }

    /// <summary>
    /// Uses the same hh:mm format in 30-minute steps within plus or minus 420, with no special text
    /// for the minimum; -90 gives -01:30.
    /// </summary>
    public class SeasonOffsetModel : UpDownModel
    {
        public int MinValue => -420;
        public int MaxValue => 420;
        public int Stap => 30;

        public string ToStringValue(int value)
        {
            return String.Format("{0}{1:00}:{2:00}", value == 0 ? ' ' : value > 0 ? '+' : '-', Math.Abs(value / 60), Math.Abs(value % 60));
        }
    }
}
