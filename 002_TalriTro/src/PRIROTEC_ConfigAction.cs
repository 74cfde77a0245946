/*
 * Installer custom action that sets up a branded config tool and its background service. Install
 * and Uninstall first call GetFactory, which fills the shared static paths from the brand; the
 * other steps read those paths, so they are null until it runs. Install stops any running service,
 * copies missing config files from the MsiCache folder, and puts a shortcut on the desktop. Under
 * Wine it writes the service registry entry by hand; otherwise it rebuilds the service with sc.exe
 * and launches the product. Uninstall reverses these steps and ignores any error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.ServiceProcess;
using Microsoft.Win32;

namespace TalriTro
{
    [RunInstaller(true)]
    public class PRIROTEC_ConfigAction : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Names of the config files CopyFiles moves from the MsiCache folder into the config
        /// folder.
        /// </summary>
        string[] arrFiles = new string[] { "config.ini", "settings.ini" };

        private static string manufacturer = "PRIROTEC";
        private static string FactoryTS = "DradaLia";

        /// <summary>
        /// Drive root of the system directory, for example "C:\" for C:\Windows\system32; "/" is
        /// used when the system directory string is empty.
        /// </summary>
        private static readonly string WinRootPath = Path.GetPathRoot(Environment.SystemDirectory.Length > 0 ? Environment.SystemDirectory : "/");
        /// <summary>
        /// "{0}" appears twice, so "PRIROTEC" gives "C:\PRIROTEC\PRIROTEC Config".
        /// </summary>
        private static string FolderPathFmt = Path.Combine(WinRootPath, "{0}\\{0} Config");
        private static string ProductNameFmt = "{0} Config";
        private static string ProductName;
        private static string ProductPath;
        private static string ServiceName = "ManagerService";
        private static string ServicePath;
        /// <summary>
        /// Same format as FolderPathFmt, so the config files sit in the product folder.
        /// </summary>
        private static string CfgPathFmt = Path.Combine(WinRootPath, "{0}\\{0} Config");
        private static string CfgPath;
        private static string srcCfgPathFmt = Path.Combine(WinRootPath, "{0}\\{0} Config\\MsiCache");
        private static string srcCfgPath;
        private static bool WineLinux = false;
        public override void Install(System.Collections.IDictionary stateSaver)
        {
            // Base installer work runs before the custom steps.
            base.Install(stateSaver);
            GetFactory();
            // Stopping the service before copying lets files it holds open be replaced; a stop
            // taking over 30 seconds throws and fails the install.
            WaitStopService(ServiceName);
            CopyFiles(arrFiles);
            CreateShortcut();
            WineLinux = CheckWineLinux();
            if (WineLinux)
            {
                RecreateServiceWine();
            }
            else
            {
                RecreateServiceWindows();
                // Starts the product without waiting, so the installer can finish while it runs.
                ProcessStart(ProductPath, "", false, true, true, false, false);
            }
        }

        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            base.Uninstall(savedState);
            // Every error here is swallowed, so a failed step skips the later ones, including
            // shortcut removal, without failing the uninstall.
            try
            {
                GetFactory();
                // GetProcessesByName takes the name without ".exe", so "PRIROTEC Config" matches
                // the exe that Install launched.
                StopProcess(ProductName);
                WaitStopService(ServiceName);
                WineLinux = CheckWineLinux();
                if (WineLinux)
                {
                    UnregisterService();
                }
                else
                {
                    ProcessStart("sc.exe", String.Format("delete {0}", ServiceName), false, true, true, false, true);
                }
                RemoveShortcut();
            }
            catch (Exception) { }
        }

        void GetFactory()
        {
            // Reset each call, since the static field may still hold the other brand from an
            // earlier run.
            manufacturer = "PRIROTEC";

            var assemblyPath = Context.Parameters["assemblypath"];

            // The installer path picks the brand. When it contains "DradaLia", every derived path
            // uses that name instead of "PRIROTEC". With system directory C:\Windows\system32 and
            // no match, ProductPath is "C:\PRIROTEC\PRIROTEC Config\PRIROTEC Config.exe". ServicePath
            // is "C:\PRIROTEC\PRIROTEC Config\ManagerService\ManagerService.exe".
            if (assemblyPath.Contains(FactoryTS))
            {
                manufacturer = FactoryTS;
            }

            ProductName = String.Format(ProductNameFmt, manufacturer);
            var FolderPath = String.Format(FolderPathFmt, manufacturer);
            ProductPath = Path.Combine(FolderPath, string.Format("{0} Config.exe", manufacturer));
            ServicePath = Path.Combine(FolderPath, String.Format("{0}\\{0}.exe", ServiceName));
            CfgPath = String.Format(CfgPathFmt, manufacturer);
            srcCfgPath = String.Format(srcCfgPathFmt, manufacturer);
        }
        string ProcessStart(string name, string arg, bool createNoWindow, bool useShellExecute, bool hidden, bool redirectStandardOutput, bool waitExit)
        {

            // Verb "runas" only takes effect with UseShellExecute true, which every caller passes,
            // asking Windows to run the program elevated.
            var psi = new ProcessStartInfo()
            {
                Verb = "runas",
                FileName = name,
                Arguments = arg,
                CreateNoWindow = createNoWindow,
                UseShellExecute = useShellExecute,
                WindowStyle = hidden ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal,
                RedirectStandardOutput = redirectStandardOutput
            };

            var proc = Process.Start(psi);
            // Callers wait on sc.exe steps whose order matters, and not on the final start or the
            // product launch.
            if (waitExit)
            {
                proc.WaitForExit();
            }
            if (redirectStandardOutput)
            {
                return proc.StandardOutput.ReadToEnd();
            };
            // With no redirection requested, which is every call here, the result is null.
            return null;
        }

        bool StopProcess(string processName)
        {
            try
            {
                Process[] arr = Process.GetProcessesByName(processName);
                // All matching processes are killed before any wait, so each then gets up to 5
                // seconds to exit; any exception makes the result false.
                Array.ForEach<Process>(arr, (p) => p.Kill());
                Array.ForEach<Process>(arr, (p) => p.WaitForExit(5000));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool CheckWineLinux()
        {
            // The view matches the OS bitness so a 32-bit installer reads the real 64-bit hive,
            // not the WOW6432Node copy.
            var view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            using (RegistryKey rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            {
                // Wine creates HKLM\SOFTWARE\Wine, so its presence marks a Wine prefix.
                return rk.OpenSubKey("SOFTWARE\\Wine") != null;
            }
        }

        private void RecreateServiceWindows()
        {
            // Deleting first means create does not fail on an existing service name; both calls
            // are waited on so start sees the new entry.
            ProcessStart("sc.exe", String.Format("delete {0}", ServiceName), false, true, true, false, true);
            // sc.exe requires the space after "binpath=" and "start=".
            ProcessStart("sc.exe", String.Format("create {0} binpath= \"{1}\" start= auto",
                ServiceName, ServicePath), false, true, true, false, true);
            ProcessStart("sc.exe", String.Format("start {0}", ServiceName), false, true, true, false, false);
        }

        private void RecreateServiceWine()
        {
            RegisterService();
        }

        void RegisterService()
        {
            // Wine has no sc.exe service setup to call, so the entry sc create would write is
            // written directly.
            var subkey = String.Format(@"SYSTEM\CurrentControlSet\services\{0}", ServiceName);
            var view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            using (RegistryKey rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            {
                var sub = rk.CreateSubKey(subkey);
                sub = rk.OpenSubKey(subkey, true);
                // 0x10 is a service running in its own process.
                sub.SetValue("Type", 0x00000010, RegistryValueKind.DWord);
                // 2 is automatic start at boot.
                sub.SetValue("Start", 0x00000002, RegistryValueKind.DWord);
                sub.SetValue("ErrorControl", 0x00000001, RegistryValueKind.DWord);
                // ExpandString lets environment variables in the path expand when the service
                // starts.
                sub.SetValue("ImagePath", ServicePath, RegistryValueKind.ExpandString);
                sub.SetValue("WOW64", 0x00000001, RegistryValueKind.DWord);
                sub.SetValue("ObjectName", "LocalSystem", RegistryValueKind.String);
                sub.SetValue("DisplayName", ServiceName, RegistryValueKind.String);
                sub.Close();
            }
        }

        void UnregisterService()
        {
            var subkey = String.Format(@"SYSTEM\CurrentControlSet\services\{0}", ServiceName);
            var view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            using (RegistryKey rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            {
                // DeleteSubKey throws if the key is missing or has subkeys; Uninstall's catch
                // absorbs it.
                rk.DeleteSubKey(subkey);
            }
        }

        void WaitStopService(string ServiceName)
        {
            // Only a service that is running counts; a stopped or absent one is left alone. Names
            // compare ignoring case.
            var svc = ServiceController.GetServices()
                .Where(x => x.ServiceName.Equals(ServiceName, StringComparison.InvariantCultureIgnoreCase) &&
                x.Status == ServiceControllerStatus.Running).FirstOrDefault();
            if (svc != null)
            {
                svc.Stop();
                svc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
            }
        }

        private void CopyFiles(string[] fNames)
        {
            foreach (var f in fNames)
            {
                var dstFilename = Path.Combine(CfgPath, f);
                // Existing files are never overwritten, so user edits survive a reinstall; a
                // missing source file is skipped silently.
                if (!File.Exists(dstFilename))
                {
                    var srcFilename = Path.Combine(srcCfgPath, f);
                    if (File.Exists(srcFilename))
                    {
                        File.Copy(srcFilename, dstFilename, false);
                    }
                }
            }
        }

        void CreateShortcut()
        {
            // The stored copy uses ".ln1" and is renamed to ".lnk" on copy, e.g. "PRIROTEC
            // Config.ln1" becomes "PRIROTEC Config.lnk" on the desktop.
            var srclnkname = $"{ProductName}.ln1";
            var lnkname = $"{ProductName}.lnk";
            var srcLnkPath = Path.Combine(srcCfgPath, srclnkname);

            if (File.Exists(srcLnkPath))
            {
                // DesktopDirectory is the desktop of the account the installer runs under.
                var dstDesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                var dstLnkPath = Path.Combine(dstDesktopPath, lnkname);
                File.Copy(srcLnkPath, dstLnkPath, true);
            }
        }

        void RemoveShortcut()
        {
            var dstDesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // Builds the same name CreateShortcut wrote, so it depends on GetFactory picking the
            // same brand.
            var dstLnkPath = Path.Combine(dstDesktopPath, String.Format("{0}.lnk", ProductName));

            if (File.Exists(dstLnkPath))
            {
                File.Delete(dstLnkPath);
            }
        }
    }
}
