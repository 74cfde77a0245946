using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using TalriTro;
using Xunit;

namespace Tests.P002
{
    // The custom action as its host (InstallUtil / the MSI) runs it: Context with "assemblypath", then Install or
    // Uninstall. On Mono both reach the ServiceController step (not implemented there) and no further.
    public class ConfigActionTests
    {
        static PRIROTEC_ConfigAction Action(string assemblyPath)
        {
            var action = new PRIROTEC_ConfigAction { Context = new InstallContext() };
            action.Context.Parameters["assemblypath"] = assemblyPath;
            return action;
        }

        static string Field(string name) =>
            (string)typeof(PRIROTEC_ConfigAction).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        [Fact]
        public void Install_takes_the_brand_from_the_installer_path_each_run()
        {
            Assert.Throws<NotImplementedException>(() => Action(@"C:\DradaLia\DradaLia Config\ConfigCustomAction.dll").Install(new Hashtable()));
            Assert.Equal("DradaLia Config", Field("ProductName"));
            Assert.EndsWith(@"DradaLia\DradaLia Config" + Path.DirectorySeparatorChar + "DradaLia Config.exe", Field("ProductPath"));

            // A later run without the name falls back to the default brand, not the one left from the run before.
            Assert.Throws<NotImplementedException>(() => Action(@"C:\PRIROTEC\PRIROTEC Config\ConfigCustomAction.dll").Install(new Hashtable()));
            Assert.Equal("PRIROTEC Config", Field("ProductName"));
            Assert.EndsWith(@"PRIROTEC\PRIROTEC Config" + Path.DirectorySeparatorChar + @"ManagerService\ManagerService.exe", Field("ServicePath"));
        }

        [Fact]
        public void Uninstall_closes_the_brands_config_program_and_swallows_the_failing_step()
        {
            // A program running under the brand's process name ("DradaLia Config").
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p002-" + Guid.NewGuid().ToString("N"))).FullName;
            string exe = Path.Combine(dir, "DradaLia Config");
            File.Copy("/bin/sleep", exe);
            Process.Start("chmod", $"+x \"{exe}\"").WaitForExit();
            using (Process program = Process.Start(new ProcessStartInfo(exe, "30") { UseShellExecute = false }))
            {
                Action("/opt/DradaLia/DradaLia Config/ConfigCustomAction.dll").Uninstall(new Hashtable());
                Assert.True(program.WaitForExit(5000));
            }
            Directory.Delete(dir, true);
        }
    }
}
