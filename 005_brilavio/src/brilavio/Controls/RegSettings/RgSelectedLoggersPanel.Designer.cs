namespace brilavio.Controls.RegSettings
{
    partial class RgSelectedLoggersPanel
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mCtlTemplateLoggersTab = new System.Windows.Forms.TabControl();
            this.mCtlListLoggersPage = new System.Windows.Forms.TabPage();
            this.mCtlNavPanel = new System.Windows.Forms.Panel();
            this.btnRemoveAllItems = new System.Windows.Forms.Button();
            this.btnRemoveItems = new System.Windows.Forms.Button();
            this.btnAddAllItems = new System.Windows.Forms.Button();
            this.btnAddItems = new System.Windows.Forms.Button();
            this.mCtlRgListSelected = new brilavio.Controls.RegSettings.ListLoggers();
            this.mCtlRgListAll = new brilavio.Controls.RegSettings.ListLoggers();
            this.mCtlListParamsPage = new System.Windows.Forms.TabPage();
            this.mCtlSelectedParamsGridView = new System.Windows.Forms.DataGridView();
            this.ColDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RgSelectedLoggersCaptionPanel = new System.Windows.Forms.Panel();
            this.mCtlCollapse = new System.Windows.Forms.Button();
            this.mCtlLabel = new System.Windows.Forms.Label();
            this.mCtlTemplateLoggersTab.SuspendLayout();
            this.mCtlListLoggersPage.SuspendLayout();
            this.mCtlNavPanel.SuspendLayout();
            this.mCtlListParamsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCtlSelectedParamsGridView)).BeginInit();
            this.RgSelectedLoggersCaptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlTemplateLoggersTab
            // 
            this.mCtlTemplateLoggersTab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.mCtlTemplateLoggersTab.Controls.Add(this.mCtlListLoggersPage);
            this.mCtlTemplateLoggersTab.Controls.Add(this.mCtlListParamsPage);
            this.mCtlTemplateLoggersTab.Location = new System.Drawing.Point(3, 32);
            this.mCtlTemplateLoggersTab.Name = "mCtlTemplateLoggersTab";
            this.mCtlTemplateLoggersTab.SelectedIndex = 0;
            this.mCtlTemplateLoggersTab.Size = new System.Drawing.Size(534, 585);
            this.mCtlTemplateLoggersTab.TabIndex = 10;
            // 
            // mCtlListLoggersPage
            // 
            this.mCtlListLoggersPage.Controls.Add(this.mCtlNavPanel);
            this.mCtlListLoggersPage.Controls.Add(this.mCtlRgListSelected);
            this.mCtlListLoggersPage.Controls.Add(this.mCtlRgListAll);
            this.mCtlListLoggersPage.Location = new System.Drawing.Point(4, 25);
            this.mCtlListLoggersPage.Name = "mCtlListLoggersPage";
            this.mCtlListLoggersPage.Padding = new System.Windows.Forms.Padding(3);
            this.mCtlListLoggersPage.Size = new System.Drawing.Size(526, 556);
            this.mCtlListLoggersPage.TabIndex = 0;
            this.mCtlListLoggersPage.Text = "Устройства";
            this.mCtlListLoggersPage.UseVisualStyleBackColor = true;
            // 
            // mCtlNavPanel
            // 
            this.mCtlNavPanel.Controls.Add(this.btnRemoveAllItems);
            this.mCtlNavPanel.Controls.Add(this.btnRemoveItems);
            this.mCtlNavPanel.Controls.Add(this.btnAddAllItems);
            this.mCtlNavPanel.Controls.Add(this.btnAddItems);
            this.mCtlNavPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlNavPanel.Location = new System.Drawing.Point(245, 3);
            this.mCtlNavPanel.Name = "mCtlNavPanel";
            this.mCtlNavPanel.Size = new System.Drawing.Size(36, 550);
            this.mCtlNavPanel.TabIndex = 2;
            // 
            // btnRemoveAllItems
            // 
            this.btnRemoveAllItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRemoveAllItems.BackColor = System.Drawing.SystemColors.Control;
            this.btnRemoveAllItems.FlatAppearance.BorderSize = 0;
            this.btnRemoveAllItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRemoveAllItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRemoveAllItems.Location = new System.Drawing.Point(2, 333);
            this.btnRemoveAllItems.Name = "btnRemoveAllItems";
            this.btnRemoveAllItems.Size = new System.Drawing.Size(32, 28);
            this.btnRemoveAllItems.TabIndex = 8;
            this.btnRemoveAllItems.Text = "<<";
            this.btnRemoveAllItems.UseVisualStyleBackColor = false;
            this.btnRemoveAllItems.Click += new System.EventHandler(this.btnRemoveAllItems_Click);
            // 
            // btnRemoveItems
            // 
            this.btnRemoveItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRemoveItems.BackColor = System.Drawing.SystemColors.Control;
            this.btnRemoveItems.FlatAppearance.BorderSize = 0;
            this.btnRemoveItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRemoveItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRemoveItems.Location = new System.Drawing.Point(2, 298);
            this.btnRemoveItems.Name = "btnRemoveItems";
            this.btnRemoveItems.Size = new System.Drawing.Size(32, 28);
            this.btnRemoveItems.TabIndex = 7;
            this.btnRemoveItems.Text = "<";
            this.btnRemoveItems.UseVisualStyleBackColor = false;
            this.btnRemoveItems.Click += new System.EventHandler(this.btnRemoveItems_Click);
            // 
            // btnAddAllItems
            // 
            this.btnAddAllItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAddAllItems.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddAllItems.FlatAppearance.BorderSize = 0;
            this.btnAddAllItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddAllItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddAllItems.Location = new System.Drawing.Point(2, 263);
            this.btnAddAllItems.Name = "btnAddAllItems";
            this.btnAddAllItems.Size = new System.Drawing.Size(32, 28);
            this.btnAddAllItems.TabIndex = 6;
            this.btnAddAllItems.Text = ">>";
            this.btnAddAllItems.UseVisualStyleBackColor = false;
            this.btnAddAllItems.Click += new System.EventHandler(this.btnAddAllItems_Click);
            // 
            // btnAddItems
            // 
            this.btnAddItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAddItems.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddItems.FlatAppearance.BorderSize = 0;
            this.btnAddItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddItems.Location = new System.Drawing.Point(2, 228);
            this.btnAddItems.Name = "btnAddItems";
            this.btnAddItems.Size = new System.Drawing.Size(32, 28);
            this.btnAddItems.TabIndex = 5;
            this.btnAddItems.Text = ">";
            this.btnAddItems.UseVisualStyleBackColor = false;
            this.btnAddItems.Click += new System.EventHandler(this.btnAddItems_Click);
            // 
            // mCtlRgListSelected
            // 
            this.mCtlRgListSelected.Caption = null;
            this.mCtlRgListSelected.Dock = System.Windows.Forms.DockStyle.Right;
            this.mCtlRgListSelected.Location = new System.Drawing.Point(281, 3);
            this.mCtlRgListSelected.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlRgListSelected.Name = "mCtlRgListSelected";
            this.mCtlRgListSelected.RgList = null;
            this.mCtlRgListSelected.Size = new System.Drawing.Size(242, 550);
            this.mCtlRgListSelected.TabIndex = 4;
            // 
            // mCtlRgListAll
            // 
            this.mCtlRgListAll.Caption = null;
            this.mCtlRgListAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.mCtlRgListAll.Location = new System.Drawing.Point(3, 3);
            this.mCtlRgListAll.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlRgListAll.Name = "mCtlRgListAll";
            this.mCtlRgListAll.RgList = null;
            this.mCtlRgListAll.Size = new System.Drawing.Size(242, 550);
            this.mCtlRgListAll.TabIndex = 3;
            // 
            // mCtlListParamsPage
            // 
            this.mCtlListParamsPage.Controls.Add(this.mCtlSelectedParamsGridView);
            this.mCtlListParamsPage.Location = new System.Drawing.Point(4, 25);
            this.mCtlListParamsPage.Name = "mCtlListParamsPage";
            this.mCtlListParamsPage.Padding = new System.Windows.Forms.Padding(3);
            this.mCtlListParamsPage.Size = new System.Drawing.Size(526, 556);
            this.mCtlListParamsPage.TabIndex = 1;
            this.mCtlListParamsPage.Text = "Параметры";
            this.mCtlListParamsPage.UseVisualStyleBackColor = true;
            // 
            // mCtlSelectedParamsGridView
            // 
            this.mCtlSelectedParamsGridView.AllowUserToAddRows = false;
            this.mCtlSelectedParamsGridView.AllowUserToDeleteRows = false;
            this.mCtlSelectedParamsGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mCtlSelectedParamsGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.mCtlSelectedParamsGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.mCtlSelectedParamsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mCtlSelectedParamsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColDel,
            this.ColKey,
            this.ColName,
            this.ColValue});
            this.mCtlSelectedParamsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlSelectedParamsGridView.EnableHeadersVisualStyles = false;
            this.mCtlSelectedParamsGridView.Location = new System.Drawing.Point(3, 3);
            this.mCtlSelectedParamsGridView.MultiSelect = false;
            this.mCtlSelectedParamsGridView.Name = "mCtlSelectedParamsGridView";
            this.mCtlSelectedParamsGridView.ReadOnly = true;
            this.mCtlSelectedParamsGridView.RowHeadersVisible = false;
            this.mCtlSelectedParamsGridView.RowTemplate.Height = 24;
            this.mCtlSelectedParamsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mCtlSelectedParamsGridView.ShowEditingIcon = false;
            this.mCtlSelectedParamsGridView.Size = new System.Drawing.Size(520, 550);
            this.mCtlSelectedParamsGridView.TabIndex = 0;
            this.mCtlSelectedParamsGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mCtlSelectedParamsGridView_CellClick);
            // 
            // ColDel
            // 
            this.ColDel.Frozen = true;
            this.ColDel.HeaderText = "";
            this.ColDel.Image = global::brilavio.Properties.Resources.close;
            this.ColDel.Name = "ColDel";
            this.ColDel.ReadOnly = true;
            this.ColDel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColDel.Width = 30;
            // 
            // ColKey
            // 
            this.ColKey.Frozen = true;
            this.ColKey.HeaderText = "Key";
            this.ColKey.Name = "ColKey";
            this.ColKey.ReadOnly = true;
            this.ColKey.Visible = false;
            this.ColKey.Width = 5;
            // 
            // ColName
            // 
            this.ColName.HeaderText = "Параметр";
            this.ColName.Name = "ColName";
            this.ColName.ReadOnly = true;
            this.ColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColName.Width = 200;
            // 
            // ColValue
            // 
            this.ColValue.HeaderText = "Значение";
            this.ColValue.Name = "ColValue";
            this.ColValue.ReadOnly = true;
            this.ColValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColValue.Width = 200;
            // 
            // RgSelectedLoggersCaptionPanel
            // 
            this.RgSelectedLoggersCaptionPanel.Controls.Add(this.mCtlCollapse);
            this.RgSelectedLoggersCaptionPanel.Controls.Add(this.mCtlLabel);
            this.RgSelectedLoggersCaptionPanel.Location = new System.Drawing.Point(0, 0);
            this.RgSelectedLoggersCaptionPanel.Name = "RgSelectedLoggersCaptionPanel";
            this.RgSelectedLoggersCaptionPanel.Size = new System.Drawing.Size(540, 28);
            this.RgSelectedLoggersCaptionPanel.TabIndex = 11;
            // 
            // mCtlCollapse
            // 
            this.mCtlCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlCollapse.BackColor = System.Drawing.Color.Transparent;
            this.mCtlCollapse.FlatAppearance.BorderSize = 0;
            this.mCtlCollapse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlCollapse.Image = global::brilavio.Properties.Resources.dropdown;
            this.mCtlCollapse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlCollapse.Location = new System.Drawing.Point(515, 3);
            this.mCtlCollapse.Name = "mCtlCollapse";
            this.mCtlCollapse.Size = new System.Drawing.Size(23, 23);
            this.mCtlCollapse.TabIndex = 10;
            this.mCtlCollapse.UseVisualStyleBackColor = false;
            this.mCtlCollapse.Click += new System.EventHandler(this.mCtlCollapse_Click);
            // 
            // mCtlLabel
            // 
            this.mCtlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlLabel.AutoSize = true;
            this.mCtlLabel.BackColor = System.Drawing.Color.Transparent;
            this.mCtlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.mCtlLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlLabel.Location = new System.Drawing.Point(181, 7);
            this.mCtlLabel.Name = "mCtlLabel";
            this.mCtlLabel.Size = new System.Drawing.Size(204, 18);
            this.mCtlLabel.TabIndex = 1;
            this.mCtlLabel.Text = "Устройства и параметры";
            // 
            // RgSelectedLoggersPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.RgSelectedLoggersCaptionPanel);
            this.Controls.Add(this.mCtlTemplateLoggersTab);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "RgSelectedLoggersPanel";
            this.Size = new System.Drawing.Size(540, 620);
            this.mCtlTemplateLoggersTab.ResumeLayout(false);
            this.mCtlListLoggersPage.ResumeLayout(false);
            this.mCtlNavPanel.ResumeLayout(false);
            this.mCtlListParamsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mCtlSelectedParamsGridView)).EndInit();
            this.RgSelectedLoggersCaptionPanel.ResumeLayout(false);
            this.RgSelectedLoggersCaptionPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl mCtlTemplateLoggersTab;
        private System.Windows.Forms.TabPage mCtlListLoggersPage;
        private ListLoggers mCtlRgListSelected;
        private ListLoggers mCtlRgListAll;
        private System.Windows.Forms.Panel mCtlNavPanel;
        private System.Windows.Forms.Button btnRemoveAllItems;
        private System.Windows.Forms.Button btnRemoveItems;
        private System.Windows.Forms.Button btnAddAllItems;
        private System.Windows.Forms.Button btnAddItems;
        private System.Windows.Forms.TabPage mCtlListParamsPage;
        private System.Windows.Forms.DataGridView mCtlSelectedParamsGridView;
        private System.Windows.Forms.DataGridViewImageColumn ColDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
        private System.Windows.Forms.Panel RgSelectedLoggersCaptionPanel;
        private System.Windows.Forms.Button mCtlCollapse;
        private System.Windows.Forms.Label mCtlLabel;
    }
}
