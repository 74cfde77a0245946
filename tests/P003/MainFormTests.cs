/*
 * Opens the setup controller's MainForm against a cleared registry Uninstall key and checks how it
 * reports an installed or missing product. Helpers clear and read that key, find controls by name
 * anywhere in the form, and pump the message loop while waiting. One test seeds a DisplayName and
 * a version.txt before opening the form; the other writes the two package files, clicks install
 * and waits for the form's state to change.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConfigSetupController;
using Microsoft.Win32;
using Xunit;

namespace Tests.P003
{
    // 003's window as a user meets it: it reads what is installed from the registry Uninstall keys, and a fresh
    // Install runs VC_redist.x64.exe and msiexec (the stand-ins in stubs/msiexec) and reads its result back.
    public class MainFormTests
    {
        /// <summary>
        /// Both tests first clear this whole key under LocalMachine, so it holds only the entries a
        /// test writes or the install run writes.
        /// </summary>
        const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        // Where 003 looks for the setup files: next to its own exe.
        static readonly string SetupDir = Path.GetDirectoryName(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath);

        /// <summary>
        /// Prepending SetupDir puts its files ahead of any program with the same name elsewhere on
        /// PATH, for every process started by name.
        /// </summary>
        static MainFormTests()
        {
            // msiexec.exe (copied next to the tests with VC_redist.x64.exe) is found on PATH. This process and the
            // stand-ins it starts share one emulated registry: the test command sets MONO_REGISTRY_PATH for the run.
            Environment.SetEnvironmentVariable("PATH", SetupDir + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        static void ClearUninstall()
        {
            // DeleteSubKeyTree throws when the key is absent, hence the check.
            if (Registry.LocalMachine.OpenSubKey(UninstallKey) != null)
                Registry.LocalMachine.DeleteSubKeyTree(UninstallKey);
        }

        static string[] DisplayNames()
        {
            // An absent key gives an empty array; a subkey without a DisplayName gives a null
            // entry.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(UninstallKey))
                return key?.GetSubKeyNames().Select(n => key.OpenSubKey(n).GetValue("DisplayName") as string).ToArray() ?? new string[0];
        }

        /// <summary>
        /// Single makes a missing or duplicated control name fail the test at once.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static void PumpUntil(Func<bool> done, int seconds)
        {
            var sw = Stopwatch.StartNew();
            // DoEvents lets the form handle its messages, such as the work that follows the click,
            // while this loop waits; past the deadline it just returns, and the asserts that
            // follow fail.
            while (!done() && sw.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void Window_shows_version_and_the_installed_product_from_the_registry()
        {
            ClearUninstall();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(UninstallKey + @"\{0F0E0D0C-0B0A-0908-0706-050403020100}"))
                key.SetValue("DisplayName", "PRIROTEC Config");
            // The blank lines around the version still give a title that ends in 2.3.4.
            File.WriteAllText(Path.Combine(SetupDir, "version.txt"), "\n2.3.4\n");
            using (var form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                Assert.EndsWith("Версия 2.3.4", form.Text);
                Assert.Equal("Установлен", Find<Label>(form, "labelLoggerConfigState").Text);
                Assert.Equal("Обновить", Find<Button>(form, "btnLoggerConfigInstall").Text);
                Assert.True(Find<Button>(form, "btnLoggerConfigRemove").Enabled);
            }
        }

        [Fact]
        public void Fresh_install_runs_the_runtime_and_the_package_and_shows_the_result()
        {
            ClearUninstall();
            Directory.CreateDirectory(Path.Combine(SetupDir, "Installx64"));
            File.WriteAllText(Path.Combine(SetupDir, "Installx64", "ConfigSetup.msi"),
                "ProductCode={6A1F0C2E-0B7D-4C52-9E55-3D7A0F9B1C11}\nProductName=PRIROTEC Config\nProductVersion=1.0.0\n");
            File.WriteAllText(Path.Combine(SetupDir, "VC_redist.x64.msi"),
                "ProductCode={B3A5F6D2-8E1C-4F0A-9D7B-2C4E6A8F0B13}\nProductName=Microsoft Visual C++ 2015-2022 Redistributable (x64) - 14.40\n");
            using (var form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                var state = Find<Label>(form, "labelLoggerConfigState");
                var install = Find<Button>(form, "btnLoggerConfigInstall");
                Assert.Equal("Требуется установить.", state.Text);

                install.PerformClick();
                // The end of the run shows as the install button's text changing to the update
                // label; 20 seconds bounds the wait.
                PumpUntil(() => install.Text == "Обновить", 20);

                Assert.Equal("Установлен", state.Text);
                Assert.True(Find<Button>(form, "btnLoggerConfigRemove").Enabled);
                Assert.Contains("PRIROTEC Config", DisplayNames());
                Assert.Contains(DisplayNames(), n => n.StartsWith("Microsoft Visual C++ 2015-2022 Redistributable (x64)"));
            }
        }
    }
}
