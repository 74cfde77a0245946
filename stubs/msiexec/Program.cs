// Stands in for msiexec.exe, the Windows Installer host program that 003_ConfigSetupController runs by name
// ("msiexec.exe /norestart /i <package> [/passive]" and "msiexec.exe /X<ProductCode> [/passive]"), and that the
// VC_redist.x64.exe stand-in beside this file runs for the package it carries.
// A package here is a text file holding the package's Property table, one "Name=Value" a line (ProductCode,
// ProductName, ProductVersion, Manufacturer). /i records the product where Windows Installer records it and where
// 003 reads it back: HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\<ProductCode> (on Mono its emulated
// registry, which MONO_REGISTRY_PATH may point at). /x removes that record. Exit codes are Windows Installer's.
// Mono starts a program it finds on PATH by name only when that is a native one, so the script msiexec.exe beside
// this file is what goes on PATH; it runs this program.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

static class Program
{
    const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
    const int Success = 0, UnknownProduct = 1605, PackageOpenFailed = 1619, InvalidCommandLine = 1639;

    static int Main(string[] args)
    {
        for (int i = 0; i < args.Length; i++)
        {
            string opt = args[i].Length >= 2 ? args[i].Substring(0, 2).ToLowerInvariant() : "";
            if (opt != "/i" && opt != "/x")
                continue; // /passive, /quiet, /norestart: this stand-in shows no UI and never restarts
            string target = args[i].Length > 2 ? args[i].Substring(2).Trim() : (i + 1 < args.Length ? args[i + 1] : null);
            if (string.IsNullOrEmpty(target))
                break;
            int rc = opt == "/i" ? Install(target) : Remove(target);
            Console.WriteLine("msiexec {0} {1}: {2}", opt, target, rc);
            return rc;
        }
        Console.Error.WriteLine("usage: msiexec /i <package> | /x <package|ProductCode> [/passive] [/quiet] [/norestart]");
        return InvalidCommandLine;
    }

    static Dictionary<string, string> ReadPackage(string package)
    {
        if (!File.Exists(package))
            return null;
        var props = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (string line in File.ReadAllLines(package))
        {
            int eq = line.IndexOf('=');
            if (eq > 0)
                props[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }
        return props.ContainsKey("ProductCode") && props.ContainsKey("ProductName") ? props : null;
    }

    static int Install(string package)
    {
        Dictionary<string, string> props = ReadPackage(package);
        if (props == null)
            return PackageOpenFailed;
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(UninstallKey + "\\" + props["ProductCode"]))
        {
            key.SetValue("DisplayName", props["ProductName"]);
            string value;
            if (props.TryGetValue("ProductVersion", out value))
                key.SetValue("DisplayVersion", value);
            if (props.TryGetValue("Manufacturer", out value))
                key.SetValue("Publisher", value);
            key.SetValue("UninstallString", "MsiExec.exe /I" + props["ProductCode"]);
        }
        return Success;
    }

    static int Remove(string target)
    {
        string code = target;
        if (File.Exists(target))
        {
            Dictionary<string, string> props = ReadPackage(target);
            if (props == null)
                return PackageOpenFailed;
            code = props["ProductCode"];
        }
        using (RegistryKey uninstall = Registry.LocalMachine.OpenSubKey(UninstallKey, true))
        {
            if (uninstall == null || Array.FindIndex(uninstall.GetSubKeyNames(), n => n.Equals(code, StringComparison.OrdinalIgnoreCase)) < 0)
                return UnknownProduct;
            uninstall.DeleteSubKeyTree(code);
        }
        return Success;
    }
}
