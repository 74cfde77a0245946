/*
 * Handles the device list on the main form: creating, copying and opening device and template
 * configurations, moving devices between groups by drag and drop or with the inline editor,
 * filtering and sorting the list, and sending commands to the modem. Most create paths follow one
 * pattern. Form_CreateLogger supplies a Uin, the database or template store is checked for it, and
 * a RegistratorListViewItem is shown through ShowConfigForm with UploadConfig as its callback.
 * Device commands are MuxFrames packed by ProgramModel's protocol and written to the connector it
 * hands out. Reads first go through LoadBlockPrepare, which records mLoadBlockOperation, resets
 * the progress controls and can arm mBtTimer. mRegFilter holds the applied filter text, mFiltered
 * keeps the items the filter hid, and mConnectedItem decides which menu actions are enabled.
 */
using brilavio.Connector;
using brilavio.Controls;
using brilavio.Controls.RegSettings;
using ConversionExtensions;
using RegSettings = brilavio.Controls.RegSettings;
using Newtonsoft.Json;
using Protocol;
using Protocol.Frame.Mux;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using Timer = System.Timers.Timer;
using Util;

namespace brilavio
{
    partial class Form_Main : IModelObserver<ConfigManipulation>, IObserver
    {
        /// <summary>
        /// Creates a new device entry from the selected list item under a Uin chosen in
        /// Form_CreateLogger; isVirtual is passed on to that dialog. If the database has no device
        /// with that Uin, the copy takes the source's passport, its four Id fields, its connectors
        /// and its config, then gets the new Uin and an empty name. If the Uin already exists, the
        /// user may open that stored device instead, and its form gets no config or connectors.
        /// </summary>
        private void CreateRgCopy(bool isVirtual)
        {
            Form_CreateLogger logger = new Form_CreateLogger();
            logger.Init(false, null, false, isVirtual);
            logger.ShowDialog();

            // A null Uin means the dialog returned no Uin, and nothing further happens.
            if (logger.Uin != null)
            {
                Registrator rg = null;

                // Null and an empty array both count as "not found" for this Uin.
                Registrator[] rgFind = Singleton<DataBaseOperator>.Instance.GetRg(
                            logger.Uin,
                            false,
                            false);

                if (rgFind == null || rgFind.Length == 0)
                {
                    // The source is the first selected item. Its connectors and config are read
                    // from the database by the source's own uid, not by the new Uin.
                    RegistratorListViewItem item = (RegistratorListViewItem)mCtlRgList.SelectedItems[0];
                    Registrator.RgConnector[] connectors = Singleton<DataBaseOperator>.Instance.GetRgConnectors(item.Rg.mPassport.uid);
                    RegSettings.RgConfig config = Singleton<DataBaseOperator>.Instance.GetRgConfig(item.Rg.mPassport.uid);

                    // RgPassport is a struct, so the copy gets its own passport. Setting uid and
                    // name below leaves the selected item's passport as it is.
                    rg = new Registrator(RemoteCfgTemplateTypeDevice.None) { mPassport = item.Rg.mPassport, mCSD = logger.CSD };

                    // The Id fields are copied so the new entry starts with the same values as its
                    // source; RgOpenCfg and ArcLoadFile fill these fields with a firmware name and
                    // a number.
                    rg.IdNcfg = item.Rg.IdNcfg;
                    rg.IdNdev = item.Rg.IdNdev;
                    rg.IdScfg = item.Rg.IdScfg;
                    rg.IdSdev = item.Rg.IdSdev;

                    rg.mPassport.uid = logger.Uin;
                    rg.mPassport.name = "";

                    RegistratorListViewItem newItem = new RegistratorListViewItem(rg);
                    // The new item is not added to mCtlRgList here; it only carries the
                    // Registrator into its configuration form.
                    newItem.ShowConfigForm(config, connectors, null, mConnectedItem, UploadConfig, DataBaseOperator.DBConnectionMode, tableColumnsFull);
                }
                else
                {
                    // If GetRg returns several devices, only the first one is used.
                    rg = rgFind[0];
                    if (FormMessageBox.Show(
                        $"ID = {rg.mPassport.uid} уже существует.\r\nОткрыть для редактирования?",
                        FormMessageBoxButtons.YesNo).Result == DialogResult.No)
                    {
                        return;
                    }

                    RegistratorListViewItem newItem = new RegistratorListViewItem(rg);
                    newItem.ShowConfigForm(null, null, null, mConnectedItem, UploadConfig, DataBaseOperator.DBConnectionMode, tableColumnsFull);
                }
            }
        }

        /// <summary>
        /// Applies the template rgSrc to the connected device's Registrator and uploads the result;
        /// with no connected device it does nothing.
        /// </summary>
        private void LoadTemplateToDev(Registrator rgSrc)
        {
            if (mConnectedItem != null)
            {
                Form_RgConfiguration.CreateConfigFromTemplate(rgSrc, mConnectedItem.Rg);
                UploadConfig(true);
            }
        }

