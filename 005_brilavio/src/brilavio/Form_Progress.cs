using System;
using System.Drawing;
using System.Windows.Forms;

namespace brilavio
{
    /// <summary>
    /// Progress window of the uploads (config, config and firmware) and of the deletes. The caller
    /// drives it: UpdateProgress / UpdateText while the work runs, then the link events. After a
    /// firmware upload the device drops the link to apply it (ApplyUploadFw) and comes back.
    /// Stop is set by the "Прервать" button and read by the delete loop.
    /// </summary>
    public class Form_Progress : Form
    {
        private ProgressState mState;
        private bool mStop;
        private bool mDone;
        private Label mCtlText;
        private ProgressBar mCtlProgress;
        private Button mCtlButton;

        public Form_Progress(ProgressState state, string info)
        {
            InitializeComponent();
            Settings.UpdateFont(this);
            mState = state;
            if (!string.IsNullOrEmpty(info)) Text = info;
            mCtlText.Text = GetStateText(state);
            // Deletes are stopped between items; uploads run to the end or to a link error.
            mCtlButton.Text = state == ProgressState.DeleteConfig ? "Прервать" : "Закрыть";
        }

        public bool Stop { get { return mStop; } }

        public ProgressState State { get { return mState; } }

        public void UpdateText(string text)
        {
            UI(() => mCtlText.Text = text);
        }

        public void UpdateProgress(int value)
        {
            UI(() => mCtlProgress.Value = Math.Max(mCtlProgress.Minimum, Math.Min(mCtlProgress.Maximum, value)));
        }

        public void OnStateProgressChanged(ProgressState state, string text)
        {
            UI(() =>
            {
                mState = state;
                mCtlText.Text = string.IsNullOrEmpty(text) ? GetStateText(state) : text;
                if (state == ProgressState.ErrorUploadConnect)
                {
                    mCtlText.ForeColor = Color.Red;
                    Finish();
                }
            });
        }

        /// <summary>
        /// The device closes the link once the upload is taken. A config upload ends here; a
        /// firmware upload goes on to the apply stage. A link error reported just before is kept.
        /// </summary>
        public void OnSuccessDisconnectUpload()
        {
            UI(() =>
            {
                if (mDone) return;
                if (mState == ProgressState.UploadConfig)
                {
                    mCtlProgress.Value = mCtlProgress.Maximum;
                    mCtlText.Text = "Конфигурация загружена в устройство.";
                    Finish();
                }
                else if (mState == ProgressState.UploadFw)
                {
                    mState = ProgressState.ApplyUploadFw;
                    mCtlText.Text = GetStateText(mState);
                    mCtlProgress.Style = ProgressBarStyle.Marquee;
                }
            });
        }

        public void OnSuccessApplyFwUpload()
        {
            UI(() =>
            {
                if (mDone) return;
                mCtlProgress.Style = ProgressBarStyle.Blocks;
                mCtlProgress.Value = mCtlProgress.Maximum;
                mCtlText.Text = "Прошивка применена, конфигурация загружена.";
                Finish();
            });
        }

        private static string GetStateText(ProgressState state)
        {
            switch (state)
            {
                case ProgressState.UploadConfig: return "Загрузка конфигурации в устройство...";
                case ProgressState.UploadFw: return "Загрузка прошивки и конфигурации в устройство...";
                case ProgressState.ApplyUploadFw: return "Применение прошивки устройством...";
                case ProgressState.DeleteConfig: return "Удаление...";
                case ProgressState.ErrorUploadConnect: return "Разрыв соединения. Загрузка не выполнена.";
            }
            return "";
        }

        private void Finish()
        {
            mDone = true;
            mCtlButton.Text = "Закрыть";
            mCtlButton.Enabled = true;
        }

        private void UI(Action action)
        {
            if (IsDisposed) return;
            if (InvokeRequired) BeginInvoke(action);
            else action();
        }

        private void mCtlButton_Click(object sender, EventArgs e)
        {
            if (mState == ProgressState.DeleteConfig && !mDone)
            {
                mStop = true;
                mCtlButton.Enabled = false;
                return;
            }
            Close();
        }

        private void Form_Progress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window during a delete stops it before the next item.
            if (mState == ProgressState.DeleteConfig) mStop = true;
        }

        private void InitializeComponent()
        {
            mCtlText = new Label();
            mCtlProgress = new ProgressBar();
            mCtlButton = new Button();
            SuspendLayout();

            mCtlText.Location = new Point(12, 12);
            mCtlText.Size = new Size(396, 40);
            mCtlText.TextAlign = ContentAlignment.MiddleLeft;
            mCtlText.Name = "mCtlText";

            mCtlProgress.Location = new Point(12, 58);
            mCtlProgress.Size = new Size(396, 22);
            mCtlProgress.Minimum = 0;
            mCtlProgress.Maximum = 100;
            mCtlProgress.Name = "mCtlProgress";

            mCtlButton.Location = new Point(308, 92);
            mCtlButton.Size = new Size(100, 27);
            mCtlButton.FlatStyle = FlatStyle.Popup;
            mCtlButton.Name = "mCtlButton";
            mCtlButton.Click += mCtlButton_Click;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(420, 131);
            Controls.Add(mCtlText);
            Controls.Add(mCtlProgress);
            Controls.Add(mCtlButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "Form_Progress";
            Text = "Выполнение операции";
            FormClosing += Form_Progress_FormClosing;
            ResumeLayout(false);
        }
    }
}
