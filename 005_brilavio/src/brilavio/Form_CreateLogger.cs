/*
 * Lets the user type a 13-character device or template ID into a masked box and hands it back
 * through Uin, CSD and DevName once it passes the checks. The caller runs Init before showing the
 * dialog: Init records the kind of item, resets the results and picks the mask. Each edit
 * re-evaluates whether the CSD box applies to the ID typed so far. mCtlOk_Click validates with
 * CheckUin and the template name, and only then fills the results and closes with OK.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using brilavio.Controls.RegSettings;

namespace brilavio
{
    /// <summary>
    /// Asks for the ID of a device (or template) to create. Uin stays null when the dialog is
    /// cancelled. A template also gets a name (DevName); a modem can be made with a CSD channel.
    /// The ID is 13 characters: AAA, BB, then the serial part; a template keeps X in place of the
    /// characters it matches on any device, a virtual device starts with 00000.
    /// </summary>
    public class Form_CreateLogger : Form
    {
        /// <summary>
        /// Every mask Init builds has 13 positions; for example the template mask is five A, four
        /// X, two 0, one A and one X.
        /// </summary>
        private const int UinLength = 13;

        /// <summary>
        /// Set by Init; CheckUin and the CSD box read these flags.
        /// </summary>
        private bool mIsTemplate;
        private bool mIsModem;
        private bool mIsVirtual;

        private Label mCtlUinLbl;
        private System.Windows.Forms.MaskedTextBox mCtlUinVal;
        private Label mCtlNameLbl;
        private TextBox mCtlNameVal;
        private CheckBox mCtlCsdVal;
        private Label mCtlError;
        private Button mCtlOk;
        private Button mCtlCancel;

        public Form_CreateLogger()
        {
            InitializeComponent();
            Settings.UpdateFont(this);
        }

        public string Uin { get; private set; }

        public bool CSD { get; private set; }

        public string DevName { get; private set; }

        /// <summary>
        /// csdMask is an input mask for the ID (as given when a template is copied); without it
        /// the mask follows the kind of item made.
        /// </summary>
        public void Init(bool isTemplate, string csdMask, bool isModem, bool isVirtual)
        {
            mIsTemplate = isTemplate;
            mIsModem = isModem;
            mIsVirtual = isVirtual;
            // The results are reset so that a dialog shown again starts with none.
            Uin = null;
            DevName = null;
            CSD = false;

            // The leading > upper-cases letters, and \X and \0 are fixed characters, so a template
            // ID keeps X and 00 where its mask puts them.
            if (!string.IsNullOrEmpty(csdMask)) mCtlUinVal.Mask = csdMask;
            else if (isVirtual) mCtlUinVal.Mask = @">\0\0\0\0\0AAAAAAAA";
            else if (isTemplate) mCtlUinVal.Mask = @">AAAAA\X\X\X\X\0\0A\X";
            else mCtlUinVal.Mask = ">AAAAAAAAAAAAA";

            Text = isTemplate ? "Создание шаблона" : isVirtual ? "Создание виртуального устройства" : "Создание устройства";
            mCtlNameLbl.Visible = mCtlNameVal.Visible = isTemplate;
            // A dialog opened for a non-modem can still enable CSD later, when the ID typed turns
            // out to be a modem's (mCtlUinVal_TextChanged).
            mCtlCsdVal.Enabled = isModem;
            mCtlError.Text = "";
        }

        /// <summary>the ID typed, without the mask's spacing</summary>
        private string GetUin()
        {
            // Literals are included so that a template's fixed X and 0 stay in the ID. Spaces are
            // removed, so an entry with unfilled positions comes out shorter than 13 and fails
            // CheckUin.
            mCtlUinVal.TextMaskFormat = MaskFormat.IncludeLiterals;
            return mCtlUinVal.Text.Replace(" ", "").ToUpperInvariant();
        }

        /// <summary>"" when the ID can be used, else the reason</summary>
        private string CheckUin(string uin)
        {
            // A template ID may hold X anywhere, but the second check needs the first five
            // characters to be hex: 12XB3 as a prefix passes the first test and fails with the
            // model message.
            string chars = mIsTemplate ? "[0-9A-FX]" : "[0-9A-F]";
            if (uin.Length != UinLength || !Regex.IsMatch(uin, $"^{chars}{{{UinLength}}}$"))
                return $"ID должен состоять из {UinLength} шестнадцатеричных символов" + (mIsTemplate ? " (X - любой символ)" : "");
            if (!Regex.IsMatch(uin.Substring(0, 5), "^[0-9A-F]{5}$"))
                return "Первые 5 символов ID (модель устройства) должны быть заданы";
            // The mask already fixes the 00000 prefix unless csdMask replaced it, so this check
            // covers that case.
            if (mIsVirtual && !RgConfig.IsVirtual(uin))
                return "ID виртуального устройства начинается с 00000";
            // A template must be of the kind the dialog was opened for, modem or not.
            if (mIsTemplate && mIsModem != RgConfig.IsModem(uin))
                return mIsModem ? "ID не является ID модема" : "ID является ID модема";
            return "";
        }

        private void mCtlUinVal_TextChanged(object sender, EventArgs e)
        {
            // The prefix is tested as hex before RgConfig.IsModem sees it, so a partial ID or one
            // holding X isn't passed to it. A dialog opened for a modem keeps CSD enabled whatever
            // is typed.
            string uin = GetUin();
            // The CSD channel exists only on modems.
            bool modem = mIsModem || (uin.Length >= 5 && Regex.IsMatch(uin.Substring(0, 5), "^[0-9A-F]{5}$") && RgConfig.IsModem(uin));
            mCtlCsdVal.Enabled = modem;
            // Clearing the tick means it doesn't come back by itself when CSD is enabled again.
            if (!modem) mCtlCsdVal.Checked = false;
            mCtlError.Text = "";
        }

        private void mCtlOk_Click(object sender, EventArgs e)
        {
            string uin = GetUin();
            string error = CheckUin(uin);
            // The template name is checked only once the ID passes, so one message shows at a
            // time.
            if (error.Length == 0 && mIsTemplate && string.IsNullOrWhiteSpace(mCtlNameVal.Text))
                error = "Задайте имя шаблона";
            if (error.Length != 0)
            {
                mCtlError.Text = error;
                return;
            }

            Uin = uin;
            // CSD is true only while the box is enabled, that is, for a modem.
            CSD = mCtlCsdVal.Enabled && mCtlCsdVal.Checked;
            // A non-template gets "" rather than null.
            DevName = mIsTemplate ? mCtlNameVal.Text.Trim() : "";
            DialogResult = DialogResult.OK;
            Close();
        }

        private void mCtlCancel_Click(object sender, EventArgs e)
        {
            // Uin null tells the caller that nothing was made. Escape reaches this handler too,
            // through CancelButton.
            Uin = null;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// OK and Cancel are the form's AcceptButton and CancelButton, so Enter and Escape run the
        /// same checks as the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            mCtlUinLbl = new Label();
            mCtlUinVal = new System.Windows.Forms.MaskedTextBox();
            mCtlNameLbl = new Label();
            mCtlNameVal = new TextBox();
            mCtlCsdVal = new CheckBox();
            mCtlError = new Label();
            mCtlOk = new Button();
            mCtlCancel = new Button();
            SuspendLayout();

            mCtlUinLbl.Location = new Point(12, 15);
            mCtlUinLbl.Size = new Size(110, 20);
            mCtlUinLbl.Text = "ID устройства";
            mCtlUinLbl.Name = "mCtlUinLbl";

            mCtlUinVal.Location = new Point(130, 12);
            mCtlUinVal.Size = new Size(220, 23);
            mCtlUinVal.Font = new Font(FontFamily.GenericMonospace, 10f);
            mCtlUinVal.PromptChar = '_';
            mCtlUinVal.Name = "mCtlUinVal";
            mCtlUinVal.TextChanged += mCtlUinVal_TextChanged;

            mCtlNameLbl.Location = new Point(12, 47);
            mCtlNameLbl.Size = new Size(110, 20);
            mCtlNameLbl.Text = "Имя шаблона";
            mCtlNameLbl.Name = "mCtlNameLbl";

            mCtlNameVal.Location = new Point(130, 44);
            mCtlNameVal.Size = new Size(220, 23);
            mCtlNameVal.MaxLength = 128;
            mCtlNameVal.Name = "mCtlNameVal";

            mCtlCsdVal.Location = new Point(130, 74);
            mCtlCsdVal.Size = new Size(220, 22);
            mCtlCsdVal.Text = "Канал CSD";
            mCtlCsdVal.Name = "mCtlCsdVal";

            mCtlError.Location = new Point(12, 100);
            mCtlError.Size = new Size(338, 34);
            mCtlError.ForeColor = Color.Red;
            mCtlError.Name = "mCtlError";

            mCtlOk.Location = new Point(168, 140);
            mCtlOk.Size = new Size(88, 27);
            mCtlOk.Text = "Создать";
            mCtlOk.FlatStyle = FlatStyle.Popup;
            mCtlOk.Name = "mCtlOk";
            mCtlOk.Click += mCtlOk_Click;

            mCtlCancel.Location = new Point(262, 140);
            mCtlCancel.Size = new Size(88, 27);
            mCtlCancel.Text = "Отмена";
            mCtlCancel.FlatStyle = FlatStyle.Popup;
            mCtlCancel.Name = "mCtlCancel";
            mCtlCancel.Click += mCtlCancel_Click;

            AcceptButton = mCtlOk;
            CancelButton = mCtlCancel;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(362, 179);
            Controls.AddRange(new Control[] { mCtlUinLbl, mCtlUinVal, mCtlNameLbl, mCtlNameVal, mCtlCsdVal, mCtlError, mCtlOk, mCtlCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "Form_CreateLogger";
            Text = "Создание устройства";
            ResumeLayout(false);
        }
    }
}