        /// <summary>
        /// Copies the template rgSrc to a new template Uin. The dialog starts in template mode with
        /// a preset CSD pattern and the modem flag that RgConfig.IsModem derives from the source
        /// uid. The copy keeps the source's passport, Id fields and TemplateItem flag, takes the
        /// dialog's Uin and name, and opens with the source config from the template folder. An
        /// existing template Uin can be opened for editing instead.
        /// </summary>
        private void CreateTemplateCopy(Registrator rgSrc)
        {
            Form_CreateLogger logger = new Form_CreateLogger();
            bool bModem = RegSettings.RgConfig.IsModem(rgSrc.mPassport.uid);
            // The pattern keeps characters 0 to 4 and 11 of the source uid, each preceded by a
            // backslash, and fixes the rest to literal X and 00 runs. For example, a uid starting
            // "12345" with '9' at index 11 gives >\1\2\3 \4\5    \X\X\X\X00    \9\X. The uid needs
            // at least 12 characters for this indexing.
            string CSD = $">\\{rgSrc.mPassport.uid[0]}\\{rgSrc.mPassport.uid[1]}\\{rgSrc.mPassport.uid[2]} \\{rgSrc.mPassport.uid[3]}\\{rgSrc.mPassport.uid[4]}" +
                "    \\X\\X\\X\\X00    " +
                $"\\{rgSrc.mPassport.uid[11]}\\X";
            logger.Init(true, CSD, bModem, false);
            logger.ShowDialog();

            if (logger.Uin != null)
            {
                Registrator templateRG = null;
                // Templates are looked up through Form_RgConfiguration, not through the database
                // used for device copies.
                bool isExistTemplateItem = Form_RgConfiguration.ExistTemplateItem(logger.Uin);
                if (isExistTemplateItem == false)
                {
                    // The source config is read from GlobalParam.TemplatePath by the source uid
                    // and handed to the new template's form.
                    RegSettings.RgConfig config = Form_RgConfiguration.GetConfigFromFile(GlobalParam.TemplatePath, rgSrc.mPassport.uid);

                    // As in CreateRgCopy, the passport is copied from rgSrc, so the uid and name
                    // writes below leave rgSrc as it is.
                    templateRG = new Registrator(RemoteCfgTemplateTypeDevice.None) { mPassport = rgSrc.mPassport, mCSD = logger.CSD };

                    templateRG.IdNcfg = rgSrc.IdNcfg;
                    templateRG.IdNdev = rgSrc.IdNdev;
                    templateRG.IdScfg = rgSrc.IdScfg;
                    templateRG.IdSdev = rgSrc.IdSdev;
                    templateRG.mPassport.uid = logger.Uin;
                    templateRG.mPassport.name = logger.DevName;
                    // Copying TemplateItem keeps the new entry marked as a template, which also
                    // gives it the leading 0 in GetSortedValue's key.
                    templateRG.TemplateItem = rgSrc.TemplateItem;

                    RegistratorListViewItem newItem = new RegistratorListViewItem(templateRG);
                    newItem.ShowConfigForm(config, null, null, mConnectedItem, UploadConfig, DataBaseOperator.DBConnectionMode, tableColumnsFull);
                }
                else
                {
                    if (FormMessageBox.Show(
                        $"ID = {logger.Uin} уже существует.\r\nОткрыть для редактирования?",
                        FormMessageBoxButtons.YesNo).Result == DialogResult.No)
                    {
                        return;
                    }

                    templateRG = Form_RgConfiguration.GetTemplateItem(logger.Uin);
                    // GetTemplateItem can return null, and then no form opens.
                    if (templateRG == null) return;

                    RegistratorListViewItem newItem = new RegistratorListViewItem(templateRG);
                    newItem.ShowConfigForm(null, null, null, mConnectedItem, UploadConfig, DataBaseOperator.DBConnectionMode, tableColumnsFull);
                }
            }
        }

