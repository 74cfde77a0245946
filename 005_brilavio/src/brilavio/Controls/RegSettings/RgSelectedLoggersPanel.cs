/*
 * Lets the user split registrators, identified by passport uid, into available and selected lists
 * for a configuration template, and shows the template's parameters in a grid. FillUI must run
 * first: it stores the template parameters, takes the uid list from them and fills both lists and
 * the grid. The four arrow buttons add or remove uids in SelectedRg, then rebuild both lists from
 * RgPasList by membership in it and refresh them. Clicking the first grid column changes a
 * parameter's state through the template object and rebuilds the grid. The Collapsed property
 * shrinks the panel to its caption and raises CollapseChanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System;

namespace brilavio.Controls.RegSettings
{
    public partial class RgSelectedLoggersPanel : UserControl, CollapsePanel
    {
        /// <summary>
        /// Raised after a click in the first grid column has changed a parameter's state and the
        /// grid has been rebuilt.
        /// </summary>
        public Action TemplateUIChanged;

        /// <summary>
        /// Uids of the selected registrators, taken from the template parameters in FillUI. The
        /// button handlers use it without a null check, so FillUI must come first.
        /// </summary>
        private List<string> SelectedRg;
        /// <summary>
        /// Every registrator known to the panel. Both lists are rebuilt from it, so a uid in
        /// SelectedRg that matches nothing here shows in neither list.
        /// </summary>
        private List<Registrator> RgPasList;
        private RemoteCfgTemplateParams mCfgTemplateParams;

        public RgSelectedLoggersPanel()
        {
            InitializeComponent();
            // Only the caption label gets the application font; the lists and grid keep their own.
            Settings.UpdateControlsFont(new System.Windows.Forms.Control[] { mCtlLabel });
            SetStyle();
        }

        /// <summary>
        /// Заполнить панель.
        /// </summary>
        /// <param name="rgPasList">Все регистраторы (GUID, Модель)</param>
        /// <param name="cfgTemplateParams">Вывернутая информация по шаблону конфигурации</param>
        public void FillUI(Registrator[] rgPasList, RemoteCfgTemplateParams cfgTemplateParams)
        {
            mCfgTemplateParams = cfgTemplateParams;

            SelectedRg = cfgTemplateParams.SelectedRg;
            
            mCtlRgListAll.Caption = "Доступные:";
            mCtlRgListSelected.Caption = "Выбранные:";

            // The same device-type filter goes to both lists, so the two sides always show the
            // same kind of device.
            FiltersTypeDevice brd = cfgTemplateParams.IsModem ? FiltersTypeDevice.ModemType : FiltersTypeDevice.LoggerType;
            mCtlRgListAll.SetFiltersTypeDevice(brd);
            mCtlRgListSelected.SetFiltersTypeDevice(brd);

            // A null array becomes an empty list, which leaves both lists empty instead of failing
            // in the queries below.
            RgPasList = rgPasList?.ToList() ?? new List<Registrator>();

            //Доступные
            mCtlRgListAll.RgList = RgPasList
                .Where(x => !SelectedRg.Contains(x.mPassport.uid))
                .ToList();

            //Выбранные
            mCtlRgListSelected.RgList = RgPasList
                .Where(x => SelectedRg.Contains(x.mPassport.uid))
                .ToList();

            mCtlRgListAll.FillUI();
            mCtlRgListSelected.FillUI();

            SelectedParamsGridViewFill();
        }

        /// <summary>
        /// заполнить панель выбранных настроек.
        /// </summary>
        private void SelectedParamsGridViewFill()
        {
            if (mCfgTemplateParams == null)
            {
                return;
            }

            // FirstDisplayedScrollingRowIndex is -1 when no row is shown. The scroll position and
            // the selected row are saved so they can be restored after the rows are cleared.
            int firstSelecredRow = mCtlSelectedParamsGridView.FirstDisplayedScrollingRowIndex;
            int selectedRow      = mCtlSelectedParamsGridView.SelectedRows.Count > 0 ? mCtlSelectedParamsGridView.SelectedRows[0].Index : -1;

            mCtlSelectedParamsGridView.Rows.Clear();
            // Parameters marked UserRemove are left out and the rest are ordered by Index. The
            // values added per row follow the column order ColDel, ColKey, ColName, ColValue.
            foreach (var param in mCfgTemplateParams.Params.Where(x => x.Value.State != TypeUserChangeState.UserRemove).OrderBy(x => x.Value.Index))
            {
                mCtlSelectedParamsGridView.Rows.Add(Properties.Resources.close, param.Key, param.Value.StrName, param.Value.StrValue);
            }

            if (firstSelecredRow > -1 && mCtlSelectedParamsGridView.Rows.Count > 0)
            {
                // The restored position is clamped to the new row count. Example: 10 rows with the
                // first shown at 5 and row 9 selected; after one row goes away there are 9 rows,
                // so the first shown stays at min(5, 8) = 5 and the last row, 8, is selected.
                mCtlSelectedParamsGridView.FirstDisplayedScrollingRowIndex = Math.Min(firstSelecredRow, mCtlSelectedParamsGridView.Rows.Count - 1);
                if (selectedRow > -1)
                {
                    if (selectedRow < (mCtlSelectedParamsGridView.Rows.Count - 1))
                    {
                        mCtlSelectedParamsGridView.Rows[selectedRow].Selected = true;
                    }
                    else
                    {
                        mCtlSelectedParamsGridView.Rows[mCtlSelectedParamsGridView.Rows.Count - 1].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Проверить заполнение панели + внести данные в обект шаблона.
        /// </summary>
        public bool VerifyAndSet()
        {
            // Returns true without checking anything. Collapsing the panel calls it.
            return true;
        }

        #region Колапсируемость панели

        public bool Collapsed
        {
            get
            {
                return mCollapsed;
            }
            set
            {
                if (mCollapsed != value)
                {
                    mCollapsed = value;

                    // Collapsed height is the bottom of the caption panel, 0 + 28 = 28. The
                    // expanded height of 620 matches the size set in InitializeComponent.
                    this.Height = mCollapsed ? RgSelectedLoggersCaptionPanel.Top + RgSelectedLoggersCaptionPanel.Height : 620;
                    if (mCollapsed)
                    {
                        VerifyAndSet();
                    }
                    else
                    {
                        // The grid is rebuilt on expand so it shows parameter states changed while
                        // the panel was collapsed.
                        SelectedParamsGridViewFill();
                    }
                    SetCaptionStyle();

                    // Сообщить об изменении.
                    CollapseChanged?.Invoke(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Starts false, so the panel opens expanded.
        /// </summary>
        bool mCollapsed = false;

        public event EventHandler<EventArgs> CollapseChanged;

        private void mCtlCollapse_Click(object sender, EventArgs e)
        {
            Collapsed = !Collapsed;
        }

        #endregion

        #region Управление всем списком выбранных регистраторов

        private void btnAddItems_Click(object sender, EventArgs e)
        {
            //Добавить выбранный регистратор в список выбранных регистраторов для шаблона.
            List<string> tmpSelectedRg = mCtlRgListAll.GetCheckedItems();
            if ((tmpSelectedRg?.Count ?? 0) == 0)
            {
                return;
            }

            // Checked uids are matched against the filtered list, so checked registrators hidden
            // by the current filter are not moved.
            List<Registrator> filteredRgList = mCtlRgListAll.GetFilteredRgList()
                .Where(x => tmpSelectedRg.Contains(x.mPassport.uid))
                .ToList();
            if (filteredRgList.Count == 0)
            {
                return;
            }

            SelectedRg.AddRange(filteredRgList.Select(x => x.mPassport.uid).ToList());
            // Both sides are recomputed from RgPasList rather than moved item by item, which keeps
            // the two lists disjoint.
            mCtlRgListAll.RgList = RgPasList
                .Where(x => !SelectedRg.Contains(x.mPassport.uid))
                .ToList();
            mCtlRgListSelected.RgList = RgPasList
                .Where(x => SelectedRg.Contains(x.mPassport.uid))
                .ToList();

            mCtlRgListAll.FillUI();
            mCtlRgListSelected.FillUI();
        }

        private void btnAddAllItems_Click(object sender, EventArgs e)
        {
            if (mCtlRgListAll.GetFilteredRgList().Count == 0)
            {
                return;
            }

            // Moves every registrator that the available list currently shows after filtering.
            SelectedRg.AddRange(mCtlRgListAll.GetFilteredRgList().Select(x => x.mPassport.uid).ToList());
            mCtlRgListAll.RgList = RgPasList
                .Where(x => !SelectedRg.Contains(x.mPassport.uid))
                .ToList();
            mCtlRgListSelected.RgList = RgPasList
                .Where(x => SelectedRg.Contains(x.mPassport.uid))
                .ToList();

            mCtlRgListAll.FillUI();
            mCtlRgListSelected.FillUI();
        }

        private void btnRemoveAllItems_Click(object sender, EventArgs e)
        {
            if (mCtlRgListSelected.GetFilteredRgList().Count == 0)
            {
                return;
            }

            var listRemove = mCtlRgListSelected.GetFilteredRgList().Select(x => x.mPassport.uid).ToList();
            foreach (var item in listRemove)
            {
                // List.Remove drops only the first matching uid.
                SelectedRg.Remove(item);
            }

            mCtlRgListAll.RgList = RgPasList
                .Where(x => !SelectedRg.Contains(x.mPassport.uid))
                .ToList();
            mCtlRgListSelected.RgList = RgPasList
                .Where(x => SelectedRg.Contains(x.mPassport.uid))
                .ToList();

            mCtlRgListAll.FillUI();
            mCtlRgListSelected.FillUI();

        }

        private void btnRemoveItems_Click(object sender, EventArgs e)
        {
            //Удалить выбранный регистратор из списка выбранных регистраторов для шаблона.
            List<string> tmpSelectedRg = mCtlRgListSelected.GetCheckedItems();
            if ((tmpSelectedRg?.Count ?? 0) == 0)
            {
                return;
            }

            List<Registrator> filteredRgList = mCtlRgListSelected.GetFilteredRgList()
                .Where(x => tmpSelectedRg.Contains(x.mPassport.uid))
                .ToList();
            if (filteredRgList.Count == 0)
            {
                return;
            }

            // Only checked registrators that the selected list's filter still shows are removed
            // from SelectedRg.
            var listRemove = filteredRgList.Select(x => x.mPassport.uid).ToList();
            foreach (var item in listRemove)
            {
                SelectedRg.Remove(item);
            }

            mCtlRgListAll.RgList = RgPasList
                .Where(x => !SelectedRg.Contains(x.mPassport.uid))
                .ToList();
            mCtlRgListSelected.RgList = RgPasList
                .Where(x => SelectedRg.Contains(x.mPassport.uid))
                .ToList();

            mCtlRgListSelected.FillUI();
            mCtlRgListAll.FillUI();
        }

        #endregion

        private void mCtlSelectedParamsGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the image column at index 0 reacts, and RowIndex -1, the header row, is
            // ignored.
            if (e.ColumnIndex != 0 || e.RowIndex < 0)
            {
                return;
            }

            // The key comes from the hidden ColKey cell and is checked against Params before the
            // state is changed.
            var nameParam = mCtlSelectedParamsGridView.Rows[e.RowIndex].Cells["ColKey"].Value.ToString();
            if (mCfgTemplateParams.Params.ContainsKey(nameParam))
            {
                mCfgTemplateParams.ChangeState(null, nameParam, mCfgTemplateParams.Params[nameParam], RemoteCfgTemplateParams.TypeChangeState.Click);
                // After the rebuild, a parameter whose state is now UserRemove no longer appears
                // in the grid.
                SelectedParamsGridViewFill();
                this.TemplateUIChanged?.Invoke();
            }
        }

        #region Стилизация

        private void SetStyle()
        {
            FactoryStylized.ControlEvent(btnAddItems);
            FactoryStylized.ControlEvent(btnAddAllItems);
            FactoryStylized.ControlEvent(btnRemoveItems);
            FactoryStylized.ControlEvent(btnRemoveAllItems);

            SetCaptionStyle();
        }

        private void SetCaptionStyle()
        {
            // Collapsed draws the caption in the disabled colours, expanded in the normal ones.
            // Collapsed calls this after every change.
            FactoryStylized.SetControlColor(RgSelectedLoggersCaptionPanel, ObjectStyleEnum.caption_level1, Collapsed
                ? TypeControlEvent.Disabled
                : TypeControlEvent.None);
        }

        #endregion
    }
}
