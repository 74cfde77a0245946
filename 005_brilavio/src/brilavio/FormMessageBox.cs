/*
 * Builds a modal message box in code and returns the user's answer with the state of up to two
 * check boxes. Show decides from the button kind which check boxes appear. The private constructor
 * stacks the text, the check boxes and the buttons top-down, and AddButtons assigns the Enter and
 * Escape buttons. The check boxes are read after ShowDialog returns, before the form is disposed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace brilavio
{
    /// <summary>What the user answered in a FormMessageBox, and whether the info boxes were ticked.</summary>
    public class FormMessageBoxResult
    {
        public DialogResult Result { get; set; }
        public bool InfoChecked1 { get; set; }
        public bool InfoChecked2 { get; set; }
    }

    /// <summary>
    /// The program's message box: a text, the buttons of FormMessageBoxButtons and, for the
    /// ShowInfo kinds, one or two check boxes (for example "do not show again").
    /// </summary>
    public class FormMessageBox : Form
    {
        /// <summary>
        /// Both check boxes exist on every box but stay hidden and out of the layout unless the
        /// constructor gets their text, so an unused one reports false.
        /// </summary>
        private readonly CheckBox mInfo1 = new CheckBox { AutoSize = true, Visible = false };
        private readonly CheckBox mInfo2 = new CheckBox { AutoSize = true, Visible = false };

        private FormMessageBox(string text, string caption, FormMessageBoxButtons buttons, string info1, string info2)
        {
            Text = caption ?? FactoryStylized.Factory;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill };
            // The text is measured with its line breaks: Mono sizes an AutoSize label as one line, and the buttons then fall outside.
            var label = new Label { Text = text ?? "", Margin = new Padding(0, 0, 0, 12) };
            // A width of 560 with height 0 wraps the text at 560 pixels and lets it take as many
            // lines as it needs.
            label.Size = TextRenderer.MeasureText(label.Text, label.Font, new Size(560, 0), TextFormatFlags.WordBreak);
            layout.Controls.Add(label);
            // Show passes an empty string rather than null for the ShowInfo kinds, so their check
            // box appears even without a caption.
            if (info1 != null) { mInfo1.Text = info1; mInfo1.Visible = true; layout.Controls.Add(mInfo1); }
            if (info2 != null) { mInfo2.Text = info2; mInfo2.Visible = true; layout.Controls.Add(mInfo2); }

            // The first button added sits rightmost, so YesNo shows Да to the left of Нет.
            var buttonPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, WrapContents = false, Anchor = AnchorStyles.Right };
            switch (buttons)
            {
                case FormMessageBoxButtons.YesNo:
                case FormMessageBoxButtons.ShowInfo12_YesNo:
                    AddButtons(buttonPanel, ("Нет", DialogResult.No), ("Да", DialogResult.Yes));
                    break;
                case FormMessageBoxButtons.YesNoCancel:
                    AddButtons(buttonPanel, ("Отмена", DialogResult.Cancel), ("Нет", DialogResult.No), ("Да", DialogResult.Yes));
                    break;
                default:
                    AddButtons(buttonPanel, ("OK", DialogResult.OK));
                    break;
            }
            layout.Controls.Add(buttonPanel);
            Controls.Add(layout);
        }

        private void AddButtons(FlowLayoutPanel panel, params (string text, DialogResult result)[] buttons)
        {
            foreach (var b in buttons)
            {
                var button = new Button { Text = b.text, DialogResult = b.result };
                panel.Controls.Add(button);
                // A lone button also takes Escape, so Escape closes a one-button box with OK.
                if (b.result == DialogResult.Cancel || b.result == DialogResult.No || buttons.Length == 1) CancelButton = button;
                if (b.result == DialogResult.Yes || b.result == DialogResult.OK) AcceptButton = button;
            }
        }

        /// <summary>
        /// The short overloads show no check boxes, with the caption defaulting to
        /// FactoryStylized.Factory and the buttons to OK.
        /// </summary>
        public static FormMessageBoxResult Show(string text)
        {
            return Show(text, null, FormMessageBoxButtons.OK, null);
        }

        public static FormMessageBoxResult Show(string text, string caption)
        {
            return Show(text, caption, FormMessageBoxButtons.OK, null);
        }

        public static FormMessageBoxResult Show(string text, FormMessageBoxButtons buttons)
        {
            return Show(text, null, buttons, null);
        }

        public static FormMessageBoxResult Show(string text, string caption, FormMessageBoxButtons buttons, string info1Text, string info2Text = null)
        {
            // ShowInfo12_YesNo passes both texts and ShowInfo1_OK only the first. Any other kind
            // passes null for both, so a given info1Text is ignored.
            bool withInfo = buttons == FormMessageBoxButtons.ShowInfo1_OK || buttons == FormMessageBoxButtons.ShowInfo12_YesNo;
            using (var form = new FormMessageBox(text, caption, buttons,
                withInfo ? info1Text ?? "" : null,
                buttons == FormMessageBoxButtons.ShowInfo12_YesNo ? info2Text ?? "" : null))
            {
                // The check boxes must be read inside the using block, before the form is
                // disposed.
                var result = form.ShowDialog();
                return new FormMessageBoxResult
                {
                    Result = result,
                    InfoChecked1 = form.mInfo1.Checked,
                    InfoChecked2 = form.mInfo2.Checked,
                };
            }
        }
    }
}