        /// <summary>
        /// Starts a move drag that carries the dragged list item; mCtlRegList_DragDrop reads it
        /// back by the RegistratorListViewItem type.
        /// </summary>
        private void mCtlRegList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DoDragDrop(e.Item, DragDropEffects.Move);
        }
        private void mCtlRegList_DragEnter(object sender, DragEventArgs e)
        {
            // Only RegistratorListViewItem data sets the Move effect; any other data leaves the
            // effect unchanged.
            if (e.Data.GetDataPresent(typeof(RegistratorListViewItem)))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Moves the dropped device into the group at the cursor and reloads the list if ToGroup
        /// reports a change. The group is found in this order: the group of the item under the
        /// cursor, then the name GetGroupName returns for the drop point, then an estimate from the
        /// scroll position and item positions. If all of these fail, the default group name is
        /// kept.
        /// </summary>
        private void mCtlRegList_DragDrop(object sender, DragEventArgs e)
        {
            // With fewer than two groups the drop is ignored.
            if (mCtlRgList.Groups.Count < 2) return;

            string newGroup = "Общая группа";

            // DragEventArgs carries screen coordinates, so they are converted to list client
            // coordinates before GetItemAt.
            Point pnt = mCtlRgList.PointToClient(new Point(e.X, e.Y));
            ListViewItem item = mCtlRgList.GetItemAt(pnt.X, pnt.Y);
            if (item != null)
            {
                newGroup = item.Group.Name;
            }
            else
            {
                string groupName = mCtlRgList.GetGroupName(new Point(e.X, e.Y));
                if (groupName != null)
                {
                    newGroup = groupName;
                }
                else
                {
                    // Position - смещение начала списка от верха списочного компонента в точках

                    ScrollInfo.SCROLLINFO si = new ScrollInfo.SCROLLINFO();
                    // cbSize must hold the structure size before GetScrollInfo fills the
                    // structure.
                    si.cbSize = Marshal.SizeOf(si);
                    si.fMask = (ScrollInfo.SIF)23;
                    ScrollInfo.GetScrollInfo(mCtlRgList.Handle, 1, ref si);

                    // Groups are scanned from last to first. The first group whose first item,
                    // shifted up by si.nPos and by 26 more points, starts at or above the drop
                    // point wins. Example: with nPos 0 and first items at Y 40 and 300, a drop at
                    // Y 280 picks the second group (280 >= 274), and a drop at Y 100 picks the
                    // first (100 >= 14). Groups whose first item has Y 0 or less are skipped.
                    for (int n = mCtlRgList.Groups.Count - 1; n >= 0; n--)
                    {
                        if (mCtlRgList.Groups[n].Items[0].Position.Y > 0 && pnt.Y >= mCtlRgList.Groups[n].Items[0].Position.Y - si.nPos - 26)
                        {
                            newGroup = mCtlRgList.Groups[n].Name;
                            break;
                        }
                    }
                }
            }

            // The moved item comes from the drag data, not from the selection, so only that one
            // item changes group.
            RegistratorListViewItem draggedItem = (RegistratorListViewItem)e.Data.GetData(typeof(RegistratorListViewItem));
            if (ToGroup(draggedItem, newGroup))
            {
                Reload(false, false);
            }
        }

        /// <summary>
        /// Handles keys in the inline editor, which has two modes told apart by btnFilter.Visible.
        /// In filter mode each key restarts mEditorTimer, and Return applies the filter at once
        /// while leaving the editor open. Otherwise Return moves every selected item whose group
        /// differs from the typed text into that group. Escape in either mode, or Return outside
        /// filter mode, hides the editor, and the list reloads once if any move changed something.
        /// </summary>
        private void mCtlEdit_KeyDown(object sender, KeyEventArgs e)
        {
            bool needHide = false;
            bool changes = false;

            // Stop then Start restarts the countdown, so EditorTimerElapsed fires only after the
            // keys pause for a full interval.
            if (btnFilter.Visible)
            {
                mEditorTimer.Stop();
                mEditorTimer.Start();
            }

            if (e.KeyCode == Keys.Return)
            {
                if (btnFilter.Visible)
                {
                    // Stopping the pending timer keeps the filter from being applied a second time
                    // by EditorTimerElapsed.
                    mEditorTimer.Stop();
                    RefreshFilteredItems();
                    return;
                }

                string group = mCtlEditVal.Text;
                foreach (RegistratorListViewItem item in mCtlRgList.SelectedItems)
                {
                    if (!group.Equals(item.Rg.mPassport.group))
                    {
                        // Results are ORed into changes so a single Reload covers all moved items.
                        changes |= ToGroup(item, group);
                    }
                }
                needHide = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                needHide = true;
            }

            if (needHide)
            {
                mEditorTimer.Stop();
                // The text goes back to mRegFilter, the filter text FilteredLogger last stored, so
                // unapplied typing is dropped.
                mCtlEditVal.Text = mRegFilter;
                mCtlEdit.Visible = false;
                btnFilter.Visible = true;
                mCtlRgList.Focus();
            }

            if (changes)
            {
                Reload(false, false);
            }
        }
        /// <summary>
        /// Runs once after a typing pause; the timer is stopped first so it does not fire again
        /// before the filter is rebuilt.
        /// </summary>
        private void EditorTimerElapsed(object sender, EventArgs e)
        {
            mEditorTimer.Stop();
            RefreshFilteredItems();
        }

        /// <summary>
        /// Orders devices for display. Each device is wrapped in a SortedRg with GetSortedValue
        /// keys for its name and group. In grouped view the group key always sorts ascending, and
        /// the column named by TableColSortName follows in the chosen direction; ungrouped view
        /// sorts by that column alone. LINQ ordering is stable, so equal keys keep the input order.
        /// </summary>
        private List<Registrator> SortedLogger(List<Registrator> rgItems)
        {
            List<SortedRg> rgsForSort = new List<SortedRg>();
            foreach (Registrator rg in rgItems)
            {
                rgsForSort.Add(new SortedRg()
                {
                    Rg = rg,
                    SortedNameRg = GetSortedValue(rg.mPassport.name, rg.TemplateItem, rg.cfgTemplateParams?.IsRemoteCfgTemplate ?? false),
                    SortedNameGroup = GetSortedValue(rg.mPassport.group, false, false)
                });
            }

            List<Registrator> sortRgs;
            if (TableColSortType == ColSortTypeEnum.Desc)
                sortRgs = mCtlRgList.ShowGroups ?
                    rgsForSort.OrderBy(x => x.SortedNameGroup).ThenByDescending(x => x.GetParam(TableColSortName)).Select(x => x.Rg).ToList() :
                    rgsForSort.OrderByDescending(x => x.GetParam(TableColSortName)).Select(x => x.Rg).ToList();
            else
                sortRgs = mCtlRgList.ShowGroups ?
                    rgsForSort.OrderBy(x => x.SortedNameGroup).ThenBy(x => x.GetParam(TableColSortName)).Select(x => x.Rg).ToList() :
                    rgsForSort.OrderBy(x => x.GetParam(TableColSortName)).Select(x => x.Rg).ToList();

            return sortRgs;
        }
        /// <summary>
        /// Builds a sort key from a two-digit prefix followed by "_" and the value. The first digit
        /// is 0 for a template, 1 for a remote template (this wins if both flags are set) and 2
        /// otherwise. The second digit is 1, 2 or 3 for the first of NumPattern, CyrPattern and
        /// LatPattern that matches, or 4 if none does. Example: a plain device "Abc" that only
        /// LatPattern matches gives "23_Abc". Group keys always start with 2.
        /// </summary>
        private string GetSortedValue(string value, bool isTemplate, bool isRemoteTemplate)
        {
            string key = "2";
            if (isTemplate) key = "0";
            if (isRemoteTemplate) key = "1";
            if (Regex.IsMatch(value, NumPattern))
            { return $"{key}{1}_{value}"; }
            else if (Regex.IsMatch(value, CyrPattern))
            { return $"{key}{2}_{value}"; }
            else if (Regex.IsMatch(value, LatPattern))
            { return $"{key}{3}_{value}"; }
            else
            { return $"{key}{4}_{value}"; }
        }
        /// <summary>
        /// Fills mCtlRgList from rgItems in the given order. Each device gets a list item with
        /// sub-items for the visible columns of tableColumnsFull, and
        /// FiltersLogger.CheckLoggerOnFilter decides whether it is shown or kept in mFiltered. The
        /// editor text is stored in mRegFilter first, so the check and later editor resets use the
        /// same text.
        /// </summary>
        private void FilteredLogger(List<Registrator> rgItems, bool ShowGroups)
        {
            mRegFilter = mCtlEditVal.Text;
            foreach (Registrator rgSort in rgItems)
            {
                RegistratorListViewItem rg = new RegistratorListViewItem(rgSort);
                rg.UseItemStyleForSubItems = false;
                var subItems = tableColumnsFull.Where(x => x.Value.Visible).Select(x => x.Key).ToList();
                rg.SetSubItems(subItems);

                if (FiltersLogger.CheckLoggerOnFilter(rgSort, Settings.filtersLogger, ShowGroups, mRegFilter, mConnectedItem))
                {
                    AddRgToList(rg);

                    // When the NumPP column is visible, the second sub-item gets the list count
                    // right after the add, numbering shown items 1, 2, 3; hidden items get no
                    // number.
                    if (subItems.Contains("NumPP"))
                    rg.SubItems[1].Text = mCtlRgList.Items.Count.ToString();
                }
                else
                {
                    // Hidden items are kept in mFiltered, so ArcLoadFile can still find a device
                    // by uid while the filter hides it.
                    mFiltered.Add(rg);
                }
            }
        }
        /// <summary>
        /// Leaving the editor cancels it like Escape: the timer stops, unapplied text is dropped
        /// and btnFilter returns, but focus does not move.
        /// </summary>
        private void mCtlEditVal_Leave(object sender, EventArgs e)
        {
            mEditorTimer.Stop();
            mCtlEditVal.Text = mRegFilter;
            mCtlEdit.Visible = false;
            btnFilter.Visible = true;
        }

        /// <summary>
        /// Sets the menu state each time the menu opens. Creating a device is enabled only with no
        /// connected device, and reading a config only with one. Template and virtual creation need
        /// the database connection. The two info items appear only while a hide flag equals 1, and
        /// clicking them resets the flags. The collapse, expand and toolStripMenuItem2 items appear
        /// only in grouped view.
        /// </summary>
        private void mRgListContextMenu_Opening(object sender, CancelEventArgs e)
        {
            bool bUploading = mConnectedItem != null && mConnectedItem.ListView == null && mConnectedItem.CfgForm == null;

            mCtlMiRgCreate.Enabled = (mConnectedItem == null);
            mCtlMiRgReadCfg.Enabled = (mConnectedItem != null);
            mCtlMiRgOpenCfg.Enabled = true;

            mCtlMiTemplateGroupLoggerCreate.Enabled = DataBaseOperator.DBConnectionMode;
            mCtlMiTemplateGroupModemCreate.Enabled = DataBaseOperator.DBConnectionMode;

            mCtlVirtualCreate.Enabled = DataBaseOperator.DBConnectionMode;

            mCtlInfoShowVersionAll.Visible = Settings.InfoViewNoShowVersionAll == 1 ||
                                            Settings.DeviceSetts.Any(x => x.Value.InfoViewNoShowVersion == 1);
            mCtlInfoShowDB.Visible = !Settings.Manufacture && Settings.InfoViewNoShowDB == 1 &&
                                    !DataBaseOperator.DBConnectionMode;
            mCtlCollapseAll.Visible =
            mCtlExpandAll.Visible =
            toolStripMenuItem2.Visible = mCtlRgList.ShowGroups;
        }

        /// <summary>
        /// Routes context menu clicks by comparing sender with each menu item; a sender that
        /// matches none of them does nothing.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == mCtlMiRgCreate)
            {
                RgCreateCfg(false);
            }
            else if (sender == mCtlVirtualCreate)
            {
                RgCreateCfg(true);
            }
            else if (sender == mCtlMiRgReadCfg)
            {
                RgReadCfg();
            }
            else if (sender == mCtlMiRgOpenCfg)
            {
                RgOpenCfg();
            }
            else if (sender == mCtlMiTemplateGroupLoggerCreate)
            {
                TemplateCreate(RemoteCfgTemplateTypeDevice.Logger);
            }
            else if (sender == mCtlMiTemplateGroupModemCreate)
            {
                TemplateCreate(RemoteCfgTemplateTypeDevice.Modem);
            }
            else if (sender == mCtlTemplateLoggerCreate)
            {
                RgCreateTemplateItem(false);
            }
            else if (sender == mCtlTemplateModemCreate)
            {
                RgCreateTemplateItem(true);
            }
            else if (sender == mCtlMiRefresh)
            {
                Reload(false, true);
            }
            else if(sender == mCtlInfoShowVersionAll)
            {
                // Setting the global flag and every device flag to 0 removes the condition that
                // makes mCtlInfoShowVersionAll visible.
                Settings.InfoViewNoShowVersionAll = 0;
                foreach (var set in Settings.DeviceSetts)
                    set.Value.InfoViewNoShowVersion = 0;
            }
            else if(sender == mCtlInfoShowDB)
            {
                Settings.InfoViewNoShowDB = 0;
            }
            else if(sender == mCtlCollapseAll)
            {
                mCtlRgList.ChangeAllGroupState(Custom_UC.GroupState.COLLAPSED);
            }
            else if(sender == mCtlExpandAll)
            {
                mCtlRgList.ChangeAllGroupState(Custom_UC.GroupState.EXPANDED);
            }
        }

