/*
 * A dialog that edits a list of FiltersKey values through checkboxes. The caller passes in a list,
 * which the form keeps as a reference. Load ticks each box whose key is in the list. Save clears
 * that same list and refills it from the ticked boxes. The three configuration-status boxes behave
 * as a mutually exclusive group through a shared re-entry guard, and closing always writes the
 * form's settings back through Settings.Form_Filter.
 */
using static brilavio.FiltersLogger;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using brilavio.Controls;
using RegSettings = brilavio.Controls.RegSettings;
namespace brilavio
{
    /// <summary>
    /// Настройка фильтра в логгере.
    /// </summary>
    public partial class Form_Filter : Form
    {
        /// <summary>
        /// Re-entry guard for FilterStatusCfgChanged. It is true only while that method is
        /// unticking the other status boxes.
        /// </summary>
        bool lockerStatus = false;
        /// <summary>
        /// The caller's own list instance. Edits made by btnSave_Click are visible to the caller
        /// without being returned.
        /// </summary>
        public List<FiltersKey> filtersLogger;

        public Form_Filter(List<FiltersLogger.FiltersKey> _filtersLogger, RegSettings.FiltersTypeDevice filtersTypeDevice)
        {
            Settings.UpdateFont(this);
            InitializeComponent();
            SetStyle();

            // For any device-type filter other than All, the type and template boxes are disabled.
            // Load still ticks them from the list and Save still adds them when ticked, so keys
            // already stored there survive a save.
            if (filtersTypeDevice != RegSettings.FiltersTypeDevice.All)
            {
                this.cbFilterLoggerType.Enabled = false;
                this.cbFilterModemType.Enabled = false;

                this.cbFilterTemplateLoggerType.Enabled = false;
                this.cbFilterTemplateModemType.Enabled = false;
            }

            this.filtersLogger = _filtersLogger;
            // Set here so that closing by any path except Save reports Cancel and leaves the list
            // untouched.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The list is rebuilt from scratch, so keys are added in the order of the checks below
            // rather than their previous order.
            this.filtersLogger.Clear();
            if (cbFilterNameLogger.Checked)     filtersLogger.Add(FiltersKey.NameLogger);
            if (cbFilterIdLogger.Checked)       filtersLogger.Add(FiltersKey.IdLogger);
            if (cbFilterDescLogger.Checked)     filtersLogger.Add(FiltersKey.DescLogger);
            if (cbFilterGroupLogger.Checked)    filtersLogger.Add(FiltersKey.GroupLogger);
            if (cbFilterSoftVersionLogger.Checked) filtersLogger.Add(FiltersKey.SoftVersionLogger);

            if (cbFilterLoggerType.Checked)         filtersLogger.Add(FiltersKey.LoggerType);
            if (cbFilterModemType.Checked)          filtersLogger.Add(FiltersKey.ModemType);

            if (cbFilterCfgOk.Checked)              filtersLogger.Add(FiltersKey.StatusCfgOk);
            if (cbFilterCfgChanged.Checked)         filtersLogger.Add(FiltersKey.StatusCfgChanged);
            if (cbFilterCfgSended.Checked)          filtersLogger.Add(FiltersKey.StatusCfgSended);

            if (cbFilterTemplateLoggerType.Checked) filtersLogger.Add(FiltersKey.TemplateLoggerType);
            if (cbFilterTemplateModemType.Checked)  filtersLogger.Add(FiltersKey.TemplateModemType);
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Form_Filter_Load(object sender, EventArgs e)
        {
            // Settings are applied before the boxes are ticked.
            SetSettings();

            cbFilterNameLogger.Checked = filtersLogger.Contains(FiltersKey.NameLogger);
            cbFilterIdLogger.Checked = filtersLogger.Contains(FiltersKey.IdLogger);
            cbFilterDescLogger.Checked = filtersLogger.Contains(FiltersKey.DescLogger);
            cbFilterGroupLogger.Checked = filtersLogger.Contains(FiltersKey.GroupLogger);
            cbFilterSoftVersionLogger.Checked = filtersLogger.Contains(FiltersKey.SoftVersionLogger);

            cbFilterLoggerType.Checked = filtersLogger.Contains(FiltersKey.LoggerType);
            cbFilterModemType.Checked = filtersLogger.Contains(FiltersKey.ModemType);

            // Ticking a status box here fires its CheckedChanged handler. If the list holds both
            // StatusCfgOk and StatusCfgChanged, ticking Changed unticks Ok, so only the later key
            // stays checked.
            cbFilterCfgOk.Checked = filtersLogger.Contains(FiltersKey.StatusCfgOk);
            cbFilterCfgChanged.Checked = filtersLogger.Contains(FiltersKey.StatusCfgChanged);
            cbFilterCfgSended.Checked = filtersLogger.Contains(FiltersKey.StatusCfgSended);

            cbFilterTemplateLoggerType.Checked = filtersLogger.Contains(FiltersKey.TemplateLoggerType);
            cbFilterTemplateModemType.Checked = filtersLogger.Contains(FiltersKey.TemplateModemType);
        }

        private void cbFilterLoggerType_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbFilterModemType_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Keeps at most one of the three configuration-status boxes ticked. Unticking a box
        /// changes nothing else.
        /// </summary>
        private void FilterStatusCfgChanged(object sender)
        {
            if (lockerStatus)
            {
                return;
            }
            else
            {
                if (((CheckBox)sender).Checked)
                {
                    // Unticking a sibling below raises that sibling's CheckedChanged handler,
                    // which re-enters this method. The flag makes those nested calls return at
                    // once.
                    lockerStatus = true;
                    if (sender == cbFilterCfgOk)
                    {
                        cbFilterCfgChanged.Checked = false;
                        cbFilterCfgSended.Checked = false;
                    }
                    else if (sender == cbFilterCfgChanged)
                    {
                        cbFilterCfgOk.Checked = false;
                        cbFilterCfgSended.Checked = false;
                    }
                    else if (sender == cbFilterCfgSended)
                    {
                        cbFilterCfgOk.Checked = false;
                        cbFilterCfgChanged.Checked = false;
                    }
                    lockerStatus = false;
                }
            }
        }
        private void cbFilterCfgOk_CheckedChanged(object sender, EventArgs e)
        {
            FilterStatusCfgChanged(sender);
        }

        private void cbFilterCfgChanged_CheckedChanged(object sender, EventArgs e)
        {
            FilterStatusCfgChanged(sender);
        }

        private void cbFilterCfgSended_CheckedChanged(object sender, EventArgs e)
        {
            FilterStatusCfgChanged(sender);
        }

        private void SetStyle()
        {
            //Двойная буферизация, нужна для устранения мерцаний
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            //настройка визуальных контролов
            FactoryStylized.ControlEvent(this.btnSave);
            FactoryStylized.ControlEvent(this.btnCancel);

            FactoryStylized.SetControlColor(lblCaption, ObjectStyleEnum.caption_window);
        }
        /// <summary>
        /// The base handling runs first, then FactoryStylized processes the same message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            FactoryStylized.CustomWndProc(this, ref m);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Painting is done only by FactoryStylized.CustomPaint; base.OnPaint is not called.
            FactoryStylized.CustomPaint(this, e.Graphics);
        }
        /// <summary>
        /// Применить настройки
        /// </summary>
        private void SetSettings()
        {
            // Called from Load, before the checkboxes are filled from the list.
            Settings.Form_Filter.Set(this);
        }
        /// <summary>
        /// Сохранить настройки
        /// </summary>
        private void SaveSettings()
        {
            Settings.Form_Filter.Get(this);
        }

        private void Form_Filter_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whether the user saved or cancelled.
            SaveSettings();
        }
    }
}
