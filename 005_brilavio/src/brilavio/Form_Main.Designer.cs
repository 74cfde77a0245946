using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OptProgressControl;
using Util;

namespace brilavio
{
    public partial class Form_Main : Form, IModelObserver<ConfigManipulation>, IObserver
    {
        #region Custom Function

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.mCtlRgListImageLarge = new System.Windows.Forms.ImageList(this.components);
            this.mCtlRgListImageSmall = new System.Windows.Forms.ImageList(this.components);
            this.mCtlRgListContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mCtlMiRgReadCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlMiRgCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlVirtualCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlMiRgOpenCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlTemplateLoggerCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlTemplateModemCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mCtlMiTemplateGroupLoggerCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlMiTemplateGroupModemCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlInfoShowVersionAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlInfoShowDB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mCtlCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mCtlMiRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlRgListItemContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mCtlMiRgInclude = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlMiRgExclude = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlMiRgGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlMiRgProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlMiRgCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlLoadTemplateToDev = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlTemplateDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlInfoShowVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mCtlMiRgDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlRgDeleteDataPeriod = new System.Windows.Forms.ToolStripMenuItem();

            this.mCtlSvcControlProgress = new CircularProgressControl();
            this.mCtlPipeStatus = new System.Windows.Forms.PictureBox();
            this.mCtlEditVal = new System.Windows.Forms.TextBox();
            this.mCtlEdit = new System.Windows.Forms.Label();
            this.mCtlMdmLabel = new System.Windows.Forms.Label();
            this.mCtlManagePanelCollapse = new System.Windows.Forms.Button();
            this.mCtlHelp = new System.Windows.Forms.Button();
            this.mCtlMdmArcLoad = new System.Windows.Forms.Button();
            this.mCtlMdmSyncTime = new System.Windows.Forms.Button();
            this.mCtlSvcLabel = new System.Windows.Forms.Label();
            this.mCtlManagePanel = new System.Windows.Forms.Panel();
            this.mCtlBtnNewInterface = new System.Windows.Forms.Button();
            this.mCtlErrImage = new System.Windows.Forms.PictureBox();
            this.mCtlMdmManagePanel = new System.Windows.Forms.Panel();
            this.mCtlMdmDeferredStart = new System.Windows.Forms.Button();
            this.mCtlMdmUploadConfig = new System.Windows.Forms.Button();
            this.mCtlMdmMeasure = new System.Windows.Forms.Button();
            this.mCtlMdmProgressBar = new System.Windows.Forms.ProgressBar();
            this.mCtlSvcDiagnostic = new System.Windows.Forms.Button();
            this.mCtlSvcProperties = new System.Windows.Forms.Button();
            this.mCtlSvcControl = new System.Windows.Forms.Button();
            this.mCtlSvcControlImages = new System.Windows.Forms.ImageList(this.components);
            this.mCtlMdmConnection = new brilavio.Controls.ConnectionPanel();
            this.mCtlMainPanel = new System.Windows.Forms.Panel();
            this.mCtlRgList = new Custom_UC.CustomListView();
            this.mCtlPanelFilter = new System.Windows.Forms.Panel();
            this.mCtlSett = new System.Windows.Forms.Button();
            this.mCtlChangeViewBtn = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mCtlDevMonitorBtnDateView = new System.Windows.Forms.Button();
            this.mCtlDevMonitorBtnControl = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.mCtlDevMonitorBtnClear = new System.Windows.Forms.Button();
            this.mCtlSplitMain = new System.Windows.Forms.SplitContainer();
            this.mCtlMonitor = new System.Windows.Forms.RichTextBox();
            this.mCtlDevMonitorPanel = new System.Windows.Forms.Panel();
            this.mCtlDevMonitorLabel = new System.Windows.Forms.Label();
            this.mCtlManagePanelNew = new System.Windows.Forms.Panel();
            this.mCtlSvcPanel = new System.Windows.Forms.Panel();
            this.mCtlSvcControlProgressNew = new CircularProgressControl();
            this.mCtlSvcPropertiesNew = new System.Windows.Forms.Button();
            this.mCtlSvcProgressDesc = new System.Windows.Forms.Label();
            this.mCtlSvcControlNew = new System.Windows.Forms.Button();
            this.mCtlPipeStatusNewDesc = new System.Windows.Forms.Label();
            this.mCtlPipeStatusNew = new System.Windows.Forms.PictureBox();
            this.mCtlSettServiceNew = new System.Windows.Forms.Label();
            this.mCtlDeviceDiagPanel = new System.Windows.Forms.Panel();
            this.mCtlMdmArcDeleteNew = new System.Windows.Forms.Button();
            this.mCtlMdmDeferredStartNew = new System.Windows.Forms.Button();
            this.mCtlMdmMeasureNew = new System.Windows.Forms.Button();
            this.mCtlMdmSyncTimeNew = new System.Windows.Forms.Button();
            this.mCtlMiArcLoadFileNew = new System.Windows.Forms.Button();
            this.mCtlMdmArcLoadNew = new System.Windows.Forms.Button();
            this.mCtlDeviceCaptDiagPanel = new System.Windows.Forms.Panel();
            this.mCtlDiagnosticView = new System.Windows.Forms.Button();
            this.mCtlImageList = new System.Windows.Forms.ImageList(this.components);
            this.mCtlDiagnostikNew = new System.Windows.Forms.Label();
            this.mCtlDevicePanel = new System.Windows.Forms.Panel();
            this.mCtlMdmUploadFwConfigNew = new System.Windows.Forms.Button();
            this.cbTemplateDefault = new Custom_UC.ColorComboBox();
            this.mCtlMdmProgressBarNew = new System.Windows.Forms.ProgressBar();
            this.mCtlLoadTemplateToDevNew = new System.Windows.Forms.Button();
            this.mCtlMdmUploadConfigNew = new System.Windows.Forms.Button();
            this.mCtlReadCfg = new System.Windows.Forms.Button();
            this.mCtlSettDeviceNew = new System.Windows.Forms.Label();
            this.mCtlConnectPanel = new System.Windows.Forms.Panel();
            this.mCtlComPortValue = new Custom_UC.ColorComboBox();
            this.mCtlConnectProgressDesc = new System.Windows.Forms.Label();
            this.mCtlConnectProgress = new CircularProgressControl();
            this.mCtlMonitorView = new System.Windows.Forms.Button();
            this.mCtlProtocolConnect = new System.Windows.Forms.Button();
            this.mCtlConnect = new System.Windows.Forms.Button();
            this.mCtlStatusPortDesc = new System.Windows.Forms.Label();
            this.mCtlStatusPort = new System.Windows.Forms.PictureBox();
            this.mCtlMdmLabelNew = new System.Windows.Forms.Label();
            this.mCtlBtnOldInterface = new System.Windows.Forms.Button();
            this.contextMenuChangeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuIconViewItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTableViewItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTableViewSettingItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlRgListTableColumnsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColNumPP = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColID = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColIMEI = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColIMSI1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColIMSI2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColDescription = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColSchedule = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColFirstDate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColLastDate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColNextDate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColCfgCreateDate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColCfgSendedDate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColDaysInWork = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColDaysOutOfWork = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColCountLostConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColTechFileArc = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemColLimitDbData = new System.Windows.Forms.ToolStripMenuItem();