        /// <summary>
        /// Creates a new device, or opens an existing one, by the Uin from Form_CreateLogger. The
        /// missing-database notice is shown first but does not stop the dialog. An unknown Uin gets
        /// a default passport that carries only that Uin; a known Uin opens the stored device once
        /// the user agrees.
        /// </summary>
        private void RgCreateCfg(bool isVirtual)
        {
            if (!Settings.Manufacture && !DataBaseOperator.DBConnectionMode && Settings.InfoViewNoShowDB == 0)
            { ShowMessageWithNoDatabase(); }

            Form_CreateLogger logger = new Form_CreateLogger();
            logger.Init(false, null, false, isVirtual);
            logger.ShowDialog();

            if (logger.Uin != null)
            {
                Registrator rg = null;

                Registrator[] rgFind = Singleton<DataBaseOperator>.Instance.GetRg(
                            logger.Uin,
                            false,
                            false);

                if (rgFind == null || rgFind.Length == 0)
                {
                    Registrator.RgPassport passport = new Registrator.RgPassport();
                    passport.Default();
                    passport.uid = logger.Uin;
                    rg = new Registrator(passport, RemoteCfgTemplateTypeDevice.None, null)
                    { mCSD = logger.CSD, TemplateItem = false };
                }
                else
                {
                    if (FormMessageBox.Show(
                        $"ID = {logger.Uin} уже существует.\r\nОткрыть для редактирования?",
                        FormMessageBoxButtons.YesNo).Result == DialogResult.No)
                    {
                        return;
                    }

                    rg = rgFind[0];
                }

                RegistratorListViewItem newItem = new RegistratorListViewItem(rg);
                newItem.ShowConfigForm(null, null, null, mConnectedItem, UploadConfig, DataBaseOperator.DBConnectionMode, tableColumnsFull);
            }
        }

