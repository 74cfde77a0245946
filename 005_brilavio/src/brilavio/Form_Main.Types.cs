/*
 * Declares helper types for the main form and a small debug logger. The helpers are shared
 * status-indicator images and plain property holders for table columns, templates and monitor
 * text. They also include a wrapper that returns a registrator's value for a given column name, a
 * delegate, and an enum of block operations. A static class decides whether the process runs on a
 * Unix-like platform and appends timestamped lines to a log file chosen by that check.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml.Serialization;
using Util;

namespace brilavio
{
    public partial class Form_Main : Form, IModelObserver<ConfigManipulation>, IObserver
    {
        /// <summary>
        /// Each resource is read once, when the type initializes, and the resulting Image instances
        /// are shared by every user of these fields instead of being fetched again.
        /// </summary>
        public static System.Drawing.Image ImageCircleGreen = brilavio.Properties.Resources.circle_green;
        public static System.Drawing.Image ImageCircleYellow = brilavio.Properties.Resources.circle_yellow;
        public static System.Drawing.Image ImageCircleRed = brilavio.Properties.Resources.circle_red;
        public static System.Drawing.Image ImageRingRed = brilavio.Properties.Resources.ring_red;

        public class TableColumns
        {
            public string Text { get; set; }
            public int Width { get; set; }
            public bool Visible { get; set; }
            public int DisplayIndex { get; set; }
        }

        public class TemplateConnected
        {
            public string Uid { get; set; }
            public string Name { get; set; }
            public bool Default { get; set; }
        }

        public class MonitorText
        {
            public bool bDateTime { get; set; }
            public string DateTimeValue { get; set; }
            public string Text { get; set; }
            public Color FontColor { get; set; }
        }
        private class SortedRg
        {
            public Registrator Rg { get; set; }
            public string SortedNameGroup { get; set; }
            public string SortedNameRg { get; set; }

            /// <summary>
            /// Maps a column name to the matching value of the wrapped registrator, boxed as
            /// object, so callers get dates, numbers and strings through one method. Every listed
            /// case dereferences Rg, and seven of them (ID, IMEI, IMSI1, IMSI2, Description,
            /// TechFileArc, LimitDbData) also read Rg.mPassport, so both must be set before asking
            /// for those names.
            /// </summary>
            public object GetParam(string colName)
            {
                switch (colName)
                {
                    case "ID":
                        return Rg.mPassport.uid;
                    case "IMEI":
                        return Rg.mPassport.imei;
                    case "IMSI1":
                        return Rg.mPassport.imsi1;
                    case "IMSI2":
                        return Rg.mPassport.imsi2;
                    case "Description":
                        return Rg.mPassport.depiction;
                    case "Version":
                        return Rg.IdScfg;
                    case "Map":
                        return Rg.AllowMap;
                    case "Schedule":
                        return Rg.LastPeriod;
                    case "FirstDateConnect":
                        return Rg.dtFirstConnected;
                    case "LastDateConnect":
                        return Rg.dtLastConnected;
                    case "NextDateConnect":
                        return Rg.dtNextConnected;
                    case "CfgCreateDate":
                        return Rg.dtCfgCreated;
                    case "CfgLoadDate":
                        return Rg.dtCfgSended;
                    case "CountLostConnect":
                        return Rg.CountLostConnect;
                    case "DaysInWork":
                        return Rg.DaysInWork;
                    case "DaysOutOfWork":
                        return Rg.DaysOutOfWork;
                    case "TechFileArc":
                        return Rg.mPassport.ArcServiceStorageDuration;
                    case "LimitDbData":
                        return Rg.mPassport.DbCntResultStorageDuration;
                    // The string switch is case-sensitive, so a name such as "id" misses "ID" and
                    // lands here, returning SortedNameRg instead of failing.
                    default:
                        return SortedNameRg;
                }
            }
        }

        #region Delegate
        delegate void LoadArcDelegate(string s, object o);
        #endregion

        /// <summary>
        /// None = 0 is also the value any field of this type holds before it is assigned.
        /// </summary>
        private enum LoadBlockOperation
        {
            None = 0,
            dLoadArchive = 1,
            dLoadConfig = 2,
            uLoadFwConfig = 3,
            uLoadConfig = 4,
        }
    }

    public static class DebugInfo
    {
        /// <summary>
        /// Treats platform codes 4 (PlatformID.Unix), 6 (PlatformID.MacOSX) and 128 (the value
        /// older Mono runtimes reported for Unix) as true, so it also returns true on macOS.
        /// </summary>
        public static bool IsLinux()
        {
            int p = (int)Environment.OSVersion.Platform;
            return (p == 4) || (p == 6) || (p == 128);
        }

        /// <summary>
        /// Prefixes the message with the local time of day, e.g. "14:05:09 started". It appends
        /// that line plus a newline to a file whose path depends on IsLinux, and each call opens
        /// and closes the file.
        /// </summary>
        public static void ConsoleLog(string message)
        {
            string msg = string.Format("{0:HH:mm:ss} {1}", DateTime.Now, message);
            if (IsLinux())
                System.IO.File.AppendAllText(@"var/www/log.txt", msg + Environment.NewLine);
            else
                System.IO.File.AppendAllText(@"c:\temp\log.txt", msg + Environment.NewLine);
        }
    }
}