            this.Form_MainPanel = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnViewMinimize = new System.Windows.Forms.Button();
            this.mCtlRgListContextMenu.SuspendLayout();
            this.mCtlRgListItemContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCtlPipeStatus)).BeginInit();
            this.mCtlManagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCtlErrImage)).BeginInit();
            this.mCtlMdmManagePanel.SuspendLayout();
            this.mCtlMainPanel.SuspendLayout();
            this.mCtlPanelFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCtlSplitMain)).BeginInit();
            this.mCtlSplitMain.Panel1.SuspendLayout();
            this.mCtlSplitMain.Panel2.SuspendLayout();
            this.mCtlSplitMain.SuspendLayout();
            this.mCtlDevMonitorPanel.SuspendLayout();
            this.mCtlManagePanelNew.SuspendLayout();
            this.mCtlSvcPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCtlPipeStatusNew)).BeginInit();
            this.mCtlDeviceDiagPanel.SuspendLayout();
            this.mCtlDeviceCaptDiagPanel.SuspendLayout();
            this.mCtlDevicePanel.SuspendLayout();
            this.mCtlConnectPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCtlStatusPort)).BeginInit();
            this.contextMenuChangeView.SuspendLayout();
            this.mCtlRgListTableColumnsMenu.SuspendLayout();
            this.Form_MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlRgListImageLarge
            // 
            this.mCtlRgListImageLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mCtlRgListImageLarge.ImageStream")));
            this.mCtlRgListImageLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.mCtlRgListImageLarge.Images.SetKeyName(0, "excl_item.png");
            this.mCtlRgListImageLarge.Images.SetKeyName(1, "incl_item.png");
            this.mCtlRgListImageLarge.Images.SetKeyName(2, "incl_item_nosync.png");
            this.mCtlRgListImageLarge.Images.SetKeyName(3, "template_item.png");
            // 
            // mCtlRgListImageSmall
            // 
            this.mCtlRgListImageSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mCtlRgListImageSmall.ImageStream")));
            this.mCtlRgListImageSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.mCtlRgListImageSmall.Images.SetKeyName(0, "excl_item.png");
            this.mCtlRgListImageSmall.Images.SetKeyName(1, "incl_item.png");
            this.mCtlRgListImageSmall.Images.SetKeyName(2, "incl_item_nosync.png");
            this.mCtlRgListImageSmall.Images.SetKeyName(3, "template_item.png");
            // 
            // mCtlRgListContextMenu
            // 
            this.mCtlRgListContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mCtlRgListContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mCtlMiRgReadCfg,
            this.mCtlMiRgCreate,
            this.mCtlVirtualCreate,
            this.mCtlMiRgOpenCfg,
            this.mCtlTemplateLoggerCreate,
            this.mCtlTemplateModemCreate,
            this.toolStripMenuItem4,
            this.mCtlMiTemplateGroupLoggerCreate,
            this.mCtlMiTemplateGroupModemCreate,
            this.mCtlInfoShowVersionAll,
            this.mCtlInfoShowDB,
            this.toolStripMenuItem1,
            this.mCtlCollapseAll,
            this.mCtlExpandAll,
            this.toolStripMenuItem2,
            this.mCtlMiRefresh});
            this.mCtlRgListContextMenu.Name = "contextMenuStrip_registratorListView";
            this.mCtlRgListContextMenu.Size = new System.Drawing.Size(504, 334);
            this.mCtlRgListContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.mRgListContextMenu_Opening);
            // 
            // mCtlMiRgReadCfg
            // 
            this.mCtlMiRgReadCfg.Name = "mCtlMiRgReadCfg";
            this.mCtlMiRgReadCfg.Size = new System.Drawing.Size(503, 24);
            this.mCtlMiRgReadCfg.Text = "Прочитать настройку из устройства";
            this.mCtlMiRgReadCfg.Click += new EventHandler(toolStripMenuItem_Click);
            // 
            // mCtlMiRgCreate
            // 
            this.mCtlMiRgCreate.Name = "mCtlMiRgCreate";
            this.mCtlMiRgCreate.Size = new System.Drawing.Size(503, 24);
            this.mCtlMiRgCreate.Text = "Создать файл настройки";
            this.mCtlMiRgCreate.Click += new EventHandler(toolStripMenuItem_Click);
            // 
            // mCtlVirtualCreate
            // 
            this.mCtlVirtualCreate.Name = "mCtlVirtualCreate";
            this.mCtlVirtualCreate.Size = new System.Drawing.Size(503, 24);
            this.mCtlVirtualCreate.Text = "Создать правило опроса Modbus устройства";
            this.mCtlVirtualCreate.Click += new EventHandler(toolStripMenuItem_Click);
            // 
            // mCtlMiRgOpenCfg
            // 
            this.mCtlMiRgOpenCfg.Name = "mCtlMiRgOpenCfg";
            this.mCtlMiRgOpenCfg.Size = new System.Drawing.Size(503, 24);
            this.mCtlMiRgOpenCfg.Text = "Открыть файл настройки";
            this.mCtlMiRgOpenCfg.Click += new EventHandler(toolStripMenuItem_Click);
            // 
            // mCtlTemplateLoggerCreate
            // 
            this.mCtlTemplateLoggerCreate.Name = "mCtlTemplateLoggerCreate";
            this.mCtlTemplateLoggerCreate.Size = new System.Drawing.Size(503, 24);
            this.mCtlTemplateLoggerCreate.Text = "Создать шаблон локальной настройки для логгера";
            this.mCtlTemplateLoggerCreate.Click += new EventHandler(toolStripMenuItem_Click);
            // 
            // mCtlTemplateModemCreate
            // 
            this.mCtlTemplateModemCreate.Name = "mCtlTemplateModemCreate";
            this.mCtlTemplateModemCreate.Size = new System.Drawing.Size(503, 24);
            this.mCtlTemplateModemCreate.Text = "Создать шаблон локальной настройки для модема";
            this.mCtlTemplateModemCreate.Click += new EventHandler(toolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(500, 6);
            // 
            // mCtlMiTemplateGroupLoggerCreate
            // 
            this.mCtlMiTemplateGroupLoggerCreate.Name = "mCtlMiTemplateGroupLoggerCreate";
            this.mCtlMiTemplateGroupLoggerCreate.Size = new System.Drawing.Size(503, 24);
            this.mCtlMiTemplateGroupLoggerCreate.Text = "Создать шаблон удаленной настройки для группы логгеров";
            this.mCtlMiTemplateGroupLoggerCreate.Click += new EventHandler(toolStripMenuItem_Click);
            // 
            // mCtlMiTemplateGroupModemCreate
            // 
            this.mCtlMiTemplateGroupModemCreate.Name = "mCtlMiTemplateGroupModemCreate";
            this.mCtlMiTemplateGroupModemCreate.Size = new System.Drawing.Size(503, 24);
            this.mCtlMiTemplateGroupModemCreate.Text = "Создать шаблон удаленной настройки для группы модемов";
            this.mCtlMiTemplateGroupModemCreate.Click += new EventHandler(toolStripMenuItem_Click);

            // 
            // mCtlInfoShowVersionAll
            // 
            this.mCtlInfoShowVersionAll.Name = "mCtlInfoShowVersionAll";
            this.mCtlInfoShowVersionAll.Size = new System.Drawing.Size(503, 24);
            this.mCtlInfoShowVersionAll.Text = "Разрешить уведомления о новой версии прошивки для всех";
            this.mCtlInfoShowVersionAll.Click += new EventHandler(toolStripMenuItem_Click);
            // 
            // mCtlInfoShowDB
            // 
            this.mCtlInfoShowDB.Name = "mCtlInfoShowDB";
            this.mCtlInfoShowDB.Size = new System.Drawing.Size(503, 24);
            this.mCtlInfoShowDB.Text = "Разрешить уведомления об отсутствии БД";
            this.mCtlInfoShowDB.Click += new EventHandler(toolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(500, 6);
            // 
            // mCtlCollapseAll
            // 
            this.mCtlCollapseAll.Name = "mCtlCollapseAll";
            this.mCtlCollapseAll.Size = new System.Drawing.Size(503, 24);
            this.mCtlCollapseAll.Text = "Свернуть все группы";
            this.mCtlCollapseAll.Click += new EventHandler(toolStripMenuItem_Click);
            // 
            // mCtlExpandAll
            // 
            this.mCtlExpandAll.Name = "mCtlExpandAll";
            this.mCtlExpandAll.Size = new System.Drawing.Size(503, 24);
            this.mCtlExpandAll.Text = "Раскрыть все группы";
            this.mCtlExpandAll.Click += new EventHandler(toolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(500, 6);
            // 
            // mCtlMiRefresh
            // 
            this.mCtlMiRefresh.Name = "mCtlMiRefresh";
            this.mCtlMiRefresh.Size = new System.Drawing.Size(503, 24);
            this.mCtlMiRefresh.Text = "Обновить список";
            this.mCtlMiRefresh.Click += new EventHandler(toolStripMenuItem_Click);
            // 
            // mCtlRgListItemContextMenu
            // 
            this.mCtlRgListItemContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mCtlRgListItemContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mCtlMiRgInclude,
            this.mCtlMiRgExclude,
            this.mCtlMiRgGroup,
            this.mCtlMiRgProperties,
            this.mCtlMiRgCopy,
            this.mCtlLoadTemplateToDev,
            this.mCtlTemplateDefault,
            this.mCtlInfoShowVersion,
            this.toolStripSeparator1,
            this.mCtlMiRgDelete,
            this.mCtlRgDeleteDataPeriod});
            this.mCtlRgListItemContextMenu.Name = "contextMenuStrip_registratorItem";
            this.mCtlRgListItemContextMenu.Size = new System.Drawing.Size(442, 250);
            this.mCtlRgListItemContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_registratorItem_Opening);
            // 
            // mCtlMiRgInclude
            // 
            this.mCtlMiRgInclude.Name = "mCtlMiRgInclude";
            this.mCtlMiRgInclude.Size = new System.Drawing.Size(441, 24);
            this.mCtlMiRgInclude.Text = "Включить";
            this.mCtlMiRgInclude.Click += new System.EventHandler(this.toolStripMenuItem_RegistratorItemClick);
            // 
            // mCtlMiRgExclude
            // 
            this.mCtlMiRgExclude.Name = "mCtlMiRgExclude";
            this.mCtlMiRgExclude.Size = new System.Drawing.Size(441, 24);
            this.mCtlMiRgExclude.Text = "Выключить";
            this.mCtlMiRgExclude.Click += new System.EventHandler(this.toolStripMenuItem_RegistratorItemClick);
            // 
            // mCtlMiRgGroup
            // 
            this.mCtlMiRgGroup.Name = "mCtlMiRgGroup";
            this.mCtlMiRgGroup.Size = new System.Drawing.Size(441, 24);
            this.mCtlMiRgGroup.Text = "Группа...";
            this.mCtlMiRgGroup.Click += new System.EventHandler(this.toolStripMenuItem_RegistratorItemClick);
            // 
            // mCtlMiRgProperties
            // 
            this.mCtlMiRgProperties.Name = "mCtlMiRgProperties";
            this.mCtlMiRgProperties.Size = new System.Drawing.Size(441, 24);
            this.mCtlMiRgProperties.Text = "Настройки...";
            this.mCtlMiRgProperties.Click += new System.EventHandler(this.toolStripMenuItem_RegistratorItemClick);
            // 
            // mCtlMiRgCopy
            // 
            this.mCtlMiRgCopy.Name = "mCtlMiRgCopy";
            this.mCtlMiRgCopy.Size = new System.Drawing.Size(441, 24);
            this.mCtlMiRgCopy.Text = "Создать копию...";
            this.mCtlMiRgCopy.Click += new System.EventHandler(this.toolStripMenuItem_RegistratorItemClick);

            // 
            // mCtlLoadTemplateToDev
            // 
            this.mCtlLoadTemplateToDev.Name = "mCtlLoadTemplateToDev";
            this.mCtlLoadTemplateToDev.Size = new System.Drawing.Size(441, 24);
            this.mCtlLoadTemplateToDev.Text = "Записать шаблон в устройство";
            this.mCtlLoadTemplateToDev.Click += new System.EventHandler(this.toolStripMenuItem_RegistratorItemClick);
            // 
            // mCtlTemplateDefault
            // 
            this.mCtlTemplateDefault.Name = "mCtlTemplateDefault";
            this.mCtlTemplateDefault.Size = new System.Drawing.Size(441, 24);
            this.mCtlTemplateDefault.Text = "Назначить шаблоном по умолчанию";
            this.mCtlTemplateDefault.Click += new System.EventHandler(this.toolStripMenuItem_RegistratorItemClick);
            // 
            // mCtlInfoShowVersion
            // 
            this.mCtlInfoShowVersion.Name = "mCtlInfoShowVersion";
            this.mCtlInfoShowVersion.Size = new System.Drawing.Size(441, 24);
            this.mCtlInfoShowVersion.Text = "Разрешить уведомления о новой версии прошивки";
            this.mCtlInfoShowVersion.Click += new System.EventHandler(this.toolStripMenuItem_RegistratorItemClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(438, 6);
            // 
            // mCtlMiRgDelete
            // 
            this.mCtlMiRgDelete.Name = "mCtlMiRgDelete";
            this.mCtlMiRgDelete.Size = new System.Drawing.Size(441, 24);
            this.mCtlMiRgDelete.Text = "Удалить";
            this.mCtlMiRgDelete.Click += new System.EventHandler(this.toolStripMenuItem_RegistratorItemClick);
            // 
            // mCtlRgDeleteDataPeriod
            // 
            this.mCtlRgDeleteDataPeriod.Name = "mCtlRgDeleteDataPeriod";
            this.mCtlRgDeleteDataPeriod.Size = new System.Drawing.Size(441, 24);
            this.mCtlRgDeleteDataPeriod.Text = "Удалить данные за период...";
            this.mCtlRgDeleteDataPeriod.Click += new System.EventHandler(this.toolStripMenuItem_RegistratorItemClick);
            // 
            // mCtlSvcControlProgress
            // 
            this.mCtlSvcControlProgress.BackColor = System.Drawing.Color.Transparent;
            this.mCtlSvcControlProgress.Interval = 60;
            this.mCtlSvcControlProgress.Location = new System.Drawing.Point(106, 145);
            this.mCtlSvcControlProgress.MinimumSize = new System.Drawing.Size(28, 28);
            this.mCtlSvcControlProgress.Name = "mCtlSvcControlProgress";
            this.mCtlSvcControlProgress.Size = new System.Drawing.Size(28, 28);
            this.mCtlSvcControlProgress.StartAngle = 270;
            this.mCtlSvcControlProgress.TabIndex = 0;
            // 
            // mCtlPipeStatus
            // 
            this.mCtlPipeStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlPipeStatus.BackColor = System.Drawing.Color.Transparent;
            this.mCtlPipeStatus.Image = global::brilavio.Properties.Resources.circle_offline;
            this.mCtlPipeStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlPipeStatus.Location = new System.Drawing.Point(75, 152);
            this.mCtlPipeStatus.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlPipeStatus.Name = "mCtlPipeStatus";
            this.mCtlPipeStatus.Size = new System.Drawing.Size(16, 16);
            this.mCtlPipeStatus.TabIndex = 3;
            this.mCtlPipeStatus.TabStop = false;
            // 
            // mCtlEditVal
            // 
            this.mCtlEditVal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlEditVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlEditVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.mCtlEditVal.Location = new System.Drawing.Point(75, 3);
            this.mCtlEditVal.MaxLength = 128;
            this.mCtlEditVal.Name = "mCtlEditVal";
            this.mCtlEditVal.Size = new System.Drawing.Size(114, 30);
            this.mCtlEditVal.TabIndex = 2;
            this.mCtlEditVal.KeyDown += new KeyEventHandler(mCtlEdit_KeyDown);
            this.mCtlEditVal.Leave += new EventHandler(mCtlEditVal_Leave);
            // 
            // mCtlEdit
            // 
            this.mCtlEdit.AutoSize = true;
            this.mCtlEdit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlEdit.Location = new System.Drawing.Point(4, 7);
            this.mCtlEdit.Name = "mCtlEdit";
            this.mCtlEdit.Size = new System.Drawing.Size(55, 17);
            this.mCtlEdit.TabIndex = 0;
            this.mCtlEdit.Text = "Группа";
            this.mCtlEdit.Visible = false;
            // 
            // mCtlMdmLabel
            // 
            this.mCtlMdmLabel.AutoSize = true;
            this.mCtlMdmLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.mCtlMdmLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlMdmLabel.Location = new System.Drawing.Point(3, 6);
            this.mCtlMdmLabel.Name = "mCtlMdmLabel";
            this.mCtlMdmLabel.Size = new System.Drawing.Size(62, 18);
            this.mCtlMdmLabel.TabIndex = 0;
            this.mCtlMdmLabel.Text = "Логгер";
            // 
            // mCtlManagePanelCollapse
            // 
            this.mCtlManagePanelCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlManagePanelCollapse.FlatAppearance.BorderSize = 0;
            this.mCtlManagePanelCollapse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlManagePanelCollapse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlManagePanelCollapse.Location = new System.Drawing.Point(400, 4);
            this.mCtlManagePanelCollapse.Name = "mCtlManagePanelCollapse";
            this.mCtlManagePanelCollapse.Size = new System.Drawing.Size(29, 29);
            this.mCtlManagePanelCollapse.TabIndex = 4;
            this.mCtlManagePanelCollapse.Text = ">";
            this.mCtlManagePanelCollapse.UseVisualStyleBackColor = true;
            this.mCtlManagePanelCollapse.Click += new EventHandler(mCtlManagePanelCollapsed_Click);
            // 
            // mCtlHelp
            // 
            this.mCtlHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlHelp.FlatAppearance.BorderSize = 0;
            this.mCtlHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlHelp.Location = new System.Drawing.Point(321, 4);
            this.mCtlHelp.Name = "mCtlHelp";
            this.mCtlHelp.Size = new System.Drawing.Size(75, 29);
            this.mCtlHelp.TabIndex = 3;
            this.mCtlHelp.Text = "Справка";
            this.mCtlHelp.UseVisualStyleBackColor = true;
            this.mCtlHelp.Click += new EventHandler(mCtlHelpButton_Click);
            // 
            // mCtlMdmArcLoad
            // 
            this.mCtlMdmArcLoad.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmArcLoad.Image = ((System.Drawing.Image)(resources.GetObject("mCtlMdmArcLoad.Image")));
            this.mCtlMdmArcLoad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlMdmArcLoad.Location = new System.Drawing.Point(0, 0);
            this.mCtlMdmArcLoad.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMdmArcLoad.Name = "mCtlMdmArcLoad";
            this.mCtlMdmArcLoad.Size = new System.Drawing.Size(23, 23);
            this.mCtlMdmArcLoad.TabIndex = 2;
            this.mCtlToolTip.SetToolTip(this.mCtlMdmArcLoad, "Выгрузить архив");
            this.mCtlMdmArcLoad.UseVisualStyleBackColor = true;
            this.mCtlMdmArcLoad.Click += new EventHandler(mCtlMdmButton_Click);
            // 
            // mCtlMdmSyncTime
            // 
            this.mCtlMdmSyncTime.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmSyncTime.Image = ((System.Drawing.Image)(resources.GetObject("mCtlMdmSyncTime.Image")));
            this.mCtlMdmSyncTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlMdmSyncTime.Location = new System.Drawing.Point(26, 0);
            this.mCtlMdmSyncTime.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMdmSyncTime.Name = "mCtlMdmSyncTime";
            this.mCtlMdmSyncTime.Size = new System.Drawing.Size(23, 23);
            this.mCtlMdmSyncTime.TabIndex = 3;
            this.mCtlToolTip.SetToolTip(this.mCtlMdmSyncTime, "Принудительная синхронизация времени");
            this.mCtlMdmSyncTime.UseVisualStyleBackColor = true;
            this.mCtlMdmSyncTime.Click += new EventHandler(mCtlMdmButton_Click);
            // 
            // mCtlSvcLabel
            // 
            this.mCtlSvcLabel.AutoSize = true;
            this.mCtlSvcLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.mCtlSvcLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSvcLabel.Location = new System.Drawing.Point(3, 150);
            this.mCtlSvcLabel.Name = "mCtlSvcLabel";
            this.mCtlSvcLabel.Size = new System.Drawing.Size(69, 18);
            this.mCtlSvcLabel.TabIndex = 0;
            this.mCtlSvcLabel.Text = "Служба";
            // 
            // mCtlManagePanel
            // 
            this.mCtlManagePanel.Controls.Add(this.mCtlBtnNewInterface);
            this.mCtlManagePanel.Controls.Add(this.mCtlErrImage);
            this.mCtlManagePanel.Controls.Add(this.mCtlMdmManagePanel);
            this.mCtlManagePanel.Controls.Add(this.mCtlMdmProgressBar);
            this.mCtlManagePanel.Controls.Add(this.mCtlSvcDiagnostic);
            this.mCtlManagePanel.Controls.Add(this.mCtlSvcProperties);
            this.mCtlManagePanel.Controls.Add(this.mCtlSvcControl);
            this.mCtlManagePanel.Controls.Add(this.mCtlMdmLabel);
            this.mCtlManagePanel.Controls.Add(this.mCtlSvcControlProgress);
            this.mCtlManagePanel.Controls.Add(this.mCtlPipeStatus);
            this.mCtlManagePanel.Controls.Add(this.mCtlSvcLabel);
            this.mCtlManagePanel.Controls.Add(this.mCtlMdmConnection);
            this.mCtlManagePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.mCtlManagePanel.Location = new System.Drawing.Point(432, 0);
            this.mCtlManagePanel.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlManagePanel.Name = "mCtlManagePanel";
            this.mCtlManagePanel.Size = new System.Drawing.Size(235, 685);
            this.mCtlManagePanel.TabIndex = 0;
            this.mCtlManagePanel.Visible = false;
            // 
            // mCtlBtnNewInterface
            // 
            this.mCtlBtnNewInterface.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCtlBtnNewInterface.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlBtnNewInterface.Location = new System.Drawing.Point(39, 646);
            this.mCtlBtnNewInterface.Name = "mCtlBtnNewInterface";
            this.mCtlBtnNewInterface.Size = new System.Drawing.Size(165, 28);
            this.mCtlBtnNewInterface.TabIndex = 11;
            this.mCtlBtnNewInterface.Text = "Новый интерфейс";
            this.mCtlBtnNewInterface.UseVisualStyleBackColor = true;
            this.mCtlBtnNewInterface.Click += new System.EventHandler(this.mCtlBtnNewInterface_Click);
            // 
            // mCtlErrImage
            // 
            this.mCtlErrImage.Image = ((System.Drawing.Image)(resources.GetObject("mCtlErrImage.Image")));
            this.mCtlErrImage.Location = new System.Drawing.Point(110, 90);
            this.mCtlErrImage.Name = "mCtlErrImage";
            this.mCtlErrImage.Size = new System.Drawing.Size(16, 16);
            this.mCtlErrImage.TabIndex = 10;
            this.mCtlErrImage.TabStop = false;
            this.mCtlErrImage.Visible = false;
            // 
            // mCtlMdmManagePanel
            // 
            this.mCtlMdmManagePanel.AutoSize = true;
            this.mCtlMdmManagePanel.Controls.Add(this.mCtlMdmDeferredStart);
            this.mCtlMdmManagePanel.Controls.Add(this.mCtlMdmSyncTime);
            this.mCtlMdmManagePanel.Controls.Add(this.mCtlMdmArcLoad);
            this.mCtlMdmManagePanel.Controls.Add(this.mCtlMdmUploadConfig);
            this.mCtlMdmManagePanel.Controls.Add(this.mCtlMdmMeasure);
            this.mCtlMdmManagePanel.Enabled = false;
            this.mCtlMdmManagePanel.Location = new System.Drawing.Point(2, 87);
            this.mCtlMdmManagePanel.Name = "mCtlMdmManagePanel";
            this.mCtlMdmManagePanel.Size = new System.Drawing.Size(102, 50);
            this.mCtlMdmManagePanel.TabIndex = 0;
            // 
            // mCtlMdmDeferredStart
            // 
            this.mCtlMdmDeferredStart.Enabled = false;
            this.mCtlMdmDeferredStart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmDeferredStart.Image = ((System.Drawing.Image)(resources.GetObject("mCtlMdmDeferredStart.Image")));
            this.mCtlMdmDeferredStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlMdmDeferredStart.Location = new System.Drawing.Point(78, 26);
            this.mCtlMdmDeferredStart.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMdmDeferredStart.Name = "mCtlMdmDeferredStart";
            this.mCtlMdmDeferredStart.Size = new System.Drawing.Size(23, 23);
            this.mCtlMdmDeferredStart.TabIndex = 10;
            this.mCtlToolTip.SetToolTip(this.mCtlMdmDeferredStart, "Отложенный старт");
            this.mCtlMdmDeferredStart.UseVisualStyleBackColor = true;
            this.mCtlMdmDeferredStart.Click += new EventHandler(mCtlMdmButton_Click);
            // 
            // mCtlMdmUploadConfig
            // 
            this.mCtlMdmUploadConfig.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmUploadConfig.Image = ((System.Drawing.Image)(resources.GetObject("mCtlMdmUploadConfig.Image")));
            this.mCtlMdmUploadConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlMdmUploadConfig.Location = new System.Drawing.Point(78, 0);
            this.mCtlMdmUploadConfig.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMdmUploadConfig.Name = "mCtlMdmUploadConfig";
            this.mCtlMdmUploadConfig.Size = new System.Drawing.Size(23, 23);
            this.mCtlMdmUploadConfig.TabIndex = 8;
            this.mCtlToolTip.SetToolTip(this.mCtlMdmUploadConfig, "Загрузить конфигурацию");
            this.mCtlMdmUploadConfig.UseVisualStyleBackColor = true;
            this.mCtlMdmUploadConfig.Click += new EventHandler(mCtlMdmUploadConfig_Click);
            // 
            // mCtlMdmMeasure
            // 
            this.mCtlMdmMeasure.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmMeasure.Image = ((System.Drawing.Image)(resources.GetObject("mCtlMdmMeasure.Image")));
            this.mCtlMdmMeasure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlMdmMeasure.Location = new System.Drawing.Point(52, 0);
            this.mCtlMdmMeasure.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMdmMeasure.Name = "mCtlMdmMeasure";
            this.mCtlMdmMeasure.Size = new System.Drawing.Size(23, 23);
            this.mCtlMdmMeasure.TabIndex = 7;
            this.mCtlToolTip.SetToolTip(this.mCtlMdmMeasure, "Сервисные функции");
            this.mCtlMdmMeasure.UseVisualStyleBackColor = true;
            this.mCtlMdmMeasure.Click += new EventHandler(mCtlMdmButton_Click);
            // 
            // mCtlMdmProgressBar
            // 
            this.mCtlMdmProgressBar.Location = new System.Drawing.Point(108, 87);
            this.mCtlMdmProgressBar.Name = "mCtlMdmProgressBar";
            this.mCtlMdmProgressBar.Size = new System.Drawing.Size(115, 23);
            this.mCtlMdmProgressBar.Step = 1;
            this.mCtlMdmProgressBar.TabIndex = 9;
            this.mCtlMdmProgressBar.Visible = false;
            // 
            // mCtlSvcDiagnostic
            // 
            this.mCtlSvcDiagnostic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlSvcDiagnostic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSvcDiagnostic.Image = ((System.Drawing.Image)(resources.GetObject("mCtlSvcDiagnostic.Image")));
            this.mCtlSvcDiagnostic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSvcDiagnostic.Location = new System.Drawing.Point(160, 148);
            this.mCtlSvcDiagnostic.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSvcDiagnostic.Name = "mCtlSvcDiagnostic";
            this.mCtlSvcDiagnostic.Size = new System.Drawing.Size(23, 23);
            this.mCtlSvcDiagnostic.TabIndex = 6;
            this.mCtlToolTip.SetToolTip(this.mCtlSvcDiagnostic, "Монитор службы");
            this.mCtlSvcDiagnostic.UseVisualStyleBackColor = true;
            this.mCtlSvcDiagnostic.Visible = false;
            this.mCtlSvcDiagnostic.Click += new EventHandler(mCtlSvcButton_Click);
            // 
            // mCtlSvcProperties
            // 
            this.mCtlSvcProperties.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSvcProperties.Image = ((System.Drawing.Image)(resources.GetObject("mCtlSvcProperties.Image")));
            this.mCtlSvcProperties.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSvcProperties.Location = new System.Drawing.Point(134, 148);
            this.mCtlSvcProperties.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSvcProperties.Name = "mCtlSvcProperties";
            this.mCtlSvcProperties.Size = new System.Drawing.Size(23, 23);
            this.mCtlSvcProperties.TabIndex = 5;
            this.mCtlToolTip.SetToolTip(this.mCtlSvcProperties, "Настройка");
            this.mCtlSvcProperties.UseVisualStyleBackColor = true;
            this.mCtlSvcProperties.Click += new EventHandler(mCtlSvcProperties_Click);
            // 
            // mCtlSvcControl
            // 
            this.mCtlSvcControl.Enabled = false;
            this.mCtlSvcControl.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSvcControl.ImageList = this.mCtlSvcControlImages;
            this.mCtlSvcControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSvcControl.Location = new System.Drawing.Point(108, 148);
            this.mCtlSvcControl.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSvcControl.Name = "mCtlSvcControl";
            this.mCtlSvcControl.Size = new System.Drawing.Size(23, 23);
            this.mCtlSvcControl.TabIndex = 4;
            this.mCtlToolTip.SetToolTip(this.mCtlSvcControl, "Управление службой");
            this.mCtlSvcControl.UseVisualStyleBackColor = true;
            this.mCtlSvcControl.Click += new EventHandler(mCtlSvcButton_Click);
            // 
            // mCtlSvcControlImages
            // 
            this.mCtlSvcControlImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mCtlSvcControlImages.ImageStream")));
            this.mCtlSvcControlImages.TransparentColor = System.Drawing.Color.Transparent;
            this.mCtlSvcControlImages.Images.SetKeyName(0, "start");
            this.mCtlSvcControlImages.Images.SetKeyName(1, "stop");
            this.mCtlSvcControlImages.Images.SetKeyName(2, "at_clock_black");
            this.mCtlSvcControlImages.Images.SetKeyName(3, "at_clock_cancel");
            this.mCtlSvcControlImages.Images.SetKeyName(4, "disconnect");
            this.mCtlSvcControlImages.Images.SetKeyName(5, "connect");
            this.mCtlSvcControlImages.Images.SetKeyName(6, "monitor_off");
            this.mCtlSvcControlImages.Images.SetKeyName(7, "monitor_on");
            this.mCtlSvcControlImages.Images.SetKeyName(8, "circle-green");
            this.mCtlSvcControlImages.Images.SetKeyName(9, "circle-red");
            this.mCtlSvcControlImages.Images.SetKeyName(10, "dropdown");
            this.mCtlSvcControlImages.Images.SetKeyName(11, "dropup");
            this.mCtlSvcControlImages.Images.SetKeyName(12, "icon_view");
            this.mCtlSvcControlImages.Images.SetKeyName(13, "table_view");
            // 
            // mCtlMdmConnection
            // 
            this.mCtlMdmConnection.AutoSize = true;
            this.mCtlMdmConnection.Location = new System.Drawing.Point(2, 26);
            this.mCtlMdmConnection.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMdmConnection.Name = "mCtlMdmConnection";
            this.mCtlMdmConnection.Size = new System.Drawing.Size(221, 54);
            this.mCtlMdmConnection.TabIndex = 1;
            // 
            // mCtlMainPanel
            // 
            this.mCtlMainPanel.Controls.Add(this.mCtlRgList);
            this.mCtlMainPanel.Controls.Add(this.mCtlPanelFilter);
            this.mCtlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlMainPanel.Location = new System.Drawing.Point(0, 0);
            this.mCtlMainPanel.Name = "mCtlMainPanel";
            this.mCtlMainPanel.Size = new System.Drawing.Size(430, 362);
            this.mCtlMainPanel.TabIndex = 0;
            // 
            // mCtlRgList
            // 
            this.mCtlRgList.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.mCtlRgList.AllowColumnReorder = true;
            this.mCtlRgList.AllowDrop = true;
            this.mCtlRgList.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlRgList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlRgList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlRgList.FullRowSelect = true;
            this.mCtlRgList.GridLines = true;
            this.mCtlRgList.HideSelection = false;
            this.mCtlRgList.LargeImageList = this.mCtlRgListImageLarge;
            this.mCtlRgList.Location = new System.Drawing.Point(0, 36);
            this.mCtlRgList.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlRgList.Name = "mCtlRgList";
            this.mCtlRgList.Size = new System.Drawing.Size(430, 326);
            this.mCtlRgList.SmallImageList = this.mCtlRgListImageSmall;
            this.mCtlRgList.TabIndex = 1;
            this.mCtlRgList.UseCompatibleStateImageBehavior = false;
            this.mCtlRgList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.mCtlRgList_ColumnClick);
            this.mCtlRgList.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.mCtlRgList_ColumnReordered);
            this.mCtlRgList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.mCtlRgList_ColumnWidthChanged);
            this.mCtlRgList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.mCtlRegList_ItemDrag);
            this.mCtlRgList.DragDrop += new System.Windows.Forms.DragEventHandler(this.mCtlRegList_DragDrop);
            this.mCtlRgList.DragEnter += new System.Windows.Forms.DragEventHandler(this.mCtlRegList_DragEnter);
            this.mCtlRgList.DoubleClick += new System.EventHandler(this.mCtlRgList_DoubleClick);
            this.mCtlRgList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_registrator_MouseUp);
            // 
            // mCtlPanelFilter
            // 
            this.mCtlPanelFilter.AutoSize = true;
            this.mCtlPanelFilter.Controls.Add(this.mCtlSett);
            this.mCtlPanelFilter.Controls.Add(this.mCtlChangeViewBtn);
            this.mCtlPanelFilter.Controls.Add(this.btnFilter);
            this.mCtlPanelFilter.Controls.Add(this.mCtlEdit);
            this.mCtlPanelFilter.Controls.Add(this.mCtlEditVal);
            this.mCtlPanelFilter.Controls.Add(this.mCtlManagePanelCollapse);
            this.mCtlPanelFilter.Controls.Add(this.mCtlHelp);
            this.mCtlPanelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlPanelFilter.Location = new System.Drawing.Point(0, 0);
            this.mCtlPanelFilter.Name = "mCtlPanelFilter";
            this.mCtlPanelFilter.Size = new System.Drawing.Size(430, 36);
            this.mCtlPanelFilter.TabIndex = 5;
            // 
            // mCtlSett
            // 
            this.mCtlSett.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlSett.FlatAppearance.BorderSize = 0;
            this.mCtlSett.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSett.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSett.Location = new System.Drawing.Point(226, 4);
            this.mCtlSett.Name = "mCtlSett";
            this.mCtlSett.Size = new System.Drawing.Size(91, 29);
            this.mCtlSett.TabIndex = 6;
            this.mCtlSett.Text = "Настройки";
            this.mCtlSett.UseVisualStyleBackColor = true;
            this.mCtlSett.Click += new System.EventHandler(this.mCtlSett_Click);
            // 
            // mCtlChangeViewBtn
            // 
            this.mCtlChangeViewBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlChangeViewBtn.FlatAppearance.BorderSize = 0;
            this.mCtlChangeViewBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlChangeViewBtn.ImageIndex = 12;
            this.mCtlChangeViewBtn.ImageList = this.mCtlSvcControlImages;
            this.mCtlChangeViewBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlChangeViewBtn.Location = new System.Drawing.Point(193, 4);
            this.mCtlChangeViewBtn.Name = "mCtlChangeViewBtn";
            this.mCtlChangeViewBtn.Size = new System.Drawing.Size(29, 29);
            this.mCtlChangeViewBtn.TabIndex = 5;
            this.mCtlChangeViewBtn.UseVisualStyleBackColor = true;
            this.mCtlChangeViewBtn.Click += new System.EventHandler(this.mCtlChangeViewBtn_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFilter.Location = new System.Drawing.Point(1, 4);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(71, 29);
            this.btnFilter.TabIndex = 3;
            this.btnFilter.Text = "Фильтр";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // mCtlDevMonitorBtnDateView
            // 
            this.mCtlDevMonitorBtnDateView.BackColor = System.Drawing.Color.Transparent;
            this.mCtlDevMonitorBtnDateView.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.mCtlDevMonitorBtnDateView.FlatAppearance.BorderSize = 0;
            this.mCtlDevMonitorBtnDateView.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.mCtlDevMonitorBtnDateView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.mCtlDevMonitorBtnDateView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlDevMonitorBtnDateView.ImageIndex = 2;
            this.mCtlDevMonitorBtnDateView.ImageList = this.mCtlSvcControlImages;
            this.mCtlDevMonitorBtnDateView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlDevMonitorBtnDateView.Location = new System.Drawing.Point(123, 1);
            this.mCtlDevMonitorBtnDateView.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlDevMonitorBtnDateView.Name = "mCtlDevMonitorBtnDateView";
            this.mCtlDevMonitorBtnDateView.Size = new System.Drawing.Size(23, 23);
            this.mCtlDevMonitorBtnDateView.TabIndex = 10;
            this.mCtlToolTip.SetToolTip(this.mCtlDevMonitorBtnDateView, "Показать дату/время");
            this.mCtlDevMonitorBtnDateView.UseVisualStyleBackColor = false;
            this.mCtlDevMonitorBtnDateView.Click += new System.EventHandler(this.mCtlDevMonitorBtnDateView_Click);
            // 
            // mCtlDevMonitorBtnControl
            // 
            this.mCtlDevMonitorBtnControl.BackColor = System.Drawing.Color.Transparent;
            this.mCtlDevMonitorBtnControl.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.mCtlDevMonitorBtnControl.FlatAppearance.BorderSize = 0;
            this.mCtlDevMonitorBtnControl.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.mCtlDevMonitorBtnControl.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.mCtlDevMonitorBtnControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlDevMonitorBtnControl.ImageIndex = 0;
            this.mCtlDevMonitorBtnControl.ImageList = this.mCtlSvcControlImages;
            this.mCtlDevMonitorBtnControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlDevMonitorBtnControl.Location = new System.Drawing.Point(100, 1);
            this.mCtlDevMonitorBtnControl.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlDevMonitorBtnControl.Name = "mCtlDevMonitorBtnControl";
            this.mCtlDevMonitorBtnControl.Size = new System.Drawing.Size(23, 23);
            this.mCtlDevMonitorBtnControl.TabIndex = 9;
            this.mCtlToolTip.SetToolTip(this.mCtlDevMonitorBtnControl, "Управление мониторингом");
            this.mCtlDevMonitorBtnControl.UseVisualStyleBackColor = false;
            this.mCtlDevMonitorBtnControl.Click += new EventHandler(mCtlDevMonitorBtnControl_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnClose.BackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnClose.FlatAppearance.BorderSize = 0;
            this.BtnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClose.Image = global::brilavio.Properties.Resources.close;
            this.BtnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnClose.Location = new System.Drawing.Point(405, 1);
            this.BtnClose.Margin = new System.Windows.Forms.Padding(0);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(23, 23);
            this.BtnClose.TabIndex = 8;
            this.mCtlToolTip.SetToolTip(this.BtnClose, "Закрыть");
            this.BtnClose.UseVisualStyleBackColor = false;
            this.BtnClose.Click += new System.EventHandler(this.mCtlDevMonitorBtnClose_Click);
            // 
            // mCtlDevMonitorBtnClear
            // 
            this.mCtlDevMonitorBtnClear.BackColor = System.Drawing.Color.Transparent;
            this.mCtlDevMonitorBtnClear.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.mCtlDevMonitorBtnClear.FlatAppearance.BorderSize = 0;
            this.mCtlDevMonitorBtnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.mCtlDevMonitorBtnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.mCtlDevMonitorBtnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlDevMonitorBtnClear.Image = global::brilavio.Properties.Resources.refresh;
            this.mCtlDevMonitorBtnClear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlDevMonitorBtnClear.Location = new System.Drawing.Point(76, 1);
            this.mCtlDevMonitorBtnClear.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlDevMonitorBtnClear.Name = "mCtlDevMonitorBtnClear";
            this.mCtlDevMonitorBtnClear.Size = new System.Drawing.Size(23, 23);
            this.mCtlDevMonitorBtnClear.TabIndex = 7;
            this.mCtlToolTip.SetToolTip(this.mCtlDevMonitorBtnClear, "Очистить");
            this.mCtlDevMonitorBtnClear.UseVisualStyleBackColor = false;
            this.mCtlDevMonitorBtnClear.Click += new EventHandler(this.mCtlDevMonitorBtnClear_Click);
            // 
            // mCtlSplitMain
            // 
            this.mCtlSplitMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlSplitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlSplitMain.Location = new System.Drawing.Point(0, 0);
            this.mCtlSplitMain.Name = "mCtlSplitMain";
            this.mCtlSplitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mCtlSplitMain.Panel1
            // 
            this.mCtlSplitMain.Panel1.Controls.Add(this.mCtlMainPanel);
            this.mCtlSplitMain.Panel1MinSize = 250;
            // 
            // mCtlSplitMain.Panel2
            // 
            this.mCtlSplitMain.Panel2.Controls.Add(this.mCtlMonitor);
            this.mCtlSplitMain.Panel2.Controls.Add(this.mCtlDevMonitorPanel);
            this.mCtlSplitMain.Panel2MinSize = 100;
            this.mCtlSplitMain.Size = new System.Drawing.Size(432, 685);
            this.mCtlSplitMain.SplitterDistance = 364;
            this.mCtlSplitMain.SplitterWidth = 5;
            this.mCtlSplitMain.TabIndex = 2;
            // 
            // mCtlMonitor
            // 
            this.mCtlMonitor.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlMonitor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlMonitor.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlMonitor.DetectUrls = false;
            this.mCtlMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlMonitor.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlMonitor.Location = new System.Drawing.Point(0, 25);
            this.mCtlMonitor.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMonitor.MaxLength = 1048576;
            this.mCtlMonitor.Name = "mCtlMonitor";
            this.mCtlMonitor.ReadOnly = true;
            this.mCtlMonitor.Size = new System.Drawing.Size(430, 289);
            this.mCtlMonitor.TabIndex = 2;
            this.mCtlMonitor.Text = "";
            // 
            // mCtlDevMonitorPanel
            // 
            this.mCtlDevMonitorPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.mCtlDevMonitorPanel.Controls.Add(this.mCtlDevMonitorBtnDateView);
            this.mCtlDevMonitorPanel.Controls.Add(this.mCtlDevMonitorBtnControl);
            this.mCtlDevMonitorPanel.Controls.Add(this.BtnClose);
            this.mCtlDevMonitorPanel.Controls.Add(this.mCtlDevMonitorBtnClear);
            this.mCtlDevMonitorPanel.Controls.Add(this.mCtlDevMonitorLabel);
            this.mCtlDevMonitorPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlDevMonitorPanel.Location = new System.Drawing.Point(0, 0);
            this.mCtlDevMonitorPanel.Name = "mCtlDevMonitorPanel";
            this.mCtlDevMonitorPanel.Size = new System.Drawing.Size(430, 25);
            this.mCtlDevMonitorPanel.TabIndex = 1;
            // 
            // mCtlDevMonitorLabel
            // 
            this.mCtlDevMonitorLabel.AutoSize = true;
            this.mCtlDevMonitorLabel.BackColor = System.Drawing.Color.Transparent;
            this.mCtlDevMonitorLabel.Location = new System.Drawing.Point(4, 4);
            this.mCtlDevMonitorLabel.Name = "mCtlDevMonitorLabel";
            this.mCtlDevMonitorLabel.Size = new System.Drawing.Size(66, 17);
            this.mCtlDevMonitorLabel.TabIndex = 0;
            this.mCtlDevMonitorLabel.Text = "Монитор";
            // 
            // mCtlManagePanelNew
            // 
            this.mCtlManagePanelNew.Controls.Add(this.mCtlSvcPanel);
            this.mCtlManagePanelNew.Controls.Add(this.mCtlDeviceDiagPanel);
            this.mCtlManagePanelNew.Controls.Add(this.mCtlDeviceCaptDiagPanel);
            this.mCtlManagePanelNew.Controls.Add(this.mCtlDevicePanel);
            this.mCtlManagePanelNew.Controls.Add(this.mCtlConnectPanel);
            this.mCtlManagePanelNew.Controls.Add(this.mCtlBtnOldInterface);
            this.mCtlManagePanelNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.mCtlManagePanelNew.Location = new System.Drawing.Point(667, 0);
            this.mCtlManagePanelNew.Name = "mCtlManagePanelNew";
            this.mCtlManagePanelNew.Size = new System.Drawing.Size(325, 685);
            this.mCtlManagePanelNew.TabIndex = 1;
            // 
            // mCtlSvcPanel
            // 
            this.mCtlSvcPanel.Controls.Add(this.mCtlSvcControlProgressNew);
            this.mCtlSvcPanel.Controls.Add(this.mCtlSvcPropertiesNew);
            this.mCtlSvcPanel.Controls.Add(this.mCtlSvcProgressDesc);
            this.mCtlSvcPanel.Controls.Add(this.mCtlSvcControlNew);
            this.mCtlSvcPanel.Controls.Add(this.mCtlPipeStatusNewDesc);
            this.mCtlSvcPanel.Controls.Add(this.mCtlPipeStatusNew);
            this.mCtlSvcPanel.Controls.Add(this.mCtlSettServiceNew);
            this.mCtlSvcPanel.Location = new System.Drawing.Point(0, 514);
            this.mCtlSvcPanel.Name = "mCtlSvcPanel";
            this.mCtlSvcPanel.Size = new System.Drawing.Size(325, 112);
            this.mCtlSvcPanel.TabIndex = 21;
            // 
            // mCtlSvcControlProgressNew
            // 
            this.mCtlSvcControlProgressNew.BackColor = System.Drawing.Color.Transparent;
            this.mCtlSvcControlProgressNew.Interval = 60;
            this.mCtlSvcControlProgressNew.Location = new System.Drawing.Point(171, 26);
            this.mCtlSvcControlProgressNew.MinimumSize = new System.Drawing.Size(28, 28);
            this.mCtlSvcControlProgressNew.Name = "mCtlSvcControlProgressNew";
            this.mCtlSvcControlProgressNew.Size = new System.Drawing.Size(28, 28);
            this.mCtlSvcControlProgressNew.StartAngle = 270;
            this.mCtlSvcControlProgressNew.TabIndex = 23;
            this.mCtlSvcControlProgressNew.Visible = false;
            // 
            // mCtlSvcPropertiesNew
            // 
            this.mCtlSvcPropertiesNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSvcPropertiesNew.Image = global::brilavio.Properties.Resources.service;
            this.mCtlSvcPropertiesNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlSvcPropertiesNew.Location = new System.Drawing.Point(4, 82);
            this.mCtlSvcPropertiesNew.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSvcPropertiesNew.Name = "mCtlSvcPropertiesNew";
            this.mCtlSvcPropertiesNew.Size = new System.Drawing.Size(315, 25);
            this.mCtlSvcPropertiesNew.TabIndex = 21;
            this.mCtlSvcPropertiesNew.Text = "  настроить";
            this.mCtlSvcPropertiesNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlSvcPropertiesNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlSvcPropertiesNew.UseVisualStyleBackColor = true;
            this.mCtlSvcPropertiesNew.Click += new EventHandler(mCtlSvcProperties_Click);
            // 
            // mCtlSvcProgressDesc
            // 
            this.mCtlSvcProgressDesc.AutoSize = true;
            this.mCtlSvcProgressDesc.Location = new System.Drawing.Point(216, 32);
            this.mCtlSvcProgressDesc.Name = "mCtlSvcProgressDesc";
            this.mCtlSvcProgressDesc.Size = new System.Drawing.Size(74, 17);
            this.mCtlSvcProgressDesc.TabIndex = 20;
            this.mCtlSvcProgressDesc.Text = "запустить";
            this.mCtlSvcProgressDesc.Visible = false;
            // 
            // mCtlSvcControlNew
            // 
            this.mCtlSvcControlNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSvcControlNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlSvcControlNew.ImageIndex = 0;
            this.mCtlSvcControlNew.ImageList = this.mCtlSvcControlImages;
            this.mCtlSvcControlNew.Location = new System.Drawing.Point(4, 54);
            this.mCtlSvcControlNew.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSvcControlNew.Name = "mCtlSvcControlNew";
            this.mCtlSvcControlNew.Size = new System.Drawing.Size(315, 25);
            this.mCtlSvcControlNew.TabIndex = 19;
            this.mCtlSvcControlNew.Text = "  запустить";
            this.mCtlSvcControlNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlSvcControlNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlSvcControlNew.UseVisualStyleBackColor = true;
            this.mCtlSvcControlNew.Click += new EventHandler(mCtlSvcButton_Click);
            // 
            // mCtlPipeStatusNewDesc
            // 
            this.mCtlPipeStatusNewDesc.AutoSize = true;
            this.mCtlPipeStatusNewDesc.Location = new System.Drawing.Point(30, 32);
            this.mCtlPipeStatusNewDesc.Name = "mCtlPipeStatusNewDesc";
            this.mCtlPipeStatusNewDesc.Size = new System.Drawing.Size(135, 17);
            this.mCtlPipeStatusNewDesc.TabIndex = 18;
            this.mCtlPipeStatusNewDesc.Text = "служба не найдена";
            // 
            // mCtlPipeStatusNew
            // 
            this.mCtlPipeStatusNew.BackColor = System.Drawing.Color.Transparent;
            this.mCtlPipeStatusNew.Image = global::brilavio.Properties.Resources.ring_red;
            this.mCtlPipeStatusNew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlPipeStatusNew.Location = new System.Drawing.Point(4, 29);
            this.mCtlPipeStatusNew.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlPipeStatusNew.Name = "mCtlPipeStatusNew";
            this.mCtlPipeStatusNew.Size = new System.Drawing.Size(23, 23);
            this.mCtlPipeStatusNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.mCtlPipeStatusNew.TabIndex = 17;
            this.mCtlPipeStatusNew.TabStop = false;
            // 
            // mCtlSettServiceNew
            // 
            this.mCtlSettServiceNew.AutoSize = true;
            this.mCtlSettServiceNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.mCtlSettServiceNew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSettServiceNew.Location = new System.Drawing.Point(5, 5);
            this.mCtlSettServiceNew.Name = "mCtlSettServiceNew";
            this.mCtlSettServiceNew.Size = new System.Drawing.Size(193, 18);
            this.mCtlSettServiceNew.TabIndex = 14;
            this.mCtlSettServiceNew.Text = "Служба приема данных";
            // 
            // mCtlDeviceDiagPanel
            // 
            this.mCtlDeviceDiagPanel.Controls.Add(this.mCtlMdmArcDeleteNew);
            this.mCtlDeviceDiagPanel.Controls.Add(this.mCtlMdmDeferredStartNew);
            this.mCtlDeviceDiagPanel.Controls.Add(this.mCtlMdmMeasureNew);
            this.mCtlDeviceDiagPanel.Controls.Add(this.mCtlMdmSyncTimeNew);
            this.mCtlDeviceDiagPanel.Controls.Add(this.mCtlMiArcLoadFileNew);
            this.mCtlDeviceDiagPanel.Controls.Add(this.mCtlMdmArcLoadNew);
            this.mCtlDeviceDiagPanel.Location = new System.Drawing.Point(0, 345);
            this.mCtlDeviceDiagPanel.Name = "mCtlDeviceDiagPanel";
            this.mCtlDeviceDiagPanel.Size = new System.Drawing.Size(325, 167);
            this.mCtlDeviceDiagPanel.TabIndex = 20;
            this.mCtlDeviceDiagPanel.Visible = false;
            // 
            // mCtlMdmArcDeleteNew
            // 
            this.mCtlMdmArcDeleteNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmArcDeleteNew.Image = global::brilavio.Properties.Resources.refresh;
            this.mCtlMdmArcDeleteNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmArcDeleteNew.Location = new System.Drawing.Point(5, 85);
            this.mCtlMdmArcDeleteNew.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMdmArcDeleteNew.Name = "mCtlMdmArcDeleteNew";
            this.mCtlMdmArcDeleteNew.Size = new System.Drawing.Size(315, 25);
            this.mCtlMdmArcDeleteNew.TabIndex = 34;
            this.mCtlMdmArcDeleteNew.Text = "  стереть архивы в устройстве ";
            this.mCtlMdmArcDeleteNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmArcDeleteNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlMdmArcDeleteNew.UseVisualStyleBackColor = true;
            this.mCtlMdmArcDeleteNew.Click += new EventHandler(mCtlMdmButton_Click);
            // 
            // mCtlMdmDeferredStartNew
            // 
            this.mCtlMdmDeferredStartNew.Enabled = false;
            this.mCtlMdmDeferredStartNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmDeferredStartNew.Image = global::brilavio.Properties.Resources.magnet;
            this.mCtlMdmDeferredStartNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmDeferredStartNew.Location = new System.Drawing.Point(4, 139);
            this.mCtlMdmDeferredStartNew.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMdmDeferredStartNew.Name = "mCtlMdmDeferredStartNew";
            this.mCtlMdmDeferredStartNew.Size = new System.Drawing.Size(315, 25);
            this.mCtlMdmDeferredStartNew.TabIndex = 33;
            this.mCtlMdmDeferredStartNew.Text = "  отложенный старт ";
            this.mCtlMdmDeferredStartNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmDeferredStartNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlMdmDeferredStartNew.UseVisualStyleBackColor = true;
            this.mCtlMdmDeferredStartNew.Click += new EventHandler(mCtlMdmButton_Click);
            // 
            // mCtlMdmMeasureNew
            // 
            this.mCtlMdmMeasureNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmMeasureNew.Image = global::brilavio.Properties.Resources.meter;
            this.mCtlMdmMeasureNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmMeasureNew.Location = new System.Drawing.Point(4, 4);
            this.mCtlMdmMeasureNew.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMdmMeasureNew.Name = "mCtlMdmMeasureNew";
            this.mCtlMdmMeasureNew.Size = new System.Drawing.Size(315, 25);
            this.mCtlMdmMeasureNew.TabIndex = 31;
            this.mCtlMdmMeasureNew.Text = CaptionMeasureNewButtonConnected;
            this.mCtlMdmMeasureNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmMeasureNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlMdmMeasureNew.UseVisualStyleBackColor = true;
            this.mCtlMdmMeasureNew.Click += new EventHandler(mCtlMdmButton_Click);
            // 
            // mCtlMdmSyncTimeNew
            // 
            this.mCtlMdmSyncTimeNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmSyncTimeNew.Image = global::brilavio.Properties.Resources.sync_time;
            this.mCtlMdmSyncTimeNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmSyncTimeNew.Location = new System.Drawing.Point(4, 112);
            this.mCtlMdmSyncTimeNew.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMdmSyncTimeNew.Name = "mCtlMdmSyncTimeNew";
            this.mCtlMdmSyncTimeNew.Size = new System.Drawing.Size(315, 25);
            this.mCtlMdmSyncTimeNew.TabIndex = 28;
            this.mCtlMdmSyncTimeNew.Text = "  принудительная синхронизация времени ";
            this.mCtlMdmSyncTimeNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmSyncTimeNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlMdmSyncTimeNew.UseVisualStyleBackColor = true;
            this.mCtlMdmSyncTimeNew.Click += new EventHandler(mCtlMdmButton_Click);
            // 
            // mCtlMiArcLoadFileNew
            // 
            this.mCtlMiArcLoadFileNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMiArcLoadFileNew.Image = global::brilavio.Properties.Resources.load_up;
            this.mCtlMiArcLoadFileNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMiArcLoadFileNew.Location = new System.Drawing.Point(4, 58);
            this.mCtlMiArcLoadFileNew.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMiArcLoadFileNew.Name = "mCtlMiArcLoadFileNew";
            this.mCtlMiArcLoadFileNew.Size = new System.Drawing.Size(315, 25);
            this.mCtlMiArcLoadFileNew.TabIndex = 26;
            this.mCtlMiArcLoadFileNew.Text = "  загрузить архив в БД ";
            this.mCtlMiArcLoadFileNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMiArcLoadFileNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlMiArcLoadFileNew.UseVisualStyleBackColor = true;
            this.mCtlMiArcLoadFileNew.Click += new EventHandler(mCtlMiArcLoadFileNew_Click);
            // 
            // mCtlMdmArcLoadNew
            // 
            this.mCtlMdmArcLoadNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmArcLoadNew.Image = global::brilavio.Properties.Resources.load_dn;
            this.mCtlMdmArcLoadNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmArcLoadNew.Location = new System.Drawing.Point(4, 31);
            this.mCtlMdmArcLoadNew.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMdmArcLoadNew.Name = "mCtlMdmArcLoadNew";
            this.mCtlMdmArcLoadNew.Size = new System.Drawing.Size(315, 25);
            this.mCtlMdmArcLoadNew.TabIndex = 24;
            this.mCtlMdmArcLoadNew.Text = "  выгрузить архив из устройства ";
            this.mCtlMdmArcLoadNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmArcLoadNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlMdmArcLoadNew.UseVisualStyleBackColor = true;
            this.mCtlMdmArcLoadNew.Click += new EventHandler(mCtlMdmButton_Click);
            // 
            // mCtlDeviceCaptDiagPanel
            // 
            this.mCtlDeviceCaptDiagPanel.Controls.Add(this.mCtlDiagnosticView);
            this.mCtlDeviceCaptDiagPanel.Controls.Add(this.mCtlDiagnostikNew);
            this.mCtlDeviceCaptDiagPanel.Location = new System.Drawing.Point(0, 315);
            this.mCtlDeviceCaptDiagPanel.Name = "mCtlDeviceCaptDiagPanel";
            this.mCtlDeviceCaptDiagPanel.Size = new System.Drawing.Size(325, 27);
            this.mCtlDeviceCaptDiagPanel.TabIndex = 19;
            // 
            // mCtlDiagnosticView
            // 
            this.mCtlDiagnosticView.BackColor = System.Drawing.Color.Transparent;
            this.mCtlDiagnosticView.FlatAppearance.BorderSize = 0;
            this.mCtlDiagnosticView.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.mCtlDiagnosticView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.mCtlDiagnosticView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlDiagnosticView.ImageKey = "dropdown";
            this.mCtlDiagnosticView.ImageList = this.mCtlImageList;
            this.mCtlDiagnosticView.Location = new System.Drawing.Point(117, 1);
            this.mCtlDiagnosticView.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlDiagnosticView.Name = "mCtlDiagnosticView";
            this.mCtlDiagnosticView.Size = new System.Drawing.Size(25, 25);
            this.mCtlDiagnosticView.TabIndex = 31;
            this.mCtlDiagnosticView.UseVisualStyleBackColor = false;
            this.mCtlDiagnosticView.Click += new EventHandler(mCtlDiagnosticView_Click);
            // 
            // mCtlImageList
            // 
            this.mCtlImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mCtlImageList.ImageStream")));
            this.mCtlImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.mCtlImageList.Images.SetKeyName(0, "dropup");
            this.mCtlImageList.Images.SetKeyName(1, "dropdown");
            // 
            // mCtlDiagnostikNew
            // 
            this.mCtlDiagnostikNew.AutoSize = true;
            this.mCtlDiagnostikNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.mCtlDiagnostikNew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlDiagnostikNew.Location = new System.Drawing.Point(5, 6);
            this.mCtlDiagnostikNew.Name = "mCtlDiagnostikNew";
            this.mCtlDiagnostikNew.Size = new System.Drawing.Size(109, 18);
            this.mCtlDiagnostikNew.TabIndex = 15;
            this.mCtlDiagnostikNew.Text = "Диагностика";
            // 
            // mCtlDevicePanel
            // 
            this.mCtlDevicePanel.Controls.Add(this.mCtlMdmUploadFwConfigNew);
            this.mCtlDevicePanel.Controls.Add(this.cbTemplateDefault);
            this.mCtlDevicePanel.Controls.Add(this.mCtlMdmProgressBarNew);
            this.mCtlDevicePanel.Controls.Add(this.mCtlLoadTemplateToDevNew);
            this.mCtlDevicePanel.Controls.Add(this.mCtlMdmUploadConfigNew);
            this.mCtlDevicePanel.Controls.Add(this.mCtlReadCfg);
            this.mCtlDevicePanel.Controls.Add(this.mCtlSettDeviceNew);
            this.mCtlDevicePanel.Location = new System.Drawing.Point(0, 139);
            this.mCtlDevicePanel.Name = "mCtlDevicePanel";
            this.mCtlDevicePanel.Size = new System.Drawing.Size(325, 172);
            this.mCtlDevicePanel.TabIndex = 18;
            // 
            // mCtlMdmUploadFwConfigNew
            // 
            this.mCtlMdmUploadFwConfigNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmUploadFwConfigNew.Image = global::brilavio.Properties.Resources.arrowUp;
            this.mCtlMdmUploadFwConfigNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmUploadFwConfigNew.Location = new System.Drawing.Point(4, 85);
            this.mCtlMdmUploadFwConfigNew.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMdmUploadFwConfigNew.Name = "mCtlMdmUploadFwConfigNew";
            this.mCtlMdmUploadFwConfigNew.Size = new System.Drawing.Size(315, 25);
            this.mCtlMdmUploadFwConfigNew.TabIndex = 33;
            this.mCtlMdmUploadFwConfigNew.Text = "  перезаписать настройку и прошивку";
            this.mCtlMdmUploadFwConfigNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmUploadFwConfigNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlMdmUploadFwConfigNew.UseVisualStyleBackColor = true;
            this.mCtlMdmUploadFwConfigNew.Click += new EventHandler(mCtlMdmUploadFwConfigNew_Click);
            // 
            // cbTemplateDefault
            // 
            this.cbTemplateDefault.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbTemplateDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTemplateDefault.DropDownWidth = 279;
            this.cbTemplateDefault.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbTemplateDefault.FormattingEnabled = true;
            this.cbTemplateDefault.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.cbTemplateDefault.HighlightFontColor = System.Drawing.Color.Black;
            this.cbTemplateDefault.Location = new System.Drawing.Point(4, 143);
            this.cbTemplateDefault.Name = "cbTemplateDefault";
            this.cbTemplateDefault.Size = new System.Drawing.Size(315, 23);
            this.cbTemplateDefault.TabIndex = 32;
            this.cbTemplateDefault.SelectedIndexChanged += new EventHandler(cbTemplateDefault_SelectedIndexChanged);
            // 
            // mCtlMdmProgressBarNew
            // 
            this.mCtlMdmProgressBarNew.Location = new System.Drawing.Point(204, 2);
            this.mCtlMdmProgressBarNew.Name = "mCtlMdmProgressBarNew";
            this.mCtlMdmProgressBarNew.Size = new System.Drawing.Size(115, 23);
            this.mCtlMdmProgressBarNew.Step = 1;
            this.mCtlMdmProgressBarNew.TabIndex = 31;
            this.mCtlMdmProgressBarNew.Visible = false;
            // 
            // mCtlLoadTemplateToDevNew
            // 
            this.mCtlLoadTemplateToDevNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlLoadTemplateToDevNew.Image = global::brilavio.Properties.Resources.incl_item_template_file_default_small;
            this.mCtlLoadTemplateToDevNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlLoadTemplateToDevNew.Location = new System.Drawing.Point(4, 114);
            this.mCtlLoadTemplateToDevNew.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlLoadTemplateToDevNew.Name = "mCtlLoadTemplateToDevNew";
            this.mCtlLoadTemplateToDevNew.Size = new System.Drawing.Size(315, 25);
            this.mCtlLoadTemplateToDevNew.TabIndex = 28;
            this.mCtlLoadTemplateToDevNew.Text = "  записать шаблон локальной настройки ";
            this.mCtlLoadTemplateToDevNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlLoadTemplateToDevNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlLoadTemplateToDevNew.UseVisualStyleBackColor = true;
            this.mCtlLoadTemplateToDevNew.Click += new EventHandler(mCtlLoadTemplateToDevNew_Click);
            // 
            // mCtlMdmUploadConfigNew
            // 
            this.mCtlMdmUploadConfigNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmUploadConfigNew.Image = global::brilavio.Properties.Resources.arrowUp;
            this.mCtlMdmUploadConfigNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmUploadConfigNew.Location = new System.Drawing.Point(4, 56);
            this.mCtlMdmUploadConfigNew.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMdmUploadConfigNew.Name = "mCtlMdmUploadConfigNew";
            this.mCtlMdmUploadConfigNew.Size = new System.Drawing.Size(315, 25);
            this.mCtlMdmUploadConfigNew.TabIndex = 26;
            this.mCtlMdmUploadConfigNew.Text = "  записать файл настройки";
            this.mCtlMdmUploadConfigNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMdmUploadConfigNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlMdmUploadConfigNew.UseVisualStyleBackColor = true;
            this.mCtlMdmUploadConfigNew.Click += new EventHandler(mCtlMdmUploadConfigNew_Click);
            // 
            // mCtlReadCfg
            // 
            this.mCtlReadCfg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlReadCfg.Image = global::brilavio.Properties.Resources.arrowDn;
            this.mCtlReadCfg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlReadCfg.Location = new System.Drawing.Point(4, 27);
            this.mCtlReadCfg.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlReadCfg.Name = "mCtlReadCfg";
            this.mCtlReadCfg.Size = new System.Drawing.Size(315, 25);
            this.mCtlReadCfg.TabIndex = 24;
            this.mCtlReadCfg.Text = "  прочитать настройку ";
            this.mCtlReadCfg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlReadCfg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlReadCfg.UseVisualStyleBackColor = true;
            this.mCtlReadCfg.Click += new EventHandler(mCtlReadCfg_Click);
            // 
            // mCtlSettDeviceNew
            // 
            this.mCtlSettDeviceNew.AutoSize = true;
            this.mCtlSettDeviceNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.mCtlSettDeviceNew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSettDeviceNew.Location = new System.Drawing.Point(5, 3);
            this.mCtlSettDeviceNew.Name = "mCtlSettDeviceNew";
            this.mCtlSettDeviceNew.Size = new System.Drawing.Size(185, 18);
            this.mCtlSettDeviceNew.TabIndex = 15;
            this.mCtlSettDeviceNew.Text = "Настройка устройства";
            // 
            // mCtlConnectPanel
            // 
            this.mCtlConnectPanel.Controls.Add(this.mCtlComPortValue);
            this.mCtlConnectPanel.Controls.Add(this.mCtlConnectProgressDesc);
            this.mCtlConnectPanel.Controls.Add(this.mCtlConnectProgress);
            this.mCtlConnectPanel.Controls.Add(this.mCtlMonitorView);
            this.mCtlConnectPanel.Controls.Add(this.mCtlProtocolConnect);
            this.mCtlConnectPanel.Controls.Add(this.mCtlConnect);
            this.mCtlConnectPanel.Controls.Add(this.mCtlStatusPortDesc);
            this.mCtlConnectPanel.Controls.Add(this.mCtlStatusPort);
            this.mCtlConnectPanel.Controls.Add(this.mCtlMdmLabelNew);
            this.mCtlConnectPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlConnectPanel.Location = new System.Drawing.Point(0, 0);
            this.mCtlConnectPanel.Name = "mCtlConnectPanel";
            this.mCtlConnectPanel.Size = new System.Drawing.Size(325, 138);
            this.mCtlConnectPanel.TabIndex = 17;
            // 
            // mCtlComPortValue
            // 
            this.mCtlComPortValue.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlComPortValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlComPortValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlComPortValue.FormattingEnabled = true;
            this.mCtlComPortValue.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlComPortValue.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlComPortValue.Location = new System.Drawing.Point(228, 56);
            this.mCtlComPortValue.Name = "mCtlComPortValue";
            this.mCtlComPortValue.Size = new System.Drawing.Size(91, 23);
            this.mCtlComPortValue.TabIndex = 28;
            this.mCtlComPortValue.DropDown += new System.EventHandler(this.mCtlComPortValue_DropDown);
            this.mCtlComPortValue.DropDownClosed += new System.EventHandler(this.mCtlComPortValue_DropDownClosed);
            // 
            // mCtlConnectProgressDesc
            // 
            this.mCtlConnectProgressDesc.AutoSize = true;
            this.mCtlConnectProgressDesc.Location = new System.Drawing.Point(181, 31);
            this.mCtlConnectProgressDesc.Name = "mCtlConnectProgressDesc";
            this.mCtlConnectProgressDesc.Size = new System.Drawing.Size(141, 17);
            this.mCtlConnectProgressDesc.TabIndex = 27;
            this.mCtlConnectProgressDesc.Text = "COM-порт не занят ";
            this.mCtlConnectProgressDesc.Visible = false;
            // 
            // mCtlConnectProgress
            // 
            this.mCtlConnectProgress.BackColor = System.Drawing.Color.Transparent;
            this.mCtlConnectProgress.Interval = 60;
            this.mCtlConnectProgress.Location = new System.Drawing.Point(290, 5);
            this.mCtlConnectProgress.MinimumSize = new System.Drawing.Size(21, 21);
            this.mCtlConnectProgress.Name = "mCtlConnectProgress";
            this.mCtlConnectProgress.Size = new System.Drawing.Size(23, 23);
            this.mCtlConnectProgress.StartAngle = 270;
            this.mCtlConnectProgress.TabIndex = 26;
            this.mCtlConnectProgress.Visible = false;
            // 
            // mCtlMonitorView
            // 
            this.mCtlMonitorView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMonitorView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMonitorView.ImageIndex = 6;
            this.mCtlMonitorView.ImageList = this.mCtlSvcControlImages;
            this.mCtlMonitorView.Location = new System.Drawing.Point(4, 109);
            this.mCtlMonitorView.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMonitorView.Name = "mCtlMonitorView";
            this.mCtlMonitorView.Size = new System.Drawing.Size(315, 25);
            this.mCtlMonitorView.TabIndex = 23;
            this.mCtlMonitorView.Text = "  открыть монитор COM порта ";
            this.mCtlMonitorView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlMonitorView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlMonitorView.UseVisualStyleBackColor = true;
            this.mCtlMonitorView.Click += new EventHandler(mCtlMonitorView_Click);
            // 
            // mCtlProtocolConnect
            // 
            this.mCtlProtocolConnect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlProtocolConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlProtocolConnect.ImageIndex = 4;
            this.mCtlProtocolConnect.ImageList = this.mCtlSvcControlImages;
            this.mCtlProtocolConnect.Location = new System.Drawing.Point(4, 82);
            this.mCtlProtocolConnect.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlProtocolConnect.Name = "mCtlProtocolConnect";
            this.mCtlProtocolConnect.Size = new System.Drawing.Size(315, 25);
            this.mCtlProtocolConnect.TabIndex = 21;
            this.mCtlProtocolConnect.Text = "  подключиться к устройству";
            this.mCtlProtocolConnect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlProtocolConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlProtocolConnect.UseVisualStyleBackColor = true;
            this.mCtlProtocolConnect.Click += new EventHandler(mCtlProtocolConnect_Click);
            // 
            // mCtlConnect
            // 
            this.mCtlConnect.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlConnect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlConnect.ImageIndex = 0;
            this.mCtlConnect.ImageList = this.mCtlSvcControlImages;
            this.mCtlConnect.Location = new System.Drawing.Point(4, 55);
            this.mCtlConnect.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlConnect.Name = "mCtlConnect";
            this.mCtlConnect.Size = new System.Drawing.Size(221, 25);
            this.mCtlConnect.TabIndex = 19;
            this.mCtlConnect.Text = "  занять COM порт";
            this.mCtlConnect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlConnect.UseVisualStyleBackColor = true;
            this.mCtlConnect.Click += new EventHandler(mCtlConnect_Click);
            // 
            // mCtlStatusPortDesc
            // 
            this.mCtlStatusPortDesc.AutoSize = true;
            this.mCtlStatusPortDesc.Location = new System.Drawing.Point(30, 32);
            this.mCtlStatusPortDesc.Name = "mCtlStatusPortDesc";
            this.mCtlStatusPortDesc.Size = new System.Drawing.Size(141, 17);
            this.mCtlStatusPortDesc.TabIndex = 18;
            this.mCtlStatusPortDesc.Text = "COM-порт не занят ";
            // 
            // mCtlStatusPort
            // 
            this.mCtlStatusPort.BackColor = System.Drawing.Color.Transparent;
            this.mCtlStatusPort.Image = global::brilavio.Properties.Resources.circle_red;
            this.mCtlStatusPort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlStatusPort.Location = new System.Drawing.Point(4, 29);
            this.mCtlStatusPort.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlStatusPort.Name = "mCtlStatusPort";
            this.mCtlStatusPort.Size = new System.Drawing.Size(23, 23);
            this.mCtlStatusPort.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.mCtlStatusPort.TabIndex = 17;
            this.mCtlStatusPort.TabStop = false;
            // 
            // mCtlMdmLabelNew
            // 
            this.mCtlMdmLabelNew.AutoSize = true;
            this.mCtlMdmLabelNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.mCtlMdmLabelNew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlMdmLabelNew.Location = new System.Drawing.Point(5, 5);
            this.mCtlMdmLabelNew.Name = "mCtlMdmLabelNew";
            this.mCtlMdmLabelNew.Size = new System.Drawing.Size(222, 18);
            this.mCtlMdmLabelNew.TabIndex = 14;
            this.mCtlMdmLabelNew.Text = "Подключение к устройству";
            // 
            // mCtlBtnOldInterface
            // 
            this.mCtlBtnOldInterface.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCtlBtnOldInterface.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlBtnOldInterface.Location = new System.Drawing.Point(82, 646);
            this.mCtlBtnOldInterface.Name = "mCtlBtnOldInterface";
            this.mCtlBtnOldInterface.Size = new System.Drawing.Size(165, 28);
            this.mCtlBtnOldInterface.TabIndex = 12;
            this.mCtlBtnOldInterface.Text = "Старый интерфейс";
            this.mCtlBtnOldInterface.UseVisualStyleBackColor = true;
            this.mCtlBtnOldInterface.Click += new System.EventHandler(this.mCtlBtnOldInterface_Click);
            // 
            // contextMenuChangeView
            // 
            this.contextMenuChangeView.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuChangeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuIconViewItem,
            this.MenuTableViewItem,
            this.MenuTableViewSettingItem});
            this.contextMenuChangeView.Name = "contextMenuChangeView";
            this.contextMenuChangeView.Size = new System.Drawing.Size(221, 82);
            // 
            // MenuIconViewItem
            // 
            this.MenuIconViewItem.Image = global::brilavio.Properties.Resources.icon_view;
            this.MenuIconViewItem.Name = "MenuIconViewItem";
            this.MenuIconViewItem.Size = new System.Drawing.Size(220, 26);
            this.MenuIconViewItem.Text = "Значки";
            this.MenuIconViewItem.Click += new EventHandler(MenuIconViewItem_Click);
            // 
            // MenuTableViewItem
            // 
            this.MenuTableViewItem.Image = global::brilavio.Properties.Resources.table_view;
            this.MenuTableViewItem.Name = "MenuTableViewItem";
            this.MenuTableViewItem.Size = new System.Drawing.Size(220, 26);
            this.MenuTableViewItem.Text = "Таблица";
            this.MenuTableViewItem.Click += new EventHandler(MenuTableViewItem_Click);
            // 
            // MenuTableViewSettingItem
            // 
            this.MenuTableViewSettingItem.DropDown = this.mCtlRgListTableColumnsMenu;
            this.MenuTableViewSettingItem.Image = global::brilavio.Properties.Resources.service;
            this.MenuTableViewSettingItem.Name = "MenuTableViewSettingItem";
            this.MenuTableViewSettingItem.Size = new System.Drawing.Size(220, 26);
            this.MenuTableViewSettingItem.Text = "Настройка таблицы";
            // 
            // mCtlRgListTableColumnsMenu
            // 
            this.mCtlRgListTableColumnsMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mCtlRgListTableColumnsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemGroup,
            this.MenuItemColNumPP,
            this.MenuItemColID,
            this.MenuItemColIMEI,
            this.MenuItemColIMSI1,
            this.MenuItemColIMSI2,
            this.MenuItemColDescription,
            this.MenuItemColVersion,
            this.MenuItemColMap,
            this.MenuItemColSchedule,
            this.MenuItemColFirstDate,
            this.MenuItemColLastDate,
            this.MenuItemColNextDate,
            this.MenuItemColCfgCreateDate,
            this.MenuItemColCfgSendedDate,
            this.MenuItemColDaysInWork,
            this.MenuItemColDaysOutOfWork,
            this.MenuItemColCountLostConnect,
            this.MenuItemColTechFileArc,
            this.MenuItemColLimitDbData});
            this.mCtlRgListTableColumnsMenu.Name = "contextMenuChangeView";
            this.mCtlRgListTableColumnsMenu.OwnerItem = this.MenuTableViewSettingItem;
            this.mCtlRgListTableColumnsMenu.Size = new System.Drawing.Size(416, 524);
            this.mCtlRgListTableColumnsMenu.Closing += new ToolStripDropDownClosingEventHandler(mCtlRgListTableColumnsMenu_Closing);
            // 
            // MenuItemGroup
            // 
            this.MenuItemGroup.Checked = true;
            this.MenuItemGroup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemGroup.Name = "MenuItemGroup";
            this.MenuItemGroup.Size = new System.Drawing.Size(415, 26);
            this.MenuItemGroup.Text = "Группа";
            this.MenuItemGroup.Click += new EventHandler(this.MenuItemGroup_Click);
            // 
            // MenuItemColNumPP
            // 
            this.MenuItemColNumPP.Checked = true;
            this.MenuItemColNumPP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColNumPP.Name = "MenuItemColNumPP";
            this.MenuItemColNumPP.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColNumPP.Text = "№ п/п";
            this.MenuItemColNumPP.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColID
            // 
            this.MenuItemColID.Checked = true;
            this.MenuItemColID.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColID.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuItemColID.Name = "MenuItemColID";
            this.MenuItemColID.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColID.Text = "ID устройства";
            this.MenuItemColID.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColIMEI
            // 
            this.MenuItemColIMEI.Checked = true;
            this.MenuItemColIMEI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColIMEI.Name = "MenuItemColIMEI";
            this.MenuItemColIMEI.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColIMEI.Text = "IMEI";
            this.MenuItemColIMEI.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColIMSI1
            // 
            this.MenuItemColIMSI1.Checked = true;
            this.MenuItemColIMSI1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColIMSI1.Name = "MenuItemColIMSI1";
            this.MenuItemColIMSI1.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColIMSI1.Text = "SIM1 IMSI";
            this.MenuItemColIMSI1.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColIMSI2
            // 
            this.MenuItemColIMSI2.Checked = true;
            this.MenuItemColIMSI2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColIMSI2.Name = "MenuItemColIMSI2";
            this.MenuItemColIMSI2.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColIMSI2.Text = "SIM2 IMSI";
            this.MenuItemColIMSI2.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColDescription
            // 
            this.MenuItemColDescription.Checked = true;
            this.MenuItemColDescription.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColDescription.Name = "MenuItemColDescription";
            this.MenuItemColDescription.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColDescription.Text = "Описание";
            this.MenuItemColDescription.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColVersion
            // 
            this.MenuItemColVersion.Checked = true;
            this.MenuItemColVersion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuItemColVersion.Name = "MenuItemColVersion";
            this.MenuItemColVersion.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColVersion.Text = "Версия ПО";
            this.MenuItemColVersion.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColMap
            // 
            this.MenuItemColMap.Checked = true;
            this.MenuItemColMap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuItemColMap.Name = "MenuItemColMap";
            this.MenuItemColMap.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColMap.Text = "Карта";
            this.MenuItemColMap.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColSchedule
            // 
            this.MenuItemColSchedule.Checked = true;
            this.MenuItemColSchedule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColSchedule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuItemColSchedule.Name = "MenuItemColSchedule";
            this.MenuItemColSchedule.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColSchedule.Text = "Расписание";
            this.MenuItemColSchedule.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColFirstDate
            // 
            this.MenuItemColFirstDate.Checked = true;
            this.MenuItemColFirstDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColFirstDate.Name = "MenuItemColFirstDate";
            this.MenuItemColFirstDate.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColFirstDate.Text = "Первый сеанс связи";
            this.MenuItemColFirstDate.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColLastDate
            // 
            this.MenuItemColLastDate.Checked = true;
            this.MenuItemColLastDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColLastDate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuItemColLastDate.Image = global::brilavio.Properties.Resources.table_view;
            this.MenuItemColLastDate.Name = "MenuItemColLastDate";
            this.MenuItemColLastDate.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColLastDate.Text = "Последний сеанс связи";
            this.MenuItemColLastDate.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColNextDate
            // 
            this.MenuItemColNextDate.Checked = true;
            this.MenuItemColNextDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColNextDate.Name = "MenuItemColNextDate";
            this.MenuItemColNextDate.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColNextDate.Text = "Следующий сеанс связи";
            this.MenuItemColNextDate.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColCfgCreateDate
            // 
            this.MenuItemColCfgCreateDate.Checked = true;
            this.MenuItemColCfgCreateDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColCfgCreateDate.Name = "MenuItemColCfgCreateDate";
            this.MenuItemColCfgCreateDate.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColCfgCreateDate.Text = "Создание последней конфигурации (UTC)";
            this.MenuItemColCfgCreateDate.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColCfgSendedDate
            // 
            this.MenuItemColCfgSendedDate.Checked = true;
            this.MenuItemColCfgSendedDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColCfgSendedDate.Name = "MenuItemColCfgSendedDate";
            this.MenuItemColCfgSendedDate.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColCfgSendedDate.Text = "Загрузка последней конфигурации (UTC)";
            this.MenuItemColCfgSendedDate.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColDaysInWork
            // 
            this.MenuItemColDaysInWork.Checked = true;
            this.MenuItemColDaysInWork.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColDaysInWork.Name = "MenuItemColDaysInWork";
            this.MenuItemColDaysInWork.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColDaysInWork.Text = "Всего дней в эксплуатации";
            this.MenuItemColDaysInWork.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColDaysOutOfWork
            // 
            this.MenuItemColDaysOutOfWork.Checked = true;
            this.MenuItemColDaysOutOfWork.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColDaysOutOfWork.Name = "MenuItemColDaysOutOfWork";
            this.MenuItemColDaysOutOfWork.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColDaysOutOfWork.Text = "Всего дней не в работе";
            this.MenuItemColDaysOutOfWork.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColCountLostConnect
            // 
            this.MenuItemColCountLostConnect.Checked = true;
            this.MenuItemColCountLostConnect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColCountLostConnect.Name = "MenuItemColCountLostConnect";
            this.MenuItemColCountLostConnect.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColCountLostConnect.Text = "Кол-во последних пропущенных сеансов связи";
            this.MenuItemColCountLostConnect.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColTechFileArc
            // 
            this.MenuItemColTechFileArc.Checked = true;
            this.MenuItemColTechFileArc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColTechFileArc.Name = "MenuItemColTechFileArc";
            this.MenuItemColTechFileArc.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColTechFileArc.Text = "Хранение технологических файлов (arc)";
            this.MenuItemColTechFileArc.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // MenuItemColLimitDbData
            // 
            this.MenuItemColLimitDbData.Checked = true;
            this.MenuItemColLimitDbData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemColLimitDbData.Name = "MenuItemColLimitDbData";
            this.MenuItemColLimitDbData.Size = new System.Drawing.Size(415, 26);
            this.MenuItemColLimitDbData.Text = "Ограничение кол-ва измерений в БД";
            this.MenuItemColLimitDbData.Click += new EventHandler(this.MenuItemColChangeState);
            // 
            // Form_MainPanel
            // 
            this.Form_MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Form_MainPanel.Controls.Add(this.mCtlSplitMain);
            this.Form_MainPanel.Controls.Add(this.mCtlManagePanel);
            this.Form_MainPanel.Controls.Add(this.mCtlManagePanelNew);
            this.Form_MainPanel.Location = new System.Drawing.Point(2, 32);
            this.Form_MainPanel.Name = "Form_MainPanel";
            this.Form_MainPanel.Size = new System.Drawing.Size(992, 685);
            this.Form_MainPanel.TabIndex = 4;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(6, 10);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(186, 17);
            this.lblCaption.TabIndex = 19;
            this.lblCaption.Text = "PRIROTEC LoggerService";
            // 
            // btnView
            // 
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnView.BackColor = System.Drawing.Color.Transparent;
            this.btnView.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnView.FlatAppearance.BorderSize = 0;
            this.btnView.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnView.Image = global::brilavio.Properties.Resources.maximize_view;
            this.btnView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnView.Location = new System.Drawing.Point(935, 3);
            this.btnView.Margin = new System.Windows.Forms.Padding(0);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(23, 23);
            this.btnView.TabIndex = 21;
            this.btnView.UseVisualStyleBackColor = false;
            this.btnView.Click += new EventHandler(btnView_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Image = global::brilavio.Properties.Resources.close;
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(966, 3);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(23, 23);
            this.button1.TabIndex = 20;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(BtnClose_Click);
            // 
            // btnViewMinimize
            // 
            this.btnViewMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewMinimize.BackColor = System.Drawing.Color.Transparent;
            this.btnViewMinimize.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnViewMinimize.FlatAppearance.BorderSize = 0;
            this.btnViewMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnViewMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnViewMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewMinimize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnViewMinimize.Image = global::brilavio.Properties.Resources.minimize_view;
            this.btnViewMinimize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnViewMinimize.Location = new System.Drawing.Point(904, 3);
            this.btnViewMinimize.Margin = new System.Windows.Forms.Padding(0);
            this.btnViewMinimize.Name = "btnViewMinimize";
            this.btnViewMinimize.Size = new System.Drawing.Size(23, 23);
            this.btnViewMinimize.TabIndex = 22;
            this.btnViewMinimize.UseVisualStyleBackColor = false;
            this.btnViewMinimize.Click += new EventHandler(this.btnViewMinimize_Click);
            // 
            // Form_Main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(996, 720);
            this.Controls.Add(this.btnViewMinimize);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.Form_MainPanel);


            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(700, 655);
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRIROTEC LoggerService";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Main_FormClosed);
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.mCtlRgListContextMenu.ResumeLayout(false);
            this.mCtlRgListItemContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mCtlPipeStatus)).EndInit();
            this.mCtlManagePanel.ResumeLayout(false);
            this.mCtlManagePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCtlErrImage)).EndInit();
            this.mCtlMdmManagePanel.ResumeLayout(false);
            this.mCtlMainPanel.ResumeLayout(false);
            this.mCtlMainPanel.PerformLayout();
            this.mCtlPanelFilter.ResumeLayout(false);
            this.mCtlPanelFilter.PerformLayout();
            this.mCtlSplitMain.Panel1.ResumeLayout(false);
            this.mCtlSplitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mCtlSplitMain)).EndInit();
            this.mCtlSplitMain.ResumeLayout(false);
            this.mCtlDevMonitorPanel.ResumeLayout(false);
            this.mCtlDevMonitorPanel.PerformLayout();
            this.mCtlManagePanelNew.ResumeLayout(false);
            this.mCtlSvcPanel.ResumeLayout(false);
            this.mCtlSvcPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCtlPipeStatusNew)).EndInit();
            this.mCtlDeviceDiagPanel.ResumeLayout(false);
            this.mCtlDeviceCaptDiagPanel.ResumeLayout(false);
            this.mCtlDeviceCaptDiagPanel.PerformLayout();
            this.mCtlDevicePanel.ResumeLayout(false);
            this.mCtlDevicePanel.PerformLayout();
            this.mCtlConnectPanel.ResumeLayout(false);
            this.mCtlConnectPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCtlStatusPort)).EndInit();
            this.contextMenuChangeView.ResumeLayout(false);
            this.mCtlRgListTableColumnsMenu.ResumeLayout(false);
            this.Form_MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList mCtlRgListImageLarge;
        private System.Windows.Forms.ImageList mCtlRgListImageSmall;
        private System.Windows.Forms.ContextMenuStrip mCtlRgListContextMenu;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiRgReadCfg;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiRgCreate;
        private System.Windows.Forms.ToolStripMenuItem mCtlVirtualCreate;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiRgOpenCfg;
        private System.Windows.Forms.ToolStripMenuItem mCtlTemplateLoggerCreate;
        private System.Windows.Forms.ToolStripMenuItem mCtlTemplateModemCreate;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiTemplateGroupLoggerCreate;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiTemplateGroupModemCreate;
        private System.Windows.Forms.ToolStripMenuItem mCtlInfoShowVersionAll;
        private System.Windows.Forms.ToolStripMenuItem mCtlInfoShowDB;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mCtlCollapseAll;
        private System.Windows.Forms.ToolStripMenuItem mCtlExpandAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiRefresh;
        private System.Windows.Forms.ContextMenuStrip mCtlRgListItemContextMenu;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiRgInclude;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiRgExclude;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiRgGroup;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiRgProperties;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiRgCopy;
        private System.Windows.Forms.ToolStripMenuItem mCtlLoadTemplateToDev;
        private System.Windows.Forms.ToolStripMenuItem mCtlTemplateDefault;
        private System.Windows.Forms.ToolStripMenuItem mCtlInfoShowVersion;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiRgDelete;
        private System.Windows.Forms.ToolStripMenuItem mCtlRgDeleteDataPeriod;
        private CircularProgressControl mCtlSvcControlProgress;
        private System.Windows.Forms.PictureBox mCtlPipeStatus;
        private System.Windows.Forms.TextBox mCtlEditVal;
        private System.Windows.Forms.Label mCtlEdit;
        private System.Windows.Forms.Label mCtlMdmLabel;
        private System.Windows.Forms.Button mCtlManagePanelCollapse;
        private System.Windows.Forms.Button mCtlHelp;
        private System.Windows.Forms.Button mCtlMdmArcLoad;
        private System.Windows.Forms.Button mCtlMdmSyncTime;
        private System.Windows.Forms.Label mCtlSvcLabel;
        private System.Windows.Forms.Panel mCtlManagePanel;
        private System.Windows.Forms.Button mCtlBtnNewInterface;
        private System.Windows.Forms.PictureBox mCtlErrImage;
        private System.Windows.Forms.Panel mCtlMdmManagePanel;
        private System.Windows.Forms.Button mCtlMdmDeferredStart;
        private System.Windows.Forms.Button mCtlMdmUploadConfig;
        private System.Windows.Forms.Button mCtlMdmMeasure;
        private System.Windows.Forms.ProgressBar mCtlMdmProgressBar;
        private System.Windows.Forms.Button mCtlSvcDiagnostic;
        private System.Windows.Forms.Button mCtlSvcProperties;
        private System.Windows.Forms.Button mCtlSvcControl;
        private System.Windows.Forms.ImageList mCtlSvcControlImages;
        private brilavio.Controls.ConnectionPanel mCtlMdmConnection;
        private System.Windows.Forms.Panel mCtlMainPanel;
        private Custom_UC.CustomListView mCtlRgList;
        private System.Windows.Forms.Panel mCtlPanelFilter;
        private System.Windows.Forms.Button mCtlSett;
        private System.Windows.Forms.Button mCtlChangeViewBtn;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.ToolTip mCtlToolTip;
        private System.Windows.Forms.Button mCtlDevMonitorBtnDateView;
        private System.Windows.Forms.Button mCtlDevMonitorBtnControl;
        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.Button mCtlDevMonitorBtnClear;
        private System.Windows.Forms.SplitContainer mCtlSplitMain;
        private System.Windows.Forms.RichTextBox mCtlMonitor;
        private System.Windows.Forms.Panel mCtlDevMonitorPanel;
        private System.Windows.Forms.Label mCtlDevMonitorLabel;
        private System.Windows.Forms.Panel mCtlManagePanelNew;
        private System.Windows.Forms.Panel mCtlSvcPanel;
        private CircularProgressControl mCtlSvcControlProgressNew;
        private System.Windows.Forms.Button mCtlSvcPropertiesNew;
        private System.Windows.Forms.Label mCtlSvcProgressDesc;
        private System.Windows.Forms.Button mCtlSvcControlNew;
        private System.Windows.Forms.Label mCtlPipeStatusNewDesc;
        private System.Windows.Forms.PictureBox mCtlPipeStatusNew;
        private System.Windows.Forms.Label mCtlSettServiceNew;
        private System.Windows.Forms.Panel mCtlDeviceDiagPanel;
        private System.Windows.Forms.Button mCtlMdmArcDeleteNew;
        private System.Windows.Forms.Button mCtlMdmDeferredStartNew;
        private System.Windows.Forms.Button mCtlMdmMeasureNew;
        private System.Windows.Forms.Button mCtlMdmSyncTimeNew;
        private System.Windows.Forms.Button mCtlMiArcLoadFileNew;
        private System.Windows.Forms.Button mCtlMdmArcLoadNew;
        private System.Windows.Forms.Panel mCtlDeviceCaptDiagPanel;
        private System.Windows.Forms.Button mCtlDiagnosticView;
        private System.Windows.Forms.ImageList mCtlImageList;
        private System.Windows.Forms.Label mCtlDiagnostikNew;
        private System.Windows.Forms.Panel mCtlDevicePanel;
        private System.Windows.Forms.Button mCtlMdmUploadFwConfigNew;
        private Custom_UC.ColorComboBox cbTemplateDefault;
        private System.Windows.Forms.ProgressBar mCtlMdmProgressBarNew;
        private System.Windows.Forms.Button mCtlLoadTemplateToDevNew;
        private System.Windows.Forms.Button mCtlMdmUploadConfigNew;
        private System.Windows.Forms.Button mCtlReadCfg;
        private System.Windows.Forms.Label mCtlSettDeviceNew;
        private System.Windows.Forms.Panel mCtlConnectPanel;
        private Custom_UC.ColorComboBox mCtlComPortValue;
        private System.Windows.Forms.Label mCtlConnectProgressDesc;
        private CircularProgressControl mCtlConnectProgress;
        private System.Windows.Forms.Button mCtlMonitorView;
        private System.Windows.Forms.Button mCtlProtocolConnect;
        private System.Windows.Forms.Button mCtlConnect;
        private System.Windows.Forms.Label mCtlStatusPortDesc;
        private System.Windows.Forms.PictureBox mCtlStatusPort;
        private System.Windows.Forms.Label mCtlMdmLabelNew;
        private System.Windows.Forms.Button mCtlBtnOldInterface;
        private System.Windows.Forms.ContextMenuStrip contextMenuChangeView;
        private System.Windows.Forms.ToolStripMenuItem MenuIconViewItem;
        private System.Windows.Forms.ToolStripMenuItem MenuTableViewItem;
        private System.Windows.Forms.ToolStripMenuItem MenuTableViewSettingItem;
        private System.Windows.Forms.ContextMenuStrip mCtlRgListTableColumnsMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuItemGroup;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColNumPP;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColID;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColIMEI;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColIMSI1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColIMSI2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColDescription;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColVersion;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColSchedule;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColFirstDate;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColLastDate;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColNextDate;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColCfgCreateDate;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColCfgSendedDate;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColDaysInWork;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColDaysOutOfWork;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColCountLostConnect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColTechFileArc;
        private System.Windows.Forms.ToolStripMenuItem MenuItemColLimitDbData;
        private System.Windows.Forms.Panel Form_MainPanel;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnViewMinimize;
    }
}