        /// <summary>
        /// Creates a template entry by Uin, using the dialog in template mode with the given modem
        /// flag, or opens the stored template if that Uin exists. A new template gets default
        /// passport values, the dialog's name and -2 for both storage durations, as TemplateCreate
        /// also sets.
        /// </summary>
        private void RgCreateTemplateItem(bool isModem)
        {
            Form_CreateLogger logger = new Form_CreateLogger();
            logger.Init(true, null, isModem, false);
            logger.ShowDialog();

            if (logger.Uin != null)
            {
                Registrator rg = null;
                bool isExistTemplateItem = Form_RgConfiguration.ExistTemplateItem(logger.Uin);
                if (isExistTemplateItem == false)
                {
                    Registrator.RgPassport passport = new Registrator.RgPassport();
                    passport.Default();
                    passport.ArcServiceStorageDuration = -2;
                    passport.DbCntResultStorageDuration = -2;
                    passport.uid = logger.Uin;
                    passport.name = logger.DevName;
                    rg = new Registrator(passport, RemoteCfgTemplateTypeDevice.None, null)
                    {
                        mCSD = logger.CSD,
                        TemplateItem = true,
                    };
                }
                else
                {
                    if (FormMessageBox.Show(
                        $"ID = {logger.Uin} уже существует.\r\nОткрыть для редактирования?",
                        FormMessageBoxButtons.YesNo).Result == DialogResult.No)
                    {
                        return;
                    }

                    rg = Form_RgConfiguration.GetTemplateItem(logger.Uin);
                }

                RegistratorListViewItem newItem = new RegistratorListViewItem(rg);
                newItem.ShowConfigForm(null, null, null, mConnectedItem, UploadConfig, DataBaseOperator.DBConnectionMode, tableColumnsFull);
            }
        }

