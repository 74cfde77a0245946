using System;
using System.Collections;
using System.Configuration.Install;
using TalriTro;

namespace TalriTroExample
{
    // Does the host's part for the custom action (what InstallUtil or the MSI's custom-action host does):
    // gives it a Context with "assemblypath", then calls Install or Uninstall.
    //   mono TalriTroExample.exe install|uninstall [assemblypath]
    static class Program
    {
        static int Main(string[] args)
        {
            var action = new PRIROTEC_ConfigAction { Context = new InstallContext() };
            action.Context.Parameters["assemblypath"] = args.Length > 1 ? args[1] : typeof(PRIROTEC_ConfigAction).Assembly.Location;
            try
            {
                if (args.Length > 0 && args[0] == "uninstall")
                    action.Uninstall(new Hashtable());
                else
                    action.Install(new Hashtable());
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0} failed: {1}", args.Length > 0 ? args[0] : "install", ex);
                return 1;
            }
            Console.WriteLine("{0} done", args.Length > 0 ? args[0] : "install");
            return 0;
        }
    }
}
