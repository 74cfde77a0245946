/*
 * A WinForms user control that shows a checkable list of Registrator objects, narrowed by the text
 * box and a set of filter keys. RgList holds the full source list. UpdateFilteredRg rebuilds
 * filteredRgList from RgList through FiltersLogger.CheckLoggerOnFilter, and FillUI or
 * FilteredLogger then clears the ListView and refills it from that list. AddItems and RemoveItems
 * change only the ListView, leaving RgList and filteredRgList as they are. RgList must be set
 * before FillUI runs, before the filter button is clicked and before Return is pressed in the text
 * box, since UpdateFilteredRg enumerates it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace brilavio.Controls.RegSettings
{
    public class ListLoggers : UserControl
    {
        /// <summary>
        /// Holds the result of the last UpdateFilteredRg. GetFilteredRgList hands out this same
        /// instance, so the caller sees it refilled on the next refresh.
        /// </summary>
        private List<Registrator> filteredRgList { get; set; }
        /// <summary>
        /// Starts with the name and group keys. SetFiltersTypeDevice appends one more key, and the
        /// list is then passed to every filter check.
        /// </summary>
        private List<FiltersLogger.FiltersKey> filtersLogger;
        public List<Registrator> RgList { get; set; }
        public string Caption { get; set; }
        private FiltersTypeDevice filtersTypeDevice { get; set; }

        private IContainer components = null;
        private Panel panel2;
        private Button btnFilter;
        private Label mCtlCaptionLabel;
        private TextBox mCtlEditVal;
        private ImageList mCtlRgListImage;
        private Panel panel1;
        private ListView mCtlRgList;

        public ListLoggers()
        {
            InitializeComponent();

            Settings.UpdateControlsFont(new Control[] { mCtlEditVal });
            SetStyle();
            filteredRgList = new List<Registrator>();
            // Runs after the font update so the button matches the text box's height and top edge.
            btnFilter.Height = mCtlEditVal.Height;
            btnFilter.Top = mCtlEditVal.Top;

            filtersLogger = new List<FiltersLogger.FiltersKey>()
            {
                FiltersLogger.FiltersKey.NameLogger,
                FiltersLogger.FiltersKey.GroupLogger,
            };

            mCtlRgListImage.Images.Clear();
            mCtlRgListImage.Images.AddRange(FactoryStylized.GetImages().ToArray());


            // For example, the designer width of 337 gives a column 237 pixels wide.
            mCtlRgList.Columns.Add("Title", mCtlRgList.Width - 100);
        }

        public void SetFiltersTypeDevice(FiltersTypeDevice _filtersTypeDevice)
        {
            filtersTypeDevice = _filtersTypeDevice;

            // Any value other than LoggerType adds ModemType. Each call appends a key, so repeated
            // calls leave several device keys in the list.
            if (filtersTypeDevice == FiltersTypeDevice.LoggerType)
            {
                filtersLogger.Add(FiltersLogger.FiltersKey.LoggerType);
            }
            else
            {
                filtersLogger.Add(FiltersLogger.FiltersKey.ModemType);
            }
        }

        public List<Registrator> GetFilteredRgList()
        {
            return filteredRgList;
        }

        public void FillUI()
        {
            // Stores the index of the top visible item before the rebuild, or 0 when there is
            // none, so the scroll position can be restored.
            int pos = mCtlRgList.TopItem?.Index ?? 0;
            mCtlCaptionLabel.Text = Caption;

            mCtlRgList.BeginUpdate();
            // ListView.Clear removes columns as well as items.
            mCtlRgList.Clear();
            UpdateFilteredRg();

            foreach (var r in filteredRgList)
            {
                mCtlRgList.Items.Add(new RegistratorListViewItem(r));
            }

            mCtlRgList.EndUpdate();


            // The saved index is clamped to the new count. For example, pos 40 with 25 items
            // scrolls to item 24. When pos is 0 the step is skipped, since the top item is already
            // shown.
            if (pos > 0 && mCtlRgList.Items.Count > 0)
            {
                mCtlRgList.BeginUpdate();
                mCtlRgList.EnsureVisible(Math.Min(pos, mCtlRgList.Items.Count - 1));
                mCtlRgList.EndUpdate();
            }
        }

        public void AddItems(List<Registrator> items)
        {
            foreach (var r in items)
            {
                // Uses the same test as UpdateFilteredRg, so added items obey the current filter
                // text.
                if (FiltersLogger.CheckLoggerOnFilter(r, filtersLogger, mCtlRgList.ShowGroups, mCtlEditVal.Text, null))
                {
                    mCtlRgList.Items.Add(new RegistratorListViewItem(r));
                }
            }
        }

        public void RemoveItems(List<Registrator> items)
        {
            // Matches by uid. ToList materialises the matches first, so items are not removed from
            // the collection while it is being enumerated.
            var id_items = items.Select(x => x.mPassport.uid);
            var delItems = mCtlRgList.Items.Cast<RegistratorListViewItem>().Where(x=> id_items.Contains(x.Rg.mPassport.uid)).ToList();
            foreach (var item in delItems)
            {
                mCtlRgList.Items.Remove(item);
            }
        }

        public void ClearItems()
        {
            mCtlRgList.Items.Clear();
        }

        public List<string> GetCheckedItems()
        {
            // The cast expects every item to be a RegistratorListViewItem, as all items added by
            // this control are.
            return mCtlRgList.CheckedItems.Cast<RegistratorListViewItem>().Select(x => x.Rg.mPassport.uid).ToList();
        }

        private int GetScrollPage()
        {
            ScrollInfo.SCROLLINFO si = new ScrollInfo.SCROLLINFO();
            // GetScrollInfo requires cbSize to equal the size of the structure.
            si.cbSize = Marshal.SizeOf(si);
            si.fMask = ScrollInfo.SIF.PAGE | ScrollInfo.SIF.POS | ScrollInfo.SIF.RANGE | ScrollInfo.SIF.TRACKPOS;
            ScrollInfo.GetScrollInfo(mCtlRgList.Handle, (int)ScrollInfo.ScrollBarDirection.SB_HORZ, ref si);
            return si.nPos;
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            var dr = FiltersLogger.FilterInvoke(filtersLogger, filtersTypeDevice);
            if (dr == DialogResult.OK)
            {
                FilteredLogger();
            }
        }

        private void mCtlEditVal_KeyDown(object sender, KeyEventArgs e)
        {
            bool focusToNext = false;

            // Return reapplies the filter, and Escape moves focus to the list.
            if (e.KeyCode == Keys.Return)
            {
                FilteredLogger();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                focusToNext = true;
            }
            if (focusToNext)
            {
                mCtlRgList.Focus();
            }
        }

        /// <summary>
        /// Rebuilds the list the same way as FillUI, but without setting the caption or restoring
        /// the scroll position.
        /// </summary>
        private void FilteredLogger()
        {
            
            mCtlRgList.BeginUpdate();
            mCtlRgList.Clear();
            UpdateFilteredRg();

            foreach (var r in filteredRgList)
            {
                mCtlRgList.Items.Add(new RegistratorListViewItem(r));
            }

            mCtlRgList.EndUpdate();
        }

        public void UpdateFilteredRg()
        {
            filteredRgList.Clear();
            foreach (var r in RgList)
            {
                if (FiltersLogger.CheckLoggerOnFilter(r, filtersLogger, mCtlRgList.ShowGroups, mCtlEditVal.Text, null))
                {
                    filteredRgList.Add(r);
                }
            }
        }

        private void SetStyle()
        {
            FactoryStylized.ControlEvent(btnFilter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(ListLoggers));
            panel2 = new Panel();
            btnFilter = new Button();
            mCtlCaptionLabel = new Label();
            mCtlEditVal = new TextBox();
            mCtlRgListImage = new ImageList(components);
            panel1 = new Panel();
            mCtlRgList = new ListView();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();

            panel2.AutoSize = true;
            panel2.Controls.Add(btnFilter);
            panel2.Controls.Add(mCtlCaptionLabel);
            panel2.Controls.Add(mCtlEditVal);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(351, 63);
            panel2.TabIndex = 7;

            btnFilter.FlatStyle = FlatStyle.Popup;
            btnFilter.Location = new Point(0, 3);
            btnFilter.Name = "btnFilter";
            btnFilter.Size = new Size(71, 28);
            btnFilter.TabIndex = 3;
            btnFilter.Text = "Фильтр";
            btnFilter.UseVisualStyleBackColor = true;
            btnFilter.Click += btnFilter_Click;

            mCtlCaptionLabel.AutoSize = true;
            mCtlCaptionLabel.ImeMode = ImeMode.NoControl;
            mCtlCaptionLabel.Location = new Point(4, 40);
            mCtlCaptionLabel.Margin = new Padding(3, 0, 3, 6);
            mCtlCaptionLabel.Name = "mCtlCaptionLabel";
            mCtlCaptionLabel.Size = new Size(88, 17);
            mCtlCaptionLabel.TabIndex = 0;
            mCtlCaptionLabel.Text = "Устройства:";

            mCtlEditVal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mCtlEditVal.BorderStyle = BorderStyle.FixedSingle;
            mCtlEditVal.Font = new Font("Microsoft Sans Serif", 12f);
            mCtlEditVal.Location = new Point(75, 4);
            mCtlEditVal.MaxLength = 128;
            mCtlEditVal.Name = "mCtlEditVal";
            mCtlEditVal.Size = new Size(276, 30);
            mCtlEditVal.TabIndex = 2;
            mCtlEditVal.KeyDown += mCtlEditVal_KeyDown;

            mCtlRgListImage.ImageStream = (ImageListStreamer)resources.GetObject("mCtlRgListImage.ImageStream");
            mCtlRgListImage.TransparentColor = Color.Transparent;
            mCtlRgListImage.Images.SetKeyName(0, "excl_item.png");
            mCtlRgListImage.Images.SetKeyName(1, "incl_item.png");
            mCtlRgListImage.Images.SetKeyName(2, "incl_item_nosync.png");
            mCtlRgListImage.Images.SetKeyName(3, "template_item.png");

            panel1.BackColor = SystemColors.Window;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(mCtlRgList);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 63);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(6);
            panel1.Size = new Size(351, 431);
            panel1.TabIndex = 9;

            mCtlRgList.BorderStyle = BorderStyle.None;
            mCtlRgList.CheckBoxes = true;
            mCtlRgList.Dock = DockStyle.Fill;
            mCtlRgList.HeaderStyle = ColumnHeaderStyle.None;
            mCtlRgList.HideSelection = false;
            mCtlRgList.LargeImageList = mCtlRgListImage;
            mCtlRgList.Location = new Point(6, 6);
            mCtlRgList.MultiSelect = false;
            mCtlRgList.Name = "mCtlRgList";
            mCtlRgList.ShowItemToolTips = true;
            mCtlRgList.Size = new Size(337, 417);
            mCtlRgList.SmallImageList = mCtlRgListImage;
            mCtlRgList.TabIndex = 9;
            mCtlRgList.UseCompatibleStateImageBehavior = false;
            mCtlRgList.View = View.List;

            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(panel1);
            Controls.Add(panel2);
            Margin = new Padding(0);
            Name = "ListLoggers";
            Size = new Size(351, 494);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