        /// <summary>
        /// Asks the connected device for its configuration. LoadBlockPrepare runs before the write,
        /// so mLoadBlockOperation, the progress bars and the timeout are in place when a reply can
        /// arrive.
        /// </summary>
        private void RgReadCfg()
        {
            if (!Settings.Manufacture && !DataBaseOperator.DBConnectionMode && Settings.InfoViewNoShowDB == 0)
            { ShowMessageWithNoDatabase(); }
            if (mConnectedItem != null)
            {
                MuxFrame frame = CfgReqFrame.Create();
                LoadBlockPrepare(true, LoadBlockOperation.dLoadConfig);
                ProgramModel model = Singleton<ProgramModel>.Instance;
                IConnector connector = model.TakeConnector();
                // TakeConnector may return null, and then the frame is not written.
                if (connector != null) connector.Write(model.Protocol.ToPacket(frame));
            }
        }

        /// <summary>
        /// Opens a configuration file from GlobalParam.ConfigPath, whose bytes give the device uid
        /// and the firmware version for RgConfig. With a connected device, the config opens in that
        /// device's form. Otherwise the uid is looked up: a stored device is used with its
        /// connectors, or a new device is built whose Id fields come from the uid bytes. Apply is
        /// allowed only in database mode.
        /// </summary>
        private void RgOpenCfg()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = GlobalParam.ConfigPath;
            openFileDialog.Filter = "All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                RegSettings.RgConfig config = null;
                string uiD = null;
                try
                {
                    byte[] configBytes = File.ReadAllBytes(openFileDialog.FileName);
                    // The file's leading bytes become hex text; its first 13 characters serve as
                    // the uid below.
                    uiD = configBytes.Bin2StrHEX(0, 8);
                    byte fwVer = configBytes.GetFwVersion();
                    config = new RegSettings.RgConfig(configBytes, fwVer);
                }
                catch (Exception ex)
                {
                    // Any failure while reading or parsing is reported with its message and ends
                    // the method, so a partly built config is never shown.
                    FormMessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                    return;
                }

