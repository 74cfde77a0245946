/*
 * Collects options for reading an archive: either a time interval or the whole archive, plus two
 * flags packed into readMode. The constructor seeds defaults and pushes them into the controls
 * through the ReadingParam setter. Apply reads the controls back into mReadingParam, sets
 * UserApply and closes, while Cancel only closes. Stored settings are applied on Load and
 * collected on FormClosing, so both buttons save them.
 */
using System;
using System.Windows.Forms;
using Protocol.Frame.Mux;

namespace brilavio
{
    public partial class Form_Archive : Form
    {
        private Label lblCaption;
        private CheckBox mCtlReadAll;
        private CheckBox mCtlWriteToDB;
        private CheckBox mCtlNoInterval;
        private GroupBox mCtlIntervalGroup;
        private CheckBox mCtlMarkRecord;
        private Button mCtlApply;
        private DateTimePicker mCtlIntervalEnd;
        private DateTimePicker mCtlIntervalBeg;
        private Label mCtlIntervalBegLbl;
        private Label mCtlIntervalEndLbl;
        private Button mCtlCancel;

        /// <summary>
        /// Becomes true only in the Apply handler and stays false when the form is closed by
        /// Cancel.
        /// </summary>
        public bool UserApply;

        public struct ArchiveReadingParm
        {
            public uint begTime;
            public uint endTime;
            public int readMode;
        }
        private ArchiveReadingParm mReadingParam;
        public ArchiveReadingParm ReadingParam
        {
            get { return mReadingParam; }
            // Writes the value only into the controls; mReadingParam changes through direct field
            // assignment.
            protected set
            {
                mCtlIntervalBeg.Value = SyncTimeFrame.ToDateTime(value.begTime);
                mCtlIntervalEnd.Value = SyncTimeFrame.ToDateTime(value.endTime);
                // Bit 1 (value 2) drives the read-all box and bit 0 (value 1) the mark box, e.g.
                // readMode 3 checks both.
                mCtlReadAll.Checked = ((value.readMode & 0x02) >> 1) != 0;
                mCtlMarkRecord.Checked = (value.readMode & 0x01) != 0;
            }
        }

        public Form_Archive()
        {
            Settings.UpdateFont(this);
            InitializeComponent();
            SetStyle();
            mReadingParam.begTime = 0;
            // The whole archive is the range from 0 to int.MaxValue, the same bounds Apply uses
            // when the box is checked.
            mReadingParam.endTime = int.MaxValue;
            mReadingParam.readMode = 0x01;
            ReadingParam = mReadingParam;
            // Checking this raises CheckedChanged, which disables the interval group.
            mCtlNoInterval.Checked = true;
        }

        private void Form_Archive_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
        }

        private void mCtlApply_Click(object sender, EventArgs e)
        {
            mReadingParam.begTime = mCtlNoInterval.Checked ? 0 : SyncTimeFrame.ToUnixTime(mCtlIntervalBeg.Value);
            mReadingParam.endTime = mCtlNoInterval.Checked ? int.MaxValue : SyncTimeFrame.ToUnixTime(mCtlIntervalEnd.Value);
            // Packs the boxes back into readMode, e.g. read-all checked and mark unchecked gives
            // (1 << 1) | 0 = 2.
            mReadingParam.readMode = ((mCtlReadAll.Checked ? 0x01 : 0x00) << 1) | (mCtlMarkRecord.Checked ? 0x01 : 0x00);
            UserApply = true;
            Close();
        }

        private void mCtlNoInterval_CheckedChanged(object sender, EventArgs e)
        {
            mCtlIntervalGroup.Enabled = !mCtlNoInterval.Checked;
        }

        private void SetStyle()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            FactoryStylized.ControlEvent(mCtlApply);
            FactoryStylized.ControlEvent(mCtlCancel);
            FactoryStylized.SetControlColor(lblCaption, ObjectStyleEnum.caption_window);
        }
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            FactoryStylized.CustomWndProc(this, ref m);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            FactoryStylized.CustomPaint(this, e.Graphics);
        }

        private void mCtlCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void SetSettings()
        {
            Settings.Form_Archive.Set(this);
        }
        private void SaveSettings()
        {
            Settings.Form_Archive.Get(this);
        }

        private void Form_Archive_Load(object sender, EventArgs e)
        {
            SetSettings();
        }
    }
}
