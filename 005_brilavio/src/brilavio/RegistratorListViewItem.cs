using System;
using System.Collections.Generic;
using System.Windows.Forms;
using brilavio.Controls.RegSettings;

namespace brilavio
{
    /// <summary>
    /// One device (or template) in the device lists. Its Name is the uid, so the lists find it
    /// with Items.Find(uid). The image follows the state: 0 excluded, 1 included, 2 included with
    /// a config not yet on the device, 3 template (the order of FactoryStylized.GetImages()).
    /// The item owns the device's configuration window while it is open.
    /// </summary>
    public class RegistratorListViewItem : ListViewItem
    {
        private const int ImgExcluded = 0;
        private const int ImgIncluded = 1;
        private const int ImgIncludedNoSync = 2;
        private const int ImgTemplate = 3;

        private List<string> mColumnKeys;
        private bool mCfgAllowApply = true;

        public RegistratorListViewItem(Registrator rg)
        {
            Rg = rg;
            Name = rg.mPassport.uid;
            Text = GetDisplayName();
            RefreshImage();
        }

        public Registrator Rg { get; private set; }

        public Form_RgConfiguration CfgForm { get; private set; }

        public bool Active
        {
            get { return Rg.mPassport.active != 0; }
            set
            {
                Rg.mPassport.active = (byte)(value ? 1 : 0);
                RefreshImage();
            }
        }

        /// <summary>
        /// False while a configuration is being uploaded to the device: the open configuration
        /// window then offers no upload.
        /// </summary>
        public bool CfgAllowApply
        {
            get { return mCfgAllowApply; }
            set
            {
                mCfgAllowApply = value;
                CfgForm?.RefreshUploadState();
            }
        }

        /// <summary>
        /// Opens the configuration window of this device, or brings the open one to the front. cfg
        /// and cons are what was read (from the device or a file); null means the window loads the
        /// last saved ones itself.
        /// </summary>
        public void ShowConfigForm(RgConfig cfg, Registrator.RgConnector[] cons, CfgStateChangedHandler onCfgState,
            RegistratorListViewItem connectedItem, Action<bool> uploadConfig, bool dbMode, Dictionary<string, Form_Main.TableColumns> columns)
        {
            if (CfgForm != null && !CfgForm.IsDisposed)
            {
                if (cfg == null)
                {
                    CfgForm.Activate();
                    return;
                }
                // A configuration newly read replaces the one in the open window.
                CfgForm.Close();
            }

            CfgForm = new Form_RgConfiguration(this, cfg, cons, onCfgState, connectedItem, uploadConfig, dbMode, columns);
            CfgForm.FormClosed += (s, e) => CfgForm = null;
            CfgForm.Show();
        }

        /// <summary>Builds the item's cells for the visible columns, in their order.</summary>
        public void SetSubItems(List<string> visibleColumnKeys)
        {
            mColumnKeys = visibleColumnKeys;
            SubItems.Clear();
            for (int i = 0; i < visibleColumnKeys.Count; i++)
            {
                string value = GetValue(visibleColumnKeys[i]);
                if (i == 0) Text = value;
                else SubItems.Add(value);
            }
            RefreshImage();
        }

        /// <summary>Rewrites the cells from Rg after it changed.</summary>
        public void RefreshSubItems(Dictionary<string, Form_Main.TableColumns> columns)
        {
            if (mColumnKeys == null)
            {
                Text = GetDisplayName();
                RefreshImage();
                return;
            }
            for (int i = 0; i < mColumnKeys.Count && i < SubItems.Count; i++)
            {
                // The running number is given by the list, not by the device.
                if (mColumnKeys[i] == "NumPP") continue;
                string value = GetValue(mColumnKeys[i]);
                if (i == 0) Text = value;
                else SubItems[i].Text = value;
            }
            RefreshImage();
        }

        private string GetDisplayName()
        {
            return string.IsNullOrEmpty(Rg.mPassport.name) ? Rg.mPassport.uid : Rg.mPassport.name;
        }

        private void RefreshImage()
        {
            if (Rg.TemplateItem || (Rg.cfgTemplateParams?.IsRemoteCfgTemplate ?? false))
                ImageIndex = ImgTemplate;
            else if (Rg.mPassport.active == 0)
                ImageIndex = ImgExcluded;
            else
                ImageIndex = Rg.IsSynch ? ImgIncluded : ImgIncludedNoSync;
        }

        private static string DateText(DateTime? dt)
        {
            return dt == null ? "" : ((DateTime)dt).ToString("dd.MM.yyyy HH:mm");
        }

        private static string StorageText(int value, Dictionary<int, string> dict)
        {
            // -1: not set for this device; -2: a template's own value.
            if (value < 0) return "";
            return dict.ContainsKey(value) ? dict[value] : value.ToString();
        }

        /// <summary>text of the cell of column key</summary>
        private string GetValue(string key)
        {
            switch (key)
            {
                case "Name": return GetDisplayName();
                case "NumPP": return "";
                case "ID": return Rg.mPassport.uid;
                case "IMEI": return Rg.mPassport.imei ?? "";
                case "IMSI1": return Rg.mPassport.imsi1 ?? "";
                case "IMSI2": return Rg.mPassport.imsi2 ?? "";
                case "Description": return Rg.mPassport.depiction ?? "";
                case "Version":
                    // The version on the device, then the one of the config when they differ.
                    if (string.IsNullOrEmpty(Rg.IdSdev) || Rg.IdSdev == Rg.IdScfg) return Rg.IdScfg ?? "";
                    return string.IsNullOrEmpty(Rg.IdScfg) ? Rg.IdSdev : $"{Rg.IdSdev} ({Rg.IdScfg})";
                case "Map": return Rg.AllowMap == null ? "" : (bool)Rg.AllowMap ? "да" : "нет";
                case "Schedule":
                    if (Rg.LastPeriod == null) return "";
                    return ScheduleSettings.FullPeriodDict.ContainsKey((int)Rg.LastPeriod) ? ScheduleSettings.FullPeriodDict[(int)Rg.LastPeriod] : $"{Rg.LastPeriod} мин";
                case "FirstDateConnect": return DateText(Rg.dtFirstConnected);
                case "LastDateConnect": return DateText(Rg.dtLastConnected);
                case "NextDateConnect": return DateText(Rg.dtNextConnected);
                case "CfgCreateDate": return DateText(Rg.dtCfgCreated);
                case "CfgLoadDate": return DateText(Rg.dtCfgSended);
                case "DaysInWork": return Rg.dtFirstConnected == null ? "" : Rg.DaysInWork.ToString();
                case "DaysOutOfWork": return Rg.DaysOutOfWork.ToString();
                case "CountLostConnect": return Rg.CountLostConnect.ToString();
                case "TechFileArc": return StorageText(Rg.mPassport.ArcServiceStorageDuration, GlobalParam.dictStorageDuration);
                case "LimitDbData": return StorageText(Rg.mPassport.DbCntResultStorageDuration, GlobalParam.dictDbCntResultStorageDuration);
            }
            return "";
        }
    }
}