                Registrator.RgConnector[] conns = null;
                if (mConnectedItem != null)
                {
                    // Connectors are read by the connected device's uid, not by the uid taken from
                    // the file.
                    conns = Singleton<DataBaseOperator>.Instance.GetRgConnectors(mConnectedItem.Rg.mPassport.uid);

                    mConnectedItem.ShowConfigForm(config, conns, null, mConnectedItem, UploadConfig, DataBaseOperator.DBConnectionMode, tableColumnsFull);
                    if (mConnectedItem.CfgForm != null) mConnectedItem.CfgForm.AllowApply = DataBaseOperator.DBConnectionMode;
                }
                else
                {
                    Registrator rg = null;
                    string uid = uiD.Substring(0, 13);
                    Registrator[] rgFind = Singleton<DataBaseOperator>.Instance.GetRg(uid, false, false);
                    if (rgFind == null || rgFind.Length == 0)
                    {
                        Registrator.RgPassport passport = new Registrator.RgPassport();
                        passport.Default();
                        passport.uid = uid;
                        rg = new Registrator(passport, RemoteCfgTemplateTypeDevice.None, null);
                        //если не нашли аппарат - определим из uid версию и исполнение
                        byte[] bin = uiD.StrHEX2Bin();
                        // fw takes the low nibble of byte 6 as tens and the high nibble of byte 7
                        // as units, and the low nibble of byte 7 becomes IdNdev. Example: bytes
                        // 0x12 and 0x34 give fw 2*10 + 3 = 23 and IdNdev 4.
                        byte fw = (byte)((bin[6] & 0x0F) * 10 + ((bin[7] & 0xF0) >> 4));
                        string fwName = GlobalParam.GetActualFwName(uid, fw);
                        rg.IdSdev = fwName;
                        rg.IdScfg = fwName;
                        rg.IdNdev = (sbyte)(bin[7] & 0x0F);
                    }
                    else
                    {
                        rg = rgFind[0];
                        conns = Singleton<DataBaseOperator>.Instance.GetRgConnectors(rg.mPassport.uid);
                    }

                    RegistratorListViewItem newItem = new RegistratorListViewItem(rg);
                    newItem.ShowConfigForm(config, conns, null, mConnectedItem, UploadConfig, DataBaseOperator.DBConnectionMode, tableColumnsFull);
                    if (newItem.CfgForm != null) newItem.CfgForm.AllowApply = DataBaseOperator.DBConnectionMode;
                }
            }
        }

        /// <summary>
        /// Imports an archive file through DataBaseOperator.WriteArchive, which reports back
        /// through the callback. "reload" refreshes the list. "up" passes a byte array from which
        /// fw and ncfg are decoded as in RgOpenCfg, and the matching device may have its device Id
        /// fields updated.
        /// </summary>
        private void ArcLoadFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                InitialDirectory = GlobalParam.ArchivePath,
                Filter = "All Files (*.*)|*.*",
                FilterIndex = 1,
                RestoreDirectory = true
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Singleton<DataBaseOperator>.Instance.WriteArchive(
                    openFileDialog.FileName,
                    DataBaseOperator.DBConnectionMode,
                    new LoadArcDelegate((op, param) =>
                    {
                        if (op == "reload")
                        {
                            Reload(false, false);
                        }
                        else if (op == "up")
                        {
                            byte[] tmpbytes = (byte[])param;
                            byte fw = (byte)((tmpbytes[6] & 0x0F) * 10 + ((tmpbytes[7] & 0xF0) >> 4));
                            sbyte ncfg = (sbyte)(tmpbytes[7] & 0x0F);
                            string uin = tmpbytes.Bin2StrHEX(0, 0).Substring(0, 13);
                            // Items.Find matches item names against the uin. If nothing is found,
                            // the items hidden in mFiltered are searched by passport uid.
                            ListViewItem[] listItems = mCtlRgList.Items.Find(uin, false);
                            if (listItems.Length == 0)
                                listItems = mFiltered.Where(x => ((RegistratorListViewItem)x).Rg.mPassport.uid.Equals(uin)).ToArray();
                            // Nothing changes when no device, or more than one, matches.
                            if (listItems.Length == 1)
                            {
                                Registrator rg = ((RegistratorListViewItem)listItems[0]).Rg;
                                string fwName = GlobalParam.GetActualFwName(uin, fw);
                                // IdSdev and IdNdev are updated only when the decoded firmware
                                // name and number equal IdScfg and IdNcfg; on a mismatch they keep
                                // their old values.
                                if (rg.IdScfg == fwName && rg.IdNcfg == ncfg)
                                {
                                    rg.IdSdev = fwName;
                                    rg.IdNdev = ncfg;
                                }
                            }
                        }
                    })
                );
            }
        }

        /// <summary>
        /// Opens an empty configuration template of the given type that is not bound to a Uin. Its
        /// form gets CfgStateChanged, which the other callers here leave null, and false where they
        /// pass DBConnectionMode.
        /// </summary>
        void TemplateCreate(RemoteCfgTemplateTypeDevice cfgTemplate)
        {
            Registrator.RgPassport passport = new Registrator.RgPassport();
            passport.Default();
            passport.ArcServiceStorageDuration = -2;
            passport.DbCntResultStorageDuration = -2;
            Registrator rg = new Registrator(passport, cfgTemplate, null);
            RegistratorListViewItem newItem = new RegistratorListViewItem(rg);
            newItem.ShowConfigForm(null, null, CfgStateChanged, mConnectedItem, UploadConfig, false, tableColumnsFull);
        }
        /// <summary>
        /// Builds the time sync frame from UTC corrected by the offset from the SNTP server in
        /// XmlToolModel.SntpServer. Any exception from the client falls back to plain local UTC, so
        /// a frame is still built.
        /// </summary>
        private MuxFrame CreateSyncTimeFrame(bool force)
        {
            DateTime nowtime = DateTime.UtcNow;
            try
            {
                InternetTime.SNTPClient client = new InternetTime.SNTPClient(Singleton<ProgramModel>.Instance.XmlToolModel.SntpServer);
                client.Connect(false);
                // Compute clock offset
                nowtime = DateTime.UtcNow.AddMilliseconds(client.LocalClockOffset);
            }
            catch
            {
                nowtime = DateTime.UtcNow;
            }

            return SyncTimeFrame.Create(force, nowtime);
        }

        /// <summary>
        /// Handles the modem panel buttons; each command has an old button and a New button wired
        /// to the same branch. Branches that produce a frame share one send at the end. The
        /// measuring form, a cancelled archive dialog and a declined erase produce no frame.
        /// </summary>
        private void mCtlMdmButton_Click(object sender, EventArgs e)
        {
            MuxFrame frame = null;
            if (sender == mCtlMdmSyncTime || sender == mCtlMdmSyncTimeNew)
            {
                frame = CreateSyncTimeFrame(true);
            }
            else if (sender == mCtlMdmArcLoad || sender == mCtlMdmArcLoadNew)
            {
                // UserApply is cleared before the dialog opens, so a true left from an earlier run
                // cannot start a read the user did not confirm.
                mArchiveForm.UserApply = false;
                mArchiveForm.ShowDialog();
                Form_Archive.ArchiveReadingParm param = mArchiveForm.ReadingParam;
                if (mArchiveForm.UserApply)
                {
                    frame = ArchReqFrame.Create((byte)param.readMode, param.begTime, param.endTime);
                    LoadBlockPrepare(true, LoadBlockOperation.dLoadArchive);
                }
            }
            else if (sender == mCtlMdmMeasure || sender == mCtlMdmMeasureNew)
            {
                // Only one measuring form is open at a time. The panel stays disabled until the
                // form closes, and is then re-enabled only if a device is still connected.
                if (mMeasuringForm == null)
                {
                    mCtlMdmManagePanel.Enabled = false;
                    mMeasuringForm = new Form_Measuring();
                    mMeasuringForm.Prepare((UidFrame)mUidFrame, mConnectedItem);
                    mMeasuringForm.FormClosed += (_s, _e) =>
                    {
                        mMeasuringForm = null;
                        mCtlMdmManagePanel.Enabled = mConnectedItem != null;
                    };
                    mMeasuringForm.Show();
                }
            }
            else if (sender == mCtlMdmDeferredStart || sender == mCtlMdmDeferredStartNew)
            {
                frame = DeferredStartFrame.Create();
            }
            else if (sender == mCtlMdmArcDeleteNew)
            {
                // Erasing needs a Yes; any other answer leaves frame null, so nothing is sent.
                if (FormMessageBox.Show("Стереть все архивы в устройстве?", FormMessageBoxButtons.YesNo).Result == DialogResult.Yes)
                    frame = EraseFrame.Create(0, IdentFrame.LocalBtId);
            }
            if (frame != null)
            {
                ProgramModel model = Singleton<ProgramModel>.Instance;
                IConnector connector = model.TakeConnector();
                if (connector != null) connector.Write(model.Protocol.ToPacket(frame));
            }
        }

        /// <summary>
        /// Prepares the UI for a block transfer: records op, hides the error icon, resets both
        /// progress bars to 0, may open a progress form and disables the modem panel. With fromMdm
        /// it also arms mBtTimer for 300000 ms (five minutes). When that time runs out,
        /// LoadBlockStop runs and the error icon shows a timeout tooltip.
        /// </summary>
        private void LoadBlockPrepare(bool fromMdm, LoadBlockOperation op)
        {
            mLoadBlockOperation = op;
            mCtlErrImage.Visible = false;
            mCtlMdmProgressBar.Value = 0;
            mCtlMdmProgressBar.Visible = true;
            mCtlMdmProgressBarNew.Value = 0;
            mCtlMdmProgressBarNew.Visible = true;
            CreateProgressFormUpload(op);
            mCtlMdmManagePanel.Enabled = false;
            if (fromMdm)
            {
                mBtTimer.Interval = 300000;
                // Elapsed goes through Invoke so that LoadBlockStop and the control updates run on
                // the form's thread.
                mBtTimer.Elapsed += (t, args) =>
                {
                    Invoke((MethodInvoker)(() =>
                    {
                        LoadBlockStop();
                        mCtlErrImage.Visible = true;
                        mCtlToolTip.SetToolTip(mCtlErrImage, "Превышено время ожидания пакета");
                    }));
                };
                mBtTimer.Start();
            }
        }

        /// <summary>
        /// Opens a progress form for uploads only. Nothing happens in Manufacture mode or while the
        /// new manage panel is hidden. Only uLoadConfig and uLoadFwConfig are handled, each hiding
        /// the new progress bar in favour of the form. The download operations that RgReadCfg and
        /// the archive read pass get no form.
        /// </summary>
        private void CreateProgressFormUpload(LoadBlockOperation op)
        {
            if (Settings.Manufacture)
            {
                return;
            }
            if (!bManagePanelNewVisible) return;

            switch (op)
            {
                case (LoadBlockOperation.uLoadConfig):
                    mCtlMdmProgressBarNew.Visible = false;
                    CreateProgressForm(ProgressState.UploadConfig, "");
                    break;
                case (LoadBlockOperation.uLoadFwConfig):
                    mCtlMdmProgressBarNew.Visible = false;
                    CreateProgressForm(ProgressState.UploadFw, "");
                    break;
            }
        }
    }
}
