/*
 * Holds process-wide settings in static members, set up once when the class is first used. Field
 * initializers build the fixed paths under the system drive root and the executable folder. The
 * static constructor then reads the log level from an INI file next to the executable. It also
 * reads the two connection strings and the server kind from dbconn.config.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;

namespace svcManagerService {
    public class SvcSettings {
        public static Int32 logLvl = 0;

        /// <summary>
        /// Defaults to SQL Server unless dbconn.config sets MSSqlServer.
        /// </summary>
        public static bool MSSQLServer = true;
        /// <summary>
        /// True only when dbconn.config was found and read.
        /// </summary>
        public static bool DB_Exist = false;

        public static String connectionString { get; set; }
        public static String connectionString_auth { get; set; }
        /// <summary>
        /// The drive root of the system directory, or the root of "/" when that path is empty.
        /// </summary>
        public static readonly String WinRootPath = Path.GetPathRoot(Environment.SystemDirectory.Length > 0 ? Environment.SystemDirectory : "/");
        public static readonly String LoggerServiceSetupPath = Path.Combine(WinRootPath, "LoggerServiceSetup");
        public static readonly String LoggerDBPath = Path.Combine(LoggerServiceSetupPath, "SQLConfig");
        public static readonly String dbconnCfgPath = Path.Combine(LoggerServiceSetupPath,"dbconn.config");

        public static readonly String reindex_MSSQL_Path = Path.Combine(LoggerDBPath, "reindex_MSSQL.sql");

        public static readonly String LogServicePath = Path.Combine(WinRootPath, "ServiceLogs");
        public static readonly String LogModbusServicePath = Path.Combine(WinRootPath, "ServiceLogs\\ModbusService");
        public static readonly String LogMessageServicePath = Path.Combine(WinRootPath, "ServiceLogs\\MessageService");

        /// <summary>
        /// Declared before cfgIniPath and Archivator7zPath, which use it, because static
        /// initializers run in textual order.
        /// </summary>
        public static String ExePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        private static String cfgIniPath = Path.Combine(ExePath, "manager_service_config.ini");

        public static String ArchivePath = null;
        public static String Archivator7zPath = Path.Combine(SvcSettings.ExePath, "7z\\7za.exe");

        static SvcSettings() {
            DirectoryInfo exeFolder = System.IO.Directory.GetParent(ExePath);
            // The archive folder is a sibling of the executable's folder, named arc.
            ArchivePath = Path.Combine(exeFolder.FullName, "arc");

            IniParser.FileIniDataParser parser = new IniParser.FileIniDataParser();
            IniParser.Model.IniData config = null;
            // A missing or unreadable INI file is written to the console and the defaults stay in
            // place.
            try {
                config = parser.ReadFile(cfgIniPath);
            } catch(Exception ex) {
                Console.Write(ex.Message);
            }

            if(config != null) {
                int newLogLvl;
                // logLvl changes only when the value parses as an integer.
                if(int.TryParse(config["manager"]["logLvl"], out newLogLvl)) {
                    logLvl = newLogLvl;
                }
            }

            // Get the current configuration file.
            if(File.Exists(dbconnCfgPath)) {
                ExeConfigurationFileMap configFile = new ExeConfigurationFileMap { ExeConfigFilename = dbconnCfgPath };
                Configuration pd = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
                // Both connection strings are looked up by fixed names. When the file is missing
                // they stay null.
                connectionString = pd.ConnectionStrings.ConnectionStrings["registratorTestConnectionString"].ConnectionString;

                connectionString_auth = pd.ConnectionStrings.ConnectionStrings["ApplicationServices"].ConnectionString;

                var appsettings = pd.AppSettings.Settings;
                // The setting is optional. When present it must parse as a boolean, otherwise
                // Boolean.Parse throws inside the static constructor.
                if(appsettings["MSSqlServer"] != null)
                    MSSQLServer = Boolean.Parse(appsettings["MSSqlServer"].Value);
                DB_Exist = true;
            }
        }
    }
}
