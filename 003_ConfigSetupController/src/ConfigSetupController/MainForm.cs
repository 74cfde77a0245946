/*
 * A Windows Forms front end that checks the registry for the configurator product and installs,
 * reinstalls or removes it by launching elevated installer processes. Each action sets started and
 * queues two thread-pool items. One is a worker that runs the processes and sets stopEvent in its
 * finally block. The other is a watcher that waits on stopEvent and then posts OnStopInstall to
 * the UI thread, which clears started and refreshes the row from the registry. While started is
 * true, closing the form is cancelled. Workers change the status label only through
 * OnChangeStatus, which marshals the change onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ConfigSetupController
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Caption used in both the window title and the welcome text.
        /// </summary>
        private const string txtCaption = "ConfigBoxSetup";

        /// <summary>
        /// Root of the system drive, for example "C:\" when the system directory is C:\Windows; an
        /// empty SystemDirectory falls back to "/".
        /// </summary>
        private static readonly string WinRootPath = Path.GetPathRoot(Environment.SystemDirectory.Length > 0 ? Environment.SystemDirectory : "/");

        /// <summary>
        /// Folder of the running assembly, converted from its code base URI to a local path; every
        /// installer file is looked up relative to it.
        /// </summary>
        private static readonly string ExecPath = new DirectoryInfo(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath)).FullName.ToString();

        private static readonly string LoggerConfig_x64_Path = Path.Combine(ExecPath, "Installx64\\ConfigSetup.msi");

        private static readonly string LoggerConfig_x86_Path = Path.Combine(ExecPath, "Installx86\\ConfigSetup.msi");


        /// <summary>
        /// Runtime redistributable run by InstallVC_redist, and only on a 64-bit OS.
        /// </summary>
        private static readonly string VC_redist_x64_Path = Path.Combine(ExecPath, "VC_redist.x64.exe");

        /// <summary>
        /// Picked by the bitness of the operating system, not of this process.
        /// </summary>
        private static readonly string LoggerConfig_Path = (Environment.Is64BitOperatingSystem ? LoggerConfig_x64_Path : LoggerConfig_x86_Path);

        /// <summary>
        /// Its first non-empty line becomes the version shown in the window title.
        /// </summary>
        private static readonly string VersionPath = Path.Combine(ExecPath, "version.txt");
        #region Наименования 
        /// <summary>
        /// Fragments matched case-sensitively as substrings of registry DisplayName values; the
        /// last entry is the name used for the label and for the post-install check.
        /// </summary>
        private string[] productLoggerConfig = FactoryStylized.productLoggerConfig;

        /// <summary>
        /// If any installed DisplayName contains one of these, the runtime counts as present and
        /// its installer is skipped.
        /// </summary>
        private string[] productVC_redist = new string[3]
        {
            "Microsoft Visual C++ 2013 Redistributable (x64)",
            "Microsoft Visual C++ 2015-2019 Redistributable (x64)",
            "Microsoft Visual C++ 2015-2022 Redistributable (x64)"
        };
        #endregion
        private readonly string txtTitle = $"Добро пожаловать в программу установки {"PRIROTEC"} {txtCaption}";

        /// <summary>
        /// When true, OnStopInstall closes the form after the background work ends instead of
        /// refreshing the row.
        /// </summary>
        private bool shouldClosed = false;

        /// <summary>
        /// Auto-reset, so a Set made before the watcher reaches WaitOne is kept until consumed, and
        /// each wait consumes exactly one signal.
        /// </summary>
        private readonly AutoResetEvent stopEvent = new AutoResetEvent(initialState: false);

        /// <summary>
        /// True from the moment an action is queued until OnStopInstall runs on the UI thread;
        /// while it is set, closing is cancelled and the install button only shows a message.
        /// </summary>
        private bool started;

        /// <summary>
        /// Status label colours: default before a run, waiting, in progress, success and failure.
        /// </summary>
        private Color DefaultClr = Color.Black;

        private Color WaitClr = Color.Blue;

        private Color InstallingClr = Color.BlueViolet;

        private Color InstalledClr = Color.Green;

        private Color ErrorClr = Color.Red;

        /// <summary>
        /// Set in MainForm_Load; when true, the workers minimise the window during a run and
        /// restore it afterwards.
        /// </summary>
        private bool WineLinux = false;

        /// <summary>
        /// Config folder under the system root; with root "C:\" and the factory name N it becomes
        /// C:\N\N Config.
        /// </summary>
        private static string ConfigFolderPath = string.Format(Path.Combine(WinRootPath, "{0}\\{0} Config"), "PRIROTEC");

        /// <summary>
        /// Written by AppsViewInstalled; when true, the install button runs StartReinstall instead
        /// of StartInstall.
        /// </summary>
        private bool reinstall;

        private const string WaitInstallTxt = "Ожидание установки...";

        public MainForm()
        {
            InitializeComponent();
            // The version comes back empty when the file is missing or unreadable, which leaves
            // the title ending in "Версия ".
            string version = GetVersion();
            Text = $"{"PRIROTEC"} {txtCaption}. Версия {version}";
            labelTitle.Text = txtTitle;
        }

        /// <summary>
        /// Returns the first non-empty line of the version file, or an empty string if the file is
        /// absent, contains only empty lines, or throws while being read.
        /// </summary>
        private string GetVersion()
        {
            try
            {
                if (!File.Exists(VersionPath))
                {
                }
                else
                {
                    using (StreamReader streamReader = new StreamReader(VersionPath))
                    {
                        // Peek returns -1 at end of stream, so the loop ends after the last line.
                        while (streamReader.Peek() >= 0)
                        {
                            string text = streamReader.ReadLine();
                            if (text.Length != 0)
                            {
                                return text;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return "";
        }

        /// <summary>
        /// Rebuilds the configurator row: the label names the last product entry, AppsViewInstalled
        /// sets the state text and the install button, and the remove button is enabled only when
        /// some DisplayName contains any product entry.
        /// </summary>
        private void CheckInstalledComponent()
        {
            List<string> installedProduct = GetInstalledProduct();
            lblLoggerConfig.Text = string.Format("Установить конфигуратор {0}",  productLoggerConfig[productLoggerConfig.Length-1]);
            bool flag = AppsViewInstalled(installedProduct.Any(delegate (string x)
            {
                return productLoggerConfig.Any((string y) => x.IndexOf(y) > -1);
            }), LoggerConfig_Path, labelLoggerConfigState, btnLoggerConfigInstall);
            btnLoggerConfigRemove.Enabled = flag;
        }

        /// <summary>
        /// Maps the result onto three states: installed (button offers update), installer file
        /// missing (button disabled), or install required. In the last case the button text is left
        /// as it was; OnStopInstall resets it before calling back here.
        /// </summary>
        private bool AppsViewInstalled(bool isInstalled, string setupPath, Label lbl, Button btn)
        {
            reinstall = isInstalled;
            if (isInstalled)
            {
                lbl.Text = "Установлен";
                btn.Text = "Обновить";
                btn.Enabled = true;
                return true;
            }

            if (!File.Exists(setupPath))
            {
                lbl.Text = "Установщик не найден.";
                btn.Text = "Установить";
                btn.Enabled = false;
                return false;
            }

            lbl.Text = "Требуется установить.";
            btn.Enabled = true;
            return false;
        }

        /// <summary>
        /// Collects every DisplayName under HKLM Uninstall in the native view, and on a 64-bit OS
        /// under Wow6432Node as well, so both 32-bit and 64-bit installs are listed. A missing key
        /// adds nothing, subkeys without a DisplayName are skipped, and duplicates are kept.
        /// </summary>
        private List<string> GetInstalledProduct()
        {
            // Forcing Registry64 on a 64-bit OS keeps a 32-bit process from being redirected to
            // the Wow6432Node view.
            RegistryView view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            List<string> list = new List<string>();
            using (RegistryKey registryKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            {
                RegistryKey registryKey2 = registryKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall", writable: false);
                string[] subKeyNames = registryKey2?.GetSubKeyNames() ?? new string[0];
                foreach (string name in subKeyNames)
                {
                    using (RegistryKey registryKey3 = registryKey2.OpenSubKey(name))
                    {
                        object value = registryKey3.GetValue("DisplayName");
                        if (value != null)
                        {
                            list.Add(value.ToString());
                        }
                    }
                }

                if (Environment.Is64BitOperatingSystem)
                {
                    registryKey2 = registryKey.OpenSubKey("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall", writable: false);
                    subKeyNames = registryKey2?.GetSubKeyNames() ?? new string[0];
                    foreach (string text in subKeyNames)
                    {
                        using (RegistryKey registryKey4 = registryKey2.OpenSubKey(text))
                        {
                            object value2 = registryKey4.GetValue("DisplayName");
                            if (value2 != null)
                            {
                                list.Add(value2.ToString());
                            }
                        }
                    }
                }
            }

            return list;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Goes through MainForm_FormClosing, so it does nothing while a run is active.
            Close();
        }

        /// <summary>
        /// While a run is active, the close is cancelled and a message is shown; the running work
        /// is not stopped.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (started)
            {
                PrepareStopInstall();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// started is set before the work is queued, so a close or click arriving during the run is
        /// caught. The worker and the watcher are paired through stopEvent.
        /// </summary>
        private void StartInstall()
        {
            SetLabelColorDefault();
            labelLoggerConfigState.Text = WaitInstallTxt;
            labelLoggerConfigState.ForeColor = WaitClr;
            started = true;
            btnLoggerConfigInstall.Text = "Прервать";
            btnLoggerConfigInstall.Enabled = false;
            // Because stopEvent stays signalled until consumed, the watcher sees the signal even
            // if the worker finishes before this item starts.
            ThreadPool.QueueUserWorkItem((object o) => WaitStopInstall());
            ThreadPool.QueueUserWorkItem((object o) => ProcessInstall());
        }

        private void SetLabelColorDefault()
        {
            labelLoggerConfigState.ForeColor = DefaultClr;
        }

        private void PrepareStopInstall()
        {
            // Only informs the user; nothing here interrupts the running processes.
            MessageBox.Show("Идет установка. Ждите...", "Внимание!", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Runs on a pool thread and blocks there until the worker's finally block calls
        /// stopEvent.Set.
        /// </summary>
        private void WaitStopInstall()
        {
            stopEvent.WaitOne();
            OnStopInstall();
        }

        /// <summary>
        /// Reposts itself with BeginInvoke when called off the UI thread, because it touches
        /// controls. CheckInstalledComponent then re-reads the registry, so the row reflects what
        /// the run actually left behind.
        /// </summary>
        private void OnStopInstall()
        {
            if (InvokeRequired)
            {
                BeginInvoke((Action)OnStopInstall);
                return;
            }

            started = false;
            if (shouldClosed)
            {
                Close();
                return;
            }

            btnLoggerConfigInstall.Text = "Установить";
            CheckInstalledComponent();
        }

        /// <summary>
        /// Any exception is shown in a message box. The finally block always signals stopEvent, so
        /// the UI is unlocked even after a failure.
        /// </summary>
        private void ProcessInstall()
        {
            try
            {
                if (WineLinux)
                {
                    WindowState = FormWindowState.Minimized;
                }

                InstallLoggerConfigController();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                stopEvent.Set();
                if (WineLinux)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
        }

        private void ProcessProgress(string fileName, string arg, Label lbl, int timeWaitss, string componentName)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = fileName,
                Arguments = arg,
                CreateNoWindow = false,
                UseShellExecute = true,
                Verb = "runas",
                WindowStyle = ProcessWindowStyle.Hidden
            };
            Process process = Process.Start(startInfo);
            int num = timeWaitss;
            do
            {
                if (!process.HasExited)
                {
                    OnChangeStatus(lbl, string.Format("Идет установка {0} ({1} с). Ждите...", componentName, (num <= 0) ? (num = timeWaitss) : num--), InstallingClr);
                    process.Refresh();
                }
            }
            while ((!process.WaitForExit(1000)));

            OnChangeStatus(lbl, $"Установлен {componentName}", InstalledClr);
        }

        /// <summary>
        /// Converts a registry UninstallString into msiexec arguments: it uppercases the whole
        /// string, drops the executable name and switches /I to /X. For example "MsiExec.exe
        /// /I{AB-12}" becomes " /X{AB-12}". Silent mode adds /passive, as the reinstall path uses.
        /// </summary>
        private void ProcessUninstallMsi(string uninstall, Label lbl, bool silent)
        {
            uninstall = uninstall.ToUpper().Replace("MSIEXEC.EXE", "").Replace("/I", "/X");
            if (silent)
            {
                uninstall += " /passive";
            }

            OnChangeStatus(lbl, "Идет удаление...", InstallingClr);
            ProcessStart("msiexec.exe", uninstall, createNoWindow: false, useShellExecute: true, hidden: false, redirectStandardOutput: false, waitExit: true);
        }

        /// <summary>
        /// Runs the UninstallString itself as the file name with no arguments and waits for that
        /// process to exit.
        /// </summary>
        private void ProcessUninstallExe(string uninstall, Label lbl)
        {
            OnChangeStatus(lbl, "Идет удаление...", InstallingClr);
            ProcessStart(uninstall, "", createNoWindow: false, useShellExecute: true, hidden: false, redirectStandardOutput: false, waitExit: true);
        }

        /// <summary>
        /// Runs msiexec /norestart /i on the package (adding /passive when silent), waits, then
        /// decides success from the registry rather than the exit code. It returns true only when
        /// some DisplayName now contains componentName, so a cancelled or failed setup returns
        /// false.
        /// </summary>
        private bool ProcessInstallMsi(string fileName, Label lbl, string componentName, bool silent)
        {
            OnChangeStatus(lbl, $"Идет установка {componentName}...", InstallingClr);
            ProcessStart("msiexec.exe", $"/norestart /i \"{fileName}\"{(silent ? " /passive" : "")}", createNoWindow: false, useShellExecute: true, hidden: false, redirectStandardOutput: false, waitExit: true);
            List<string> installedProduct = GetInstalledProduct();
            if (installedProduct.Any(delegate (string x)
            {
                return x.IndexOf(componentName) > -1;
            }))
            {
                OnChangeStatus(lbl, "Завершено", InstalledClr);
                return true;
            }

            OnChangeStatus(lbl, "Не установлен", ErrorClr);
            return false;
        }

        /// <summary>
        /// The runtime prerequisite comes first on a 64-bit OS, then the MSI. The final status
        /// written here replaces the one ProcessInstallMsi set.
        /// </summary>
        private void InstallLoggerConfigController()
        {
            OnChangeStatus(labelLoggerConfigState, "Идет установка...", InstallingClr);
            if (Environment.Is64BitOperatingSystem)
            {
                InstallVC_redist();
            }

            if (!InstallLoggerConfig())
            {
                OnChangeStatus(labelLoggerConfigState, "Не установлен", ErrorClr);
            }
            else
            {
                OnChangeStatus(labelLoggerConfigState, "Завершено", InstalledClr);
            }
        }

        /// <summary>
        /// The redistributable runs hidden and is waited for, but its result is not checked; the
        /// MSI install proceeds regardless.
        /// </summary>
        private void InstallVC_redist()
        {
            List<string> installedProduct = GetInstalledProduct();
            if (!installedProduct.Any(delegate (string x)
            {
                return productVC_redist.Any((string y) => x.IndexOf(y) > -1);
            }))
            {
                ProcessStart(VC_redist_x64_Path, "", createNoWindow: false, useShellExecute: true, hidden: true, redirectStandardOutput: false, waitExit: true);
            }
        }

        /// <summary>
        /// Old settings are copied first, and any existing ConfigCustomAction.dll in the config
        /// folder is deleted before msiexec runs.
        /// </summary>
        private bool InstallLoggerConfig()
        {
            MoveLoggerServiceSettings();
            string path = Path.Combine(ConfigFolderPath, "ConfigCustomAction.dll");
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            return ProcessInstallMsi(LoggerConfig_Path, labelLoggerConfigState, productLoggerConfig[productLoggerConfig.Length-1], silent: false);
        }

        /// <summary>
        /// Acts only when the config folder does not exist yet. It then creates the folder and
        /// copies the listed settings files from the LoggerService folder under Program Files
        /// (x86). If the config folder already exists, nothing is copied.
        /// </summary>
        private void MoveLoggerServiceSettings()
        {
            string text = Path.Combine(WinRootPath, $"{"PRIROTEC"}\\{"PRIROTEC"} Config");
            if (Directory.Exists(text))
            {
            }
            else
            {
                Directory.CreateDirectory(text);
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                string text2 = "";
                string text3 = Path.Combine(folderPath, $"{"PRIROTEC"}\\{"PRIROTEC"} LoggerService");
                if (Directory.Exists(text3))
                {
                    text2 = text3;
                }
                else
                {
                    if (string.IsNullOrEmpty(""))
                    {
                        return;
                    }

                    string text4 = Path.Combine(WinRootPath, "\\ Config");
                    if (Directory.Exists(text4))
                    {
                        text2 = text4;
                    }
                    else
                    {
                        return;
                    }
                }

                // Each of these files is copied only if it exists in the source folder.
                string[] array = new string[3]
                {
                    "items.xml",
                    "config.ini",
                    "settings.ini"
                };
                foreach (string text5 in array)
                {
                    string text6 = Path.Combine(text2, text5);
                    if (File.Exists(text6))
                    {
                        FileCopy(text6, Path.Combine(text, text5));
                    }
                }
            }
        }

        /// <summary>
        /// With overwrite false, File.Copy throws if the destination exists; the only caller here
        /// copies into a folder it has just created.
        /// </summary>
        private void FileCopy(string src, string dest)
        {
            if (File.Exists(src))
            {
                File.Copy(src, dest, overwrite: false);
            }
        }

        /// <summary>
        /// The runas verb takes effect only with UseShellExecute true, which every caller here
        /// passes, so Windows shows an elevation prompt. Output is returned only when redirected,
        /// and no caller here asks for that, so the result is null.
        /// </summary>
        private string ProcessStart(string name, string arg, bool createNoWindow, bool useShellExecute, bool hidden, bool redirectStandardOutput, bool waitExit)
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo
            {
                Verb = "runas",
                FileName = name,
                Arguments = arg,
                CreateNoWindow = createNoWindow,
                UseShellExecute = useShellExecute,
                WindowStyle = (hidden ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal),
                RedirectStandardOutput = redirectStandardOutput
            };
            Process process = Process.Start(processStartInfo);
            if (waitExit)
            {
                // This blocks the calling thread until exit; every path that reaches here runs on
                // a pool thread, not the UI thread.
                process.WaitForExit();
            }

            if (redirectStandardOutput)
            {
                return process.StandardOutput.ReadToEnd();
            }

            return null;
        }

        private Process GetCoreProcess(string procName)
        {
            Process[] processesByName = Process.GetProcessesByName(procName);
            if (processesByName.Length == 0)
            {
                return null;
            }

            return processesByName[0];
        }

        /// <summary>
        /// Safe to call from any thread: off the UI thread it posts itself with BeginInvoke and
        /// returns without waiting, and posted updates apply in the order they were posted.
        /// </summary>
        private void OnChangeStatus(Label lbl, string txt, Color clr)
        {
            if (InvokeRequired)
            {
                BeginInvoke((Action<Label, string, Color>)OnChangeStatus, lbl, txt, clr);
                return;
            }

            lbl.Text = txt;
            lbl.ForeColor = clr;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing is cancelled while started is true, and started is cleared only after the
            // watcher's wait has returned, so no wait on stopEvent is pending here.
            stopEvent.Dispose();
        }

        /// <summary>
        /// Takes the first name in componentsName that some DisplayName contains and looks up its
        /// UninstallString. It returns without any change when no name matches or the string is
        /// missing; otherwise it uses the same worker and watcher pair as StartInstall.
        /// </summary>
        private void StartUninstall(Label lbl, string[] componentsName, bool isMsi)
        {
            string uninstallStr;
            string text = null;
            List<string> installedProduct = GetInstalledProduct();
            foreach (string name in componentsName)
            {
                if (installedProduct.Any(delegate (string x)
                {
                    return x.IndexOf(name) > -1;
                }))
                {
                    text = name;
                    break;
                }
            }

            if (text == null)
            {
            }
            else
            {
                uninstallStr = GetParameterFromRegistry(text, "UninstallString");
                if (uninstallStr == null)
                    return;

                btnLoggerConfigInstall.Enabled = false;
                btnLoggerConfigRemove.Enabled = false;
                started = true;
                SetLabelColorDefault();
                // The caller's isMsi is replaced here: "MsiExec.exe /X{...}" lowercased starts
                // with "msiexec", so it takes the msiexec path, while any other command is run
                // directly.
                isMsi = uninstallStr.ToLower().StartsWith("msiexec");
                ThreadPool.QueueUserWorkItem((object o) => WaitStopInstall());
                ThreadPool.QueueUserWorkItem((object o) => ProcessUninstall(uninstallStr, lbl, isMsi));
            }
        }

        /// <summary>
        /// Exceptions are swallowed. The finally block pauses 2 s and reports completion whatever
        /// the outcome, then signals stopEvent.
        /// </summary>
        private void ProcessUninstall(string uninstallStr, Label lbl, bool isMsi)
        {
            if (WineLinux)
            {
                WindowState = FormWindowState.Minimized;
            }

            try
            {
                if (isMsi)
                    ProcessUninstallMsi(uninstallStr, lbl, silent: false);
                else
                {
                    ProcessUninstallExe(uninstallStr, lbl);
                    // After the launched process exits, this also waits on the first running
                    // process whose name matches the uninstaller's file name without extension, if
                    // there is one.
                    string processName = Path.GetFileNameWithoutExtension(uninstallStr);
                    WaitProcessExit(processName);
                }
            }
            catch { }
            finally
            {
                Thread.Sleep(2000);
                OnChangeStatus(lbl, "Удаление завершено", InstalledClr);
                stopEvent.Set();
                if (WineLinux)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
        }


        private void WaitProcessExit(string processName)
        {
            System.Diagnostics.Process[] processesByName = System.Diagnostics.Process.GetProcessesByName(processName);
            // Returns at once when no such process is running.
            processesByName.FirstOrDefault()?.WaitForExit();
        }

        /// <summary>
        /// Returns the named value from the first Uninstall subkey whose DisplayName contains
        /// componentName, searching the native view first and then Wow6432Node. It returns null
        /// when nothing matches or the matched key lacks the value.
        /// </summary>
        private string GetParameterFromRegistry(string componentName, string parameter)
        {
            RegistryView view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            using (RegistryKey registryKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            {
                RegistryKey registryKey2 = registryKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall", writable: false);
                string[] subKeyNames = registryKey2?.GetSubKeyNames() ?? new string[0];
                foreach (string name in subKeyNames)
                {
                    using (RegistryKey registryKey3 = registryKey2.OpenSubKey(name))
                    {
                        object value = registryKey3.GetValue("DisplayName");
                        if (value != null && value.ToString().IndexOf(componentName) > -1)
                        {
                            return registryKey3.GetValue(parameter)?.ToString();
                        }
                    }
                }

                // Unlike GetInstalledProduct, this also reads Wow6432Node on 32-bit Windows, where
                // the key may be missing and then adds no names.
                registryKey2 = registryKey.OpenSubKey("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall", writable: false);
                subKeyNames = registryKey2?.GetSubKeyNames() ?? new string[0];
                foreach (string text in subKeyNames)
                {
                    using (RegistryKey registryKey4 = registryKey2.OpenSubKey(text))
                    {
                        object value2 = registryKey4.GetValue("DisplayName");
                        if (value2 != null && value2.ToString().IndexOf(componentName) > -1)
                        {
                            return registryKey4.GetValue(parameter)?.ToString();
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Runs on the UI thread before the uninstall is queued, so it can block for up to 10 s per
        /// killed process and 30 s for the service stop.
        /// </summary>
        private void btnLoggerConfigRemove_Click(object sender, EventArgs e)
        {
            string[] array = productLoggerConfig;
            foreach (string name in array)
            {
                StopProcess(name);
            }

            WaitStopService("ManagerService");
            StartUninstall(labelLoggerConfigState, productLoggerConfig, isMsi: true);
        }

        private void StopProcess(string name)
        {
            // The product entries are used directly as process names here.
            Process[] processesByName = Process.GetProcessesByName(name);
            if (processesByName.Length == 0)
            {
            }
            else
            {
                // Only the first process with that name is killed, and the wait for it is capped
                // at 10 s.
                processesByName[0].Kill();
                processesByName[0].WaitForExit(10000);
            }
        }



        private void MainForm_Load(object sender, EventArgs e)
        {
            // Wine detection runs before CheckInstalledComponent, and the workers read it later.
            WineLinux = CheckWineLinux();
            CheckInstalledComponent();
        }

        /// <summary>
        /// Treats the presence of HKLM\SOFTWARE\Wine as a sign of running under Wine.
        /// </summary>
        private bool CheckWineLinux()
        {
            RegistryView view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            using (RegistryKey registryKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            {
                return registryKey.OpenSubKey("SOFTWARE\\Wine") != null;
            }
        }

        /// <summary>
        /// Acts only on a service whose name matches case-insensitively and that is currently
        /// running. WaitForStatus throws a timeout exception if the service has not stopped within
        /// 30 s.
        /// </summary>
        private void WaitStopService(string ServiceName)
        {
            if (string.IsNullOrEmpty(ServiceName))
            {
                return;
            }

            ServiceController serviceController = (from x in ServiceController.GetServices()
                                                   where x.ServiceName.Equals(ServiceName, StringComparison.InvariantCultureIgnoreCase) && x.Status == ServiceControllerStatus.Running
                                                   select x).FirstOrDefault();
            if (!(serviceController == null))
            {
                Cursor = Cursors.WaitCursor;
                // Lets the wait cursor paint before the blocking stop call.
                Application.DoEvents();
                serviceController.Stop();
                serviceController.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30.0));
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The button is disabled during a run, so the message branch applies only if it is somehow
        /// clicked while started.
        /// </summary>
        private void btnLoggerConfigInstall_Click(object sender, EventArgs e)
        {
            if (!started)
            {
                if (reinstall)
                {
                    StartReinstall();
                }
                else
                {
                    StartInstall();
                }
            }
            else
            {
                PrepareStopInstall();
            }
        }

        /// <summary>
        /// Same preparation as removal, but it proceeds even when no installed product is found. In
        /// that case uninstallStr stays null and ProcessReinstall only installs.
        /// </summary>
        private void StartReinstall()
        {
            string[] array = productLoggerConfig;
            foreach (string name in array)
            {
                StopProcess(name);
            }

            WaitStopService("ManagerService");
            string text = null;
            List<string> installedProduct = GetInstalledProduct();
            foreach (string name2 in array)
            {
                if (installedProduct.Any(delegate (string x)
                {
                    return x.IndexOf(name2) > -1;
                }))
                {
                    text = name2;
                    break;
                }
            }

            btnLoggerConfigInstall.Enabled = false;
            btnLoggerConfigRemove.Enabled = false;
            started = true;
            SetLabelColorDefault();
            string uninstallStr = null;
            if (text != null)
            {
                uninstallStr = GetParameterFromRegistry(text, "UninstallString");
            }

            ThreadPool.QueueUserWorkItem((object o) => WaitStopInstall());
            ThreadPool.QueueUserWorkItem((object o) => ProcessReinstall(LoggerConfig_Path, uninstallStr, labelLoggerConfigState, productLoggerConfig[productLoggerConfig.Length-1]));
        }

        /// <summary>
        /// Runs a passive uninstall when an uninstall string exists, then a passive install.
        /// Exceptions are swallowed, so the last status shown is whatever ProcessInstallMsi last
        /// reported.
        /// </summary>
        private void ProcessReinstall(string installStr, string uninstallStr, Label lbl, string installComponentName)
        {
            if (WineLinux)
            {
                WindowState = FormWindowState.Minimized;
            }

            try
            {
                if (uninstallStr != null)
                {
                    ProcessUninstallMsi(uninstallStr, lbl, silent: true);
                }

                ProcessInstallMsi(installStr, lbl, installComponentName, silent: true);
            }
            catch
            { }
            finally
            {
                stopEvent.Set();
                if (WineLinux)
                {
                    WindowState= FormWindowState.Normal;
                }
            }
        }
    }
}
