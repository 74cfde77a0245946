/*
 * Wraps the application's database access in one singleton that talks ODBC to either SQL Server or
 * PostgreSQL. Each query picks its SQL dialect from the static MSSqlServer flag, which is set
 * whenever the physical connection opens. Most public methods open a reference-counted shared
 * connection, run string-formatted queries and map rows into passports, connectors,
 * configurations, templates and service settings. They then release the connection, and a timer
 * closes the physical link only after five idle seconds. Several Internal helpers run on a
 * connection the caller already holds. Archive files are parsed block by block, stored in batched
 * transactions and merged into per-registrator CSV files.
 */
using brilavio.Controls.RegSettings;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ConversionExtensions;
using System.Text.RegularExpressions;
using brilavio.Controls;
using brilavio.Util.Crypt;
using System.Runtime.InteropServices;
using Util;

namespace brilavio
{
    /// <summary>
    /// Holds one shared main ODBC connection and one shared web connection, each with its own lock
    /// and open counter. Callers pair every successful Open call with exactly one Close call, and a
    /// false return from Open means nothing must be closed. Queries are built with string.Format,
    /// so every text value placed inside quotes goes through EscapeSql first.
    /// </summary>
    public class DataBaseOperator : Singleton<DataBaseOperator>
    {
        /// <summary>
        /// Static, so it is shared by all code. OpenConnection rewrites it from the connection
        /// string on each physical open, so it only reflects the real server after the first
        /// successful open. Until then it stays at its SQL Server default, and every dialect switch
        /// reads it as it is.
        /// </summary>
        public static bool MSSqlServer = true; // если PosTgreSql, тогда false

        /// <summary>
        /// Defaults to 32 characters and is replaced once by the COL_LENGTH result the first time
        /// SynchRgPas runs. SynchRgPas truncates passport names to this length before saving them.
        /// </summary>
        private static int PassportNameMaxLength = 32;
        /// <summary>
        /// Set after the first length lookup whether or not that lookup succeeded. A failed lookup
        /// therefore leaves the 32-character default in force for the lifetime of the singleton.
        /// </summary>
        private bool passportNameMaxLengthGetted = false; // длина уже получена

        /// <summary>
        /// Filled by GetRg from the service_config row named ArcServiceStorageDuration, or set to 0
        /// when that row is missing.
        /// </summary>
        public static int ArcServiceStorageDuration = 0; // глобальная настройка - время хранения архивных данных вычислителя
        /// <summary>
        /// Also filled by GetRg. When it is 0, GetDbCntResultRgConfigInternal restricts its query
        /// to registrators that have their own positive rg_service_base value under param_id 1.
        /// </summary>
        public static int DbCntResultStorageDuration = 0; // глобальная настройка - время хранения результатов вычислений в БД
        /// <summary>
        /// Becomes true only after GetDbCntResultRgConfigInternal has read its whole result set.
        /// This class only ever sets it to true, so it stays true after a later failed reload.
        /// </summary>
        public bool getDbCntResultRgConfig = false; // успешное выполнение GetDbCntResultRgConfig

        /// <summary>
        /// Rebuilt on every GetRg call from rg_stat_value rows with param_id 1, keyed by uin. GetRg
        /// copies each value into Registrator.DaysOutOfWork.
        /// </summary>
        public readonly Dictionary<string, int> dictDayOutOfWork = new Dictionary<string, int>(); // параметр - дни вне работы НС (для плашки Регистраторов)
        /// <summary>
        /// Maps each uin to a name/value dictionary of selected configuration entries.
        /// GetDbCntResultRgConfigInternal clears it and fills it again from scratch.
        /// </summary>
        public readonly Dictionary<string, Dictionary<string, string>> dictConfig = new Dictionary<string, Dictionary<string, string>>(); // конфигурация вычислителя для результатов в БД

        /// <summary>
        /// Appended right after table names in queries. OpenConnection sets it to an empty string
        /// for PostgreSQL, which does not accept this table hint, and back to the SQL Server hint
        /// otherwise.
        /// </summary>
        public string withNolockVar = "(NOLOCK)"; // для использования в запросе With Nolock - предотвращает взаимную блокировку
        /// <summary>
        /// Placed before quoted literals in template queries so SQL Server reads them as Unicode
        /// literals. It is empty for PostgreSQL, which needs no prefix.
        /// </summary>
        public string withUnicodeVar = "N"; // для использования как префикс перед строковой константой для приведения ее к UTF-8

        public const string withNolockMSSQL = "(NOLOCK)";

        public enum DeviceTypesListEnum
        {
            NONE = 0,
            P_I = 0x0020,
            T = 0x0080,
            ALL_V = 0xFFFE,
            ALL_I = 0xFFFF,
        }

        /// <summary>
        /// Returns 1 only when devType is 0 and unit differs from idx_unit_m3_h (15). Any other
        /// device type, or unit 15, gives 0. For example, devType 0 with unit 1 gives 1, devType 0
        /// with unit 15 gives 0, and devType 3 gives 0 whatever the unit.
        /// </summary>
        public static byte ModbusParamIsCounter(byte devType, byte unit)
        {
            return (byte)((devType != 0 || unit == idx_unit_m3_h) ? 0 : 1);
        }

        /// <summary>
        /// Single-bit flags, except the last member. Its value 0x1A is the bitwise OR of
        /// TRPt100_3line (0x02), TRPt500 (0x08) and TRPt1000 (0x10), so a flag test against any of
        /// those three succeeds on it.
        /// </summary>
        public enum MeterTypesListEnum : byte
        {
            NONE = 0x00,
            DETECTOR = 0x01,
            TRPt100_3line = 0x02,
            TPJ = 0x04,
            TRPt500 = 0x08,
            TRPt1000 = 0x10,
            TRPt100_3line_TRPt500_TRPt1000 = 0x1A,
        };

        /// <summary>
        /// Maps unit ids stored in the database to display names. GetUnitId and GetUnitName look up
        /// through it, and PrepareArchiveToCsv uses it to label CSV values, leaving the unit empty
        /// for ids not listed here.
        /// </summary>
        public static Dictionary<int, string> UnitDict = new Dictionary<int, string>()
        {
            {0,"л"},
            {1,"м3"},
            {2,"мА"},
            {3,"мВ"},
            {4,"МПа"},
            {5,"°С"},
            {6,"%"},
            {7,"м"},
            {8,"мм"},
            {9,"кВт"},
            {10,"г/м3"},
            {11,"кПа"},
            {12,"Бар"},
            {13,"кгс/см2"},
            {14,"кгс/м2"},
            {15,"м3/ч"},
            {16,"шт"},
            {17,"г"},
            {18,"кг"},
            {19,"т"},
            {20,"°K"},
            {21,"°F"},
            {22,"Па"},
            {23,"мБар"},
            {24,"Psi"},
            {25,"имп"},
            {26," "},
            {27,"В"},
            {28,"мм.рт.ст"},
            {29,"мм.вод.ст"},
            {30,"м.вод.ст"},
            {31,"ppm"},
            {32,"мг/л"},
            {33,"NTU"},
            {34,"FNU"},
            {35,"pH"},
            {36,"мкСм/см"},
            {37,"ppt"},
            {38,"мм/ч"},
            {39,"мм/мин"},
            {40,"уд./ч"},
            {41,"уд./мин"},
            {42,"гПа"},
            {43,"Вт/м2"},
            {44,"lux"},
            {45,"м/с"},
            {46,"км/ч"},
            {47,"°(градусы)"},
            {48,"с"},
            {49,"отн.ед."},
            {50,"мин"},
            {51,"ч"},
            {52,"см"},
            {53,"см.вод.ст"},
            {54,"Гц"},
            {55,"кГц"},
            {56,"МГц"},
            {57,"дБм"},
            {58,"дБ"}
        };
        /// <summary>
        /// Maps device type ids to display names. GetDeviceTypeId searches the values with an exact
        /// string comparison, so a name must match character for character, including case and
        /// alphabet, to find its id.
        /// </summary>
        public static Dictionary<int, string> DeviceTypeDict = new Dictionary<int, string>()
        {
            // DeviceType
            {0,"Q (расход)"},
            {1,"I (ток)"},
            {2,"V (напряжение)"},
            {3,"P (давление)"},
            {4,"T (температура)"},
            {5,"C (заряд батареи)"},
            {6,"H (уровень)"},
            {7,"φ(отн.влаж.)"},
            {8,"ƒ(абс.влаж.)"},
            {9,"m (масса)"},
            {10,"Логическое состояние"},
            {11,"V (объем)"},
            {12,"С (концентрация)"},
            {13,"O (кислород)"},
            {14,"Мутность"},
            {15,"pH"},
            {16,"ОВП"},
            {17,"Проводимость"},
            {18,"Соленость"},
            {19,"TDS"},
            {20,"Интенсивность"},
            {21,"Освещенность"},
            {22,"V (скорость)"},
            {23,"Направление"},
            {24,"Длительность"},
            {25,"Количество"},
            {26,"Безразмерная"},
            {27,"T (период)"},
            {28,"Наработка"},
            {29,"F (частота)"},
            {30,"Уровень сигнала"}
        };

        /// <summary>
        /// Lists the same 31 names as DeviceTypeDict, in display order rather than id order. A
        /// selected name is turned back into an id through GetDeviceTypeId, which falls back to 2
        /// when the text does not match.
        /// </summary>
        public static string[] arrDeviceTypeView = new string[]
        {
            "Q (расход)", "I (ток)", "V (напряжение)", "V (объем)", "V (скорость)", "P (давление)", "T (период)",
            "T (температура)", "φ(отн.влаж.)", "ƒ(абс.влаж.)", "C (заряд батареи)", "С (концентрация)", "F (частота)",
            "H (уровень)", "m (масса)", "pH", "TDS", "Безразмерная", "Длительность", "Интенсивность", "Количество",
            "Логическое состояние", "Мутность", "Направление", "Наработка", "O (кислород)", "ОВП", "Освещенность",
            "Проводимость", "Соленость", "Уровень сигнала"
        };

        /// <summary>
        /// Lists the unit names a user may choose for each device type id of DeviceTypeDict.
        /// RefreshUnit indexes it directly by that id, so every id the UI can pass needs an entry
        /// here.
        /// </summary>
        public static Dictionary<int, string[]> UnitViewDict = new Dictionary<int, string[]>()
        {
            // Q
            {0,new string[]{"л", "м3", "м3/ч", "мм", "кВт", "шт", "имп", "г", "кг", "т", "отн.ед." }},
            // I
            {1,new string[]{"мА" }},
            // V
            {2,new string[]{"мВ", "В" }},
            // P
            {3,new string[]{"МПа", "кПа", "Па", "гПа", "Бар", "мБар", "кгс/см2", "кгс/м2", "Psi", "г/м3" }},
            // T
            {4,new string[]{"°С", "°K", "°F" }},
            // C
            {5,new string[]{"мВ", "В", "%" }},
            // H
            {6,new string[]{"м", "см", "мм", "мм.рт.ст", "мм.вод.ст", "см.вод.ст", "м.вод.ст" }},
            // φ
            {7,new string[]{"%" }},
            // ƒ
            {8,new string[]{"г/м3" }},
            // m
            {9,new string[]{"г", "кг", "т", "%" }},
            // Логическое состояние
            {10,new string[]{" " }},
            // V
            {11,new string[]{"л", "м3"}},
            // С
            {12,new string[]{"%"}},
            // O
            {13,new string[]{"%", "ppm", "мг/л"}},
            // Мутность
            {14,new string[]{"мг/л", "NTU", "FNU"}},
            // pH
            {15,new string[]{"мВ", "pH"}},
            // ОВП
            {16,new string[]{"мВ"}},
            // Проводимость
            {17,new string[]{"мкСм/см"}},
            // Соленость
            {18,new string[]{"ppt"}},
            // TDS
            {19,new string[]{"ppm"}},
            // Интенсивность
            {20,new string[]{"мм/ч", "мм/мин", "уд./ч", "уд./мин"}},
            // Освещенность
            {21,new string[]{"Вт/м2", "lux"}},
            // V
            {22,new string[]{"м/с", "км/ч"}},
            // Направление
            {23,new string[]{"°(градусы)"}},
            // Длительность
            {24,new string[]{"с", "мин", "ч"}},
            // Количество
            {25,new string[]{"шт"}},
            // Безразмерная
            {26,new string[]{"отн.ед."}},
            // T
            {27,new string[]{"с"}},
            // Наработка
            {28,new string[]{"с", "мин", "ч"}},
            // F
            {29,new string[]{"Гц", "кГц", "МГц"}},
            // Уровень сигнала
            {30,new string[]{"дБм", "дБ"}},
        };

        /// <summary>
        /// Fills the combo box with the unit names allowed for devTypeIdx. When need_unit is given,
        /// the list is narrowed to names present in need_unit while keeping the UnitViewDict order.
        /// For example, type 3 with need_unit {Бар, МПа} yields МПа then Бар. An id missing from
        /// UnitViewDict makes the indexer throw KeyNotFoundException.
        /// </summary>
        public static void RefreshUnit(int devTypeIdx, ComboBox obj, string[] need_unit = null)
        {
            if (need_unit != null)
            {
                ServiceInternal.FillCombobox(UnitViewDict[devTypeIdx].Where(x=>need_unit.Contains(x)).ToArray(), obj);
            }
            else
            {
                ServiceInternal.FillCombobox(UnitViewDict[devTypeIdx], obj);
            }
        }

        /// <summary>
        /// Reverse lookup that returns -1 when no entry has exactly this value, otherwise the key
        /// of the first match. The ContainsValue check is what tells a real key 0 apart from the
        /// default pair that FirstOrDefault would return on a miss.
        /// </summary>
        public static int GetDictId(string value, Dictionary<int, string> dict)
        {
            if (!dict.ContainsValue(value))
            {
                return -1;
            }

            return dict.FirstOrDefault(x => x.Value.Equals(value)).Key;
        }
        /// <summary>
        /// Returns null for an unknown id instead of throwing, so GetUnitName and GetDeviceTypeName
        /// can be called with any stored number.
        /// </summary>
        public static string GetDictValue(int id, Dictionary<int, string> dict)
        {
            if (!dict.ContainsKey(id))
            {
                return null;
            }

            return dict[id];
        }

        /// <summary>
        /// Falls back to id 3 for names not in UnitDict, so unknown text is stored as that unit
        /// rather than as -1.
        /// </summary>
        public static int GetUnitId(string unit)
        {
            var i = GetDictId(unit, UnitDict);
            return (i>-1? i: 3);
        }

        public static string GetUnitName(int id)
        {
            return GetDictValue(id, UnitDict);
        }

        /// <summary>
        /// The same reverse lookup over DeviceTypeDict, with 2 returned for any name that does not
        /// match.
        /// </summary>
        public static int GetDeviceTypeId(string param)
        {
            var i = GetDictId(param, DeviceTypeDict);
            return (i > -1 ? i : 2); // V
        }

        public static string GetDeviceTypeName(int param)
        {
            return GetDictValue(param, DeviceTypeDict);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. A null input
        /// returns null, which string.Format renders as nothing between the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Increments the shared use counter and returns true. The physical connection is opened
        /// only when the counter is zero and no connection exists. If the counter is zero but a
        /// connection still lingers because the close timer has not fired, the timer is stopped and
        /// that connection is reused. On an open failure the field is cleared, the error is logged
        /// and false is returned without changing the counter, so callers must not call
        /// CloseConnection afterwards.
        /// </summary>
        public bool OpenConnection()
        {
            lock (mOdbcLock)
            {
                if (mConnectionCounter == 0)
                {
                    if (mOdbcConnection != null)
                    {
                        mOdbcCloseTimer.Stop();
                    }
                    else
                    {
                        try
                        {
                            mOdbcConnection = new OdbcConnection(Singleton<ProgramModel>.Instance.XmlToolModel.OdbcConStr);
                            mOdbcConnection.Open();

                            // The dialect is detected on each physical open from the connection
                            // string. A string whose lowercased text contains dsn=postgre switches
                            // all query builders to PostgreSQL syntax; anything else is treated as
                            // SQL Server.
                            if (Singleton<ProgramModel>.Instance.XmlToolModel.OdbcConStr.ToLower().Contains("dsn=postgre"))
                            {
                                MSSqlServer = false;
                                withNolockVar = ""; // для PostgreSQL не нужен
                                withUnicodeVar = ""; // для PostgreSQL не нужен
                            }
                            else
                            {
                                MSSqlServer = true;
                                withNolockVar = withNolockMSSQL;
                                withUnicodeVar = "N";
                            }
                        }
                        catch (Exception ex)
                        {
                            mOdbcConnection = null;
                            WriteToConsole(ex);
                            return false;
                        }
                    }
                }

                mConnectionCounter++;
            }
            return true;
        }

        /// <summary>
        /// Uses the same reference counting as OpenConnection, but for a second connection to the
        /// web database. It takes the main connection string and replaces the first segment
        /// starting with dsn (ignoring case and leading spaces) with DSN=PostgreForWeb, keeping all
        /// other segments. For example, DSN=Main;UID=u;PWD=p becomes DSN=PostgreForWeb;UID=u;PWD=p.
        /// When no segment starts with dsn, the string is used unchanged.
        /// </summary>
        public bool OpenWebConnection()
        {
            lock (mOdbcWebLock)
            {
                if (mWebConnectionCounter == 0)
                {
                    if (mOdbcWebConnection != null)
                    {
                        mOdbcWebCloseTimer.Stop();
                    }
                    else
                    {
                        try
                        {
                            var arr = Singleton<ProgramModel>.Instance.XmlToolModel.OdbcConStr.Split(';');
                            for (int i = 0; i < arr.Count(); i++)
                            {
                                if (arr[i].ToLower().TrimStart().StartsWith("dsn"))
                                {
                                    arr[i] = "DSN=PostgreForWeb"; // только тут!
                                    break;
                                }
                            }
                            var server = string.Join(";", arr);

                            mOdbcWebConnection = new OdbcConnection(server);
                            mOdbcWebConnection.Open();
                        }
                        catch (Exception ex)
                        {
                            mOdbcWebConnection = null;
                            WriteToConsole(ex);
                            return false;
                        }
                    }
                }

                mWebConnectionCounter++;
            }
            return true;
        }

        /// <summary>
        /// Decrements the counter, never below zero. When it reaches zero, the five-second timer
        /// starts instead of the connection closing at once. Nested calls, such as GetRgConfig(uid,
        /// id) inside the query-based GetRgConfig overload, therefore keep using the same physical
        /// connection.
        /// </summary>
        public void CloseConnection()
        {
            lock (mOdbcLock)
            {
                if (mConnectionCounter > 0)
                    mConnectionCounter--;

                if (mConnectionCounter == 0)
                {
                    mOdbcCloseTimer.Start();
                }
            }
        }

        /// <summary>
        /// Mirror of CloseConnection for the web connection, its counter and its own timer.
        /// </summary>
        public void CloseWebConnection()
        {
            lock (mOdbcWebLock)
            {
                if (mWebConnectionCounter > 0)
                    mWebConnectionCounter--;

                if (mWebConnectionCounter == 0)
                {
                    mOdbcWebCloseTimer.Start();
                }
            }
        }

        /// <summary>
        /// Stops both timers, closes both connections and resets both counters to zero at once,
        /// however many users are still counted. A CloseConnection arriving afterwards finds the
        /// counter at zero and leaves it there. It only restarts the timer, which then finds no
        /// connection to close.
        /// </summary>
        public void CloseConnectionForcibly()
        {
            lock (mOdbcLock)
            {
                mOdbcCloseTimer.Stop();
                mOdbcWebCloseTimer.Stop();

                mOdbcConnection?.Close();
                mOdbcConnection = null;
                mConnectionCounter = 0;

                mOdbcWebConnection?.Close();
                mOdbcWebConnection = null;
                mWebConnectionCounter = 0;
            }
        }

        /// <summary>
        /// Single-shot five-second timers created in the constructor. Their Elapsed handlers run on
        /// a thread-pool thread, so they take the matching lock before touching the connection.
        /// </summary>
        private readonly System.Timers.Timer mOdbcCloseTimer;
        private readonly System.Timers.Timer mOdbcWebCloseTimer;
        private readonly object mOdbcLock = new object();
        private readonly object mOdbcWebLock = new object();
        /// <summary>
        /// Number of callers currently between OpenConnection and CloseConnection. The physical
        /// connection may still exist while this is zero, during the idle window before the timer
        /// fires.
        /// </summary>
        private volatile int mConnectionCounter;
        private OdbcConnection mOdbcConnection;
        private volatile int mWebConnectionCounter;
        private OdbcConnection mOdbcWebConnection;

        #region //-- Functions for registration data base

        public static bool DBConnectionMode { get; set; }

        /// <summary>
        /// Protected so that instances come only through Singleton&lt;DataBaseOperator&gt;. It
        /// builds the two idle-close timers. Each timer handler checks its counter again under the
        /// lock: an OpenConnection may have claimed the connection after the timer started, and in
        /// that case the connection must stay open.
        /// </summary>
        protected DataBaseOperator()
        {
            // тестируем новый режим
            DBConnectionMode = true;

            mOdbcCloseTimer = new System.Timers.Timer(5000);
            mOdbcCloseTimer.AutoReset = false;
            mOdbcCloseTimer.Elapsed += (t, args) =>
            {
                lock (mOdbcLock)
                {
                    if (mConnectionCounter == 0)
                    {
                        mOdbcConnection?.Close();
                        mOdbcConnection = null;
                    }
                }
            };

            mOdbcWebCloseTimer = new System.Timers.Timer(5000);
            mOdbcWebCloseTimer.AutoReset = false;
            mOdbcWebCloseTimer.Elapsed += (t, args) =>
            {
                lock (mOdbcWebLock)
                {
                    if (mWebConnectionCounter == 0)
                    {
                        mOdbcWebConnection?.Close();
                        mOdbcWebConnection = null;
                    }
                }
            };
        }

        /// <summary>
        /// Reads the days-out-of-work counters, kept under param_id 1 in rg_stat_value, as a uin
        /// and an integer value.
        /// </summary>
        private const string queryStringDayOutOfWork = "SELECT t.uin, t.value FROM rg_stat_value t WHERE t.param_id = 1";

        /// <summary>
        /// Runs on the connection GetRg has already opened and neither opens nor closes it. The
        /// dictionary is cleared first, so a registrator whose row disappeared loses its old value.
        /// A failing query propagates to GetRg, which logs it and returns an empty array, since no
        /// registrator has been read yet.
        /// </summary>
        private void GetDayOutOfWorkInternal()
        {
            dictDayOutOfWork.Clear();

            // Get UIN and DayOutOfWork values
            OdbcCommand cmd = new OdbcCommand(queryStringDayOutOfWork, mOdbcConnection);
            cmd.CommandTimeout = 90;
            OdbcDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                dictDayOutOfWork[reader.GetString(0)] = reader.GetInt32(1);
            }

            reader.Close();
        }

        /// <summary>
        /// Public wrapper that opens and closes the shared connection around the internal reload
        /// and only logs failures. Callers learn about success through getDbCntResultRgConfig.
        /// </summary>
        public void GetDbCntResultRgConfig()
        {
            if (!OpenConnection()) return;
            try
            {
                GetDbCntResultRgConfigInternal();
            }
            catch (Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// For each uin, the CTE picks the highest rg_config_base id among uploaded configurations
        /// (up=1). The outer query returns that configuration's schedule and period entries, plus
        /// every entry whose name ends in enabled with the value True. The {0} placeholder receives
        /// an optional extra filter on uin.
        /// </summary>
        const string queryStringGetDbCntResultRgConfigFmt = @"
WITH uin_id(uin, id) AS 
	(
		SELECT rgb1.uin, MAX(rgb1.id) as id
		FROM rg_config_base rgb1
		where rgb1.up=1 {0}
		GROUP BY rgb1.uin 				
 	)	
 	SELECT uin_id.uin, rgd.name, rgd.value 
	FROM uin_id 
		INNER JOIN rg_config_dict rgd ON uin_id.id = rgd.cfg_id
		WHERE (rgd.name in ('arcSchedule.type','arcSchedule.period', 'cntPeriod', 'angPeriod', 'angPeriodInSec','modbusCommon.period', 'modbusCommon.periodInSec') 
    	 OR (rgd.name like '%enabled' AND rgd.value = 'True')
			)
	order by uin";

        /// <summary>
        /// Rebuilds dictConfig from scratch, clearing the inner dictionaries and then the outer
        /// one. When the global DbCntResultStorageDuration is 0, only registrators with their own
        /// positive value under param_id 1 in rg_service_base are loaded; with a non-zero global
        /// setting, every registrator is loaded. A repeated name for one uin overwrites the earlier
        /// value. This method needs an open connection from the caller.
        /// </summary>
        private void GetDbCntResultRgConfigInternal()
        {
            foreach (var u in dictConfig)
            {
                dictConfig[u.Key].Clear();
            }
            dictConfig.Clear();
            // Inserted into the CTE's WHERE clause right after up=1, which is why it starts with
            // and. An empty string leaves the filter off.
            string where1 = DbCntResultStorageDuration == 0 ? "and rgb1.uin in \r\n        (select t.uin from rg_service_base t\r\n        where t.param_id = 1 and value > 0)" : "";
            using (var cmd = new OdbcCommand())
            {
                cmd.Connection = mOdbcConnection;
                cmd.CommandTimeout = 180; // 180 c
                cmd.CommandText = string.Format(queryStringGetDbCntResultRgConfigFmt, where1);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var u = reader.GetString(0);
                        if (!dictConfig.ContainsKey(u))
                        {
                            dictConfig[u] = new Dictionary<string, string>();
                        }
                        dictConfig[u][reader.GetString(1)] = reader.GetString(2);
                    }

                    reader.Close();
                    getDbCntResultRgConfig = true;
                }
            }
        }

        /// <summary>
        /// Returns array of Registrator elements founded into data base.
        /// </summary>
        /// <param name="uin">
        /// Pass registrator`s uin (wildcard "*" - means any uin).
        /// </param>
        /// <param name="refresh">
        /// true - the last configuration version will be found, otherwise 
        /// configuration last saved version will be obtained.
        /// </param>
        public Registrator[] GetRg(string uin, bool refresh, bool colDayOutOfWork, bool colLimitDbData = false)
        {
            // The connection is opened before service_config is read, because
            // GetSettServiceDataInternal needs it open. The global storage durations are parsed
            // with int.Parse and pushed to GlobalParam before the registrator query runs, so
            // GlobalParam has the current values before any Registrator is built.
            if (!OpenConnection()) return null;

            var settServ = Singleton<DataBaseOperator>.Instance.GetSettServiceDataInternal();
            ArcServiceStorageDuration = settServ.ContainsKey("ArcServiceStorageDuration") ? int.Parse(settServ["ArcServiceStorageDuration"]) : 0;
            DbCntResultStorageDuration = settServ.ContainsKey("DbCntResultStorageDuration") ? int.Parse(settServ["DbCntResultStorageDuration"]) : 0;
            GlobalParam.StorageDurationRefresh();

            var list = new List<Registrator>();
            try
            {
                GetDayOutOfWorkInternal();
                // Configuration entries are reloaded only when requested, and they reuse this open
                // connection instead of opening another.
                if (colLimitDbData)
                {
                    GetDbCntResultRgConfigInternal();
                }

                // For SQL Server, the uin is escaped and quoted once. With *, the j1 filter is
                // dropped and the MAX(id) subqueries correlate on t1.uin, so each registrator
                // comes with its own latest configuration. With a real uin, both subqueries
                // compare against the literal. PostgreSQL instead passes the escaped uin,
                // including *, straight to ff_get_all_loggers.
                var u = "'" + EscapeSql(uin) + "'";
                string queryString = MSSqlServer ?
                    string.Format(queryStringGetRgFmt, uin == "*" ? "" : "uin=" + u + " AND", uin == "*" ? "t1.uin" : u) :
                    string.Format(queryStringGetRgFmtPostgreSQL, EscapeSql(uin));

                using (var cmd = new OdbcCommand())
                {
                    cmd.Connection = mOdbcConnection;
                    cmd.CommandText = queryString;
                    cmd.CommandTimeout = 180; // 180 c

                    using (var reader = cmd.ExecuteReader())
                    {
                        //порядок полей таблиц беспорядочный для того чтобы проверить работу с отсутствующим полями
                        //возможны случаи когда возвращаемы названия полей могут не соответствовать заросу (например для сиюмина в общей таблице serv есть поле dt)
                        while (reader.Read())
                        {
                            // Per-row defaults: -1 firmware numbers and 0 sub-versions stand for
                            // columns that were missing or null. sended_cfg stays false unless the
                            // up column equals 2.
                            sbyte id_fw_app = -1;
                            sbyte id_fw_app_dev = -1;
                            byte ss_fw = 0;
                            byte ss_fw_dev = 0;

                            bool sended_cfg = false;

                            DateTime? dt_cfg_created = null;
                            DateTime? dt_cfg_sended = null;
                            DateTime? dt_last_connected = null;
                            DateTime? dt_first_connected = null;

                            MCKCfgSchedule schedule = null;

                            Registrator.RgPassport pas = default(Registrator.RgPassport);
                            pas.Default();
                            // Starts at -1, so registrators without a rg_service_base row, where
                            // the LEFT JOIN yields null, keep -1. SynchRgPas reads -1 as a request
                            // to delete that row, which is then a no-op.
                            pas.ArcServiceStorageDuration = -1;
                            pas.DbCntResultStorageDuration = -1;

                            // Columns are matched by name, not by position, so the SQL Server
                            // query and the PostgreSQL function may return them in any order or
                            // leave some out. Each column is parsed inside its own try, so one bad
                            // value is logged and the rest of the row is still filled.
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                try
                                {
                                    string nam = reader.GetName(i);
                                    if (nam.Equals("uin"))
                                        pas.uid = reader.GetString(i);
                                    else if (nam.Equals("imei") && !reader.IsDBNull(i))
                                        pas.imei = reader.GetString(i);
                                    else if (nam.Equals("imsi1") && !reader.IsDBNull(i))
                                        pas.imsi1 = reader.GetString(i);
                                    else if (nam.Equals("imsi2") && !reader.IsDBNull(i))
                                        pas.imsi2 = reader.GetString(i);
                                    else if (nam.Equals("group_name") && !reader.IsDBNull(i))
                                        pas.group = reader.GetString(i);
                                    else if (nam.Equals("name") && !reader.IsDBNull(i))
                                        pas.name = reader.GetString(i);
                                    else if (nam.Equals("depiction") && !reader.IsDBNull(i))
                                        pas.depiction = reader.GetString(i);
                                    else if (nam.Equals("active") && !reader.IsDBNull(i))
                                    {
                                        // On SQL Server the value is read with GetValue and its
                                        // text taken; on PostgreSQL it is read with GetString.
                                        // Either text is lowercased, and only 1 or true gives
                                        // active 1.
                                        String active = MSSqlServer ? reader.GetValue(i).ToString().ToLower() : reader.GetString(i).ToLower();
                                        pas.active = (byte)((active.Equals("1") || active.Equals("true")) ? 1 : 0);
                                    }
                                    else if (nam.Equals("constructive") && !reader.IsDBNull(i))
                                        pas.constructive = (byte)(MSSqlServer ? reader.GetByte(i) : reader.GetInt16(i));
                                    else if (nam.Equals("dt_last_replacement") && !reader.IsDBNull(i))
                                        pas.dt_last_rep = Date.Parse(reader.GetValue(i).ToString());
                                    else if (nam.Equals("dt_next_replacement") && !reader.IsDBNull(i))
                                        pas.dt_next_rep = Date.Parse(reader.GetValue(i).ToString());
                                    else if (nam.Equals("gps_e") && !reader.IsDBNull(i))
                                        pas.gps_e = reader.GetInt32(i);
                                    else if (nam.Equals("gps_n") && !reader.IsDBNull(i))
                                        pas.gps_n = reader.GetInt32(i);
                                    else if (nam.Equals("ss") && !reader.IsDBNull(i))
                                        ss_fw = (byte)(MSSqlServer ? reader.GetByte(i) : reader.GetInt16(i));
                                    else if (nam.Equals("n") && !reader.IsDBNull(i))
                                        id_fw_app = (sbyte)(MSSqlServer ? reader.GetByte(i) : reader.GetInt16(i));
                                    else if (nam.Equals("ss_dev") && !reader.IsDBNull(i))
                                        ss_fw_dev = (byte)(MSSqlServer ? reader.GetByte(i) : reader.GetInt16(i));
                                    else if (nam.Equals("n_dev") && !reader.IsDBNull(i))
                                        id_fw_app_dev = (sbyte)(MSSqlServer ? reader.GetByte(i) : reader.GetInt16(i));
                                    else if (nam.Equals("up") && !reader.IsDBNull(i))
                                        sended_cfg = (MSSqlServer ? reader.GetByte(i) : reader.GetInt16(i)) == 2;
                                    else if (nam.Equals("dt") && !reader.IsDBNull(i)) // дата создания конфигурации
                                        dt_cfg_created = reader.GetDateTime(i);
                                    else if (nam.Equals("dt_up") && !reader.IsDBNull(i)) // дата загрузки конфигурации
                                        dt_cfg_sended = reader.GetDateTime(i);
                                    else if (nam.ToLower().Equals("dtlastconnected") && !reader.IsDBNull(i)) // необходимо для расчета "Дней вне работы"
                                        dt_last_connected = reader.GetDateTime(i);
                                    else if (nam.ToLower().Equals("dtfirstconnected") && !reader.IsDBNull(i)) // необходимо для расчета "Дней вне работы"
                                        dt_first_connected = reader.GetDateTime(i);
                                    else if (nam.ToLower().Equals("arcschedule_type") && !reader.IsDBNull(i))
                                    {
                                        // The schedule object is created only when at least one
                                        // arcSchedule column is non-null. A registrator without
                                        // schedule data therefore passes null to ScheduleSettings
                                        // below.
                                        if (schedule == null) schedule = new MCKCfgSchedule();
                                        schedule.type = byte.Parse(reader.GetString(i));
                                    }
                                    else if (nam.ToLower().Equals("arcschedule_period") && !reader.IsDBNull(i))
                                    {
                                        if (schedule == null) schedule = new MCKCfgSchedule();
                                        schedule.period = ushort.Parse(reader.GetString(i));
                                    }
                                    else if (nam.ToLower().Equals("arcschedule_day") && !reader.IsDBNull(i))
                                    {
                                        if (schedule == null) schedule = new MCKCfgSchedule();
                                        schedule.day = byte.Parse(reader.GetString(i));
                                    }
                                    else if (nam.ToLower().Equals("arcschedule_weekday") && !reader.IsDBNull(i))
                                    {
                                        if (schedule == null) schedule = new MCKCfgSchedule();
                                        schedule.weekday = byte.Parse(reader.GetString(i));
                                    }
                                    else if (nam.ToLower().Equals("arcschedule_time") && !reader.IsDBNull(i))
                                    {
                                        if (schedule == null) schedule = new MCKCfgSchedule();
                                        schedule.time = ushort.Parse(reader.GetString(i));
                                    }
                                    else if (nam.ToLower().Equals("typearcservice") && !reader.IsDBNull(i))
                                    {
                                        pas.ArcServiceStorageDuration = reader.GetInt32(i);
                                    }
                                    else if (nam.ToLower().Equals("dbcntresult") && !reader.IsDBNull(i))
                                    {
                                        pas.DbCntResultStorageDuration = reader.GetInt32(i);
                                    }
                                }
                                catch (System.Exception e)
                                {
                                    WriteToConsole(e);
                                }
                            }

                            // An empty or missing group name is replaced by the default group, so
                            // every registrator lands in some group.
                            if (string.IsNullOrEmpty(pas.group))
                            {
                                pas.group = "Общая группа";
                            }

                            // dtNextConnected and LastPeriod are derived from this row's schedule.
                            // AllowMap is true only when both GPS coordinates are present. IdSdev
                            // comes from the last uploaded configuration's sub-version (ss_dev),
                            // and IdScfg from the latest configuration's sub-version (ss).
                            var rg = new Registrator(pas, RemoteCfgTemplateTypeDevice.None, null) 
                            { 
                                dtCfgCreated = dt_cfg_created, 
                                dtCfgSended = dt_cfg_sended,
                                dtLastConnected = dt_last_connected,
                                dtFirstConnected = dt_first_connected,
                                dtNextConnected = ScheduleSettings.GetNextConnectedTime(schedule),
                                LastPeriod = ScheduleSettings.GetLastPeriod(schedule),
                                SendedCfg = sended_cfg, 
                                AllowMap = pas.gps_e != null && pas.gps_n != null, 
                                IdSdev = GlobalParam.GetActualFwName(pas.uid, ss_fw_dev),
                                IdScfg = GlobalParam.GetActualFwName(pas.uid, ss_fw),
                                IdNdev = id_fw_app_dev,
                                IdNcfg = id_fw_app
                            };
                            // Only registrators listed in rg_stat_value get a value here; the
                            // others keep the value Registrator starts with.
                            if (dictDayOutOfWork.Count>0 && dictDayOutOfWork.ContainsKey(pas.uid))
                            {
                                rg.DaysOutOfWork = dictDayOutOfWork[pas.uid];
                            }
                            // Counts whole days since the first received packet, truncated by the
                            // int cast; a first packet 10.9 days ago gives 10.
                            if (rg.dtFirstConnected != null)
                            {
                                rg.DaysInWork = (int)(DateTime.Now - ((DateTime)rg.dtFirstConnected)).TotalDays;
                            }

                            // Estimates missed sessions by dividing the minutes since the last
                            // packet by LastPeriod; 125 minutes with LastPeriod 60 gives 2.
                            // Periods of 0 or 1 are skipped, which also rules out dividing by
                            // zero.
                            if (rg.dtLastConnected != null && rg.LastPeriod != null && rg.LastPeriod > 1)
                            {
                                rg.CountLostConnect = (int)((DateTime.Now - (DateTime)rg.dtLastConnected).TotalMinutes/(double)rg.LastPeriod);
                            }

                            list.Add(rg);
                            schedule = null;
                        }

                        reader.Close();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A failure in the shared steps (days out of work, configuration reload or the
                // main query) is logged, and the registrators read so far are still returned. Only
                // a failed open returns null.
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }
            return list.ToArray();
        }

        public Registrator.RgConnector[] GetRgConnectors(string uin)
        {
            // Returns every rg_connector row of one registrator ordered by connector number, or
            // null if the connection cannot be opened. On a query error, the connectors read so
            // far are returned. Only the two date columns are checked for null.
            if (!OpenConnection()) return null;

            List<Registrator.RgConnector> rgCons = new List<Registrator.RgConnector>();

            try
            {
                string queryString;

                // withNolockVar is empty on PostgreSQL, so the same text serves both dialects.
                queryString = string.Format("SELECT * FROM rg_connector {0} WHERE uin='{1}' ORDER BY connector", withNolockVar, EscapeSql(uin));

                OdbcCommand cmd = new OdbcCommand(queryString, mOdbcConnection);
                OdbcDataReader reader = cmd.ExecuteReader();
                for (int j = 0; reader.Read(); j++)
                {
                    Registrator.RgConnector con = default(Registrator.RgConnector);
                    for (int i = 0; i < reader.FieldCount; i++)
                        switch (reader.GetName(i))
                        {
                            case "connector":
                                // SQL Server returns tinyint columns through GetByte. PostgreSQL
                                // has no one-byte integer type, so it is read with GetInt16. Both
                                // are then cast to byte; the same pattern recurs throughout this
                                // class.
                                con.connector = (byte)(MSSqlServer ? reader.GetByte(i) : reader.GetInt16(i));
                                break;
                            case "channel_name":
                                con.channel_name = reader.GetString(i);
                                break;
                            case "equipment_name":
                                con.equipment_name = reader.GetString(i);
                                break;
                            case "manufacture_number":
                                con.manufacture_number = reader.GetString(i);
                                break;
                            case "info":
                                con.info = reader.GetString(i);
                                break;
                            case "dt_installation":
                                if (!reader.IsDBNull(i)) con.dt_installation = Date.Parse(reader.GetValue(i).ToString());
                                break;
                            case "dt_checkup":
                                if (!reader.IsDBNull(i)) con.dt_checkup = Date.Parse(reader.GetValue(i).ToString());
                                break;
                            case "note":
                                con.note = reader.GetString(i);
                                break;
                        }
                    rgCons.Add(con);
                }

                reader.Close();

            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }

            return rgCons.ToArray();
        }

        public RgConfig GetRgConfig(string uin, int cfg_id = -1)
        {
            // Loads a full configuration into a new RgConfig. With cfg_id -1, it first looks up
            // the highest rg_config_base id for the uin and returns null if there is none; that
            // early return still passes through finally and releases the connection. A later
            // failure is logged and returns either null or the partly filled object, depending on
            // how far reading got.
            if (!OpenConnection()) return null;

            RgConfig rgCfg = null;

            try
            {
                string queryString;
                OdbcDataReader reader;

                if (cfg_id == -1)
                {
                    queryString = MSSqlServer ?
                        string.Format("SELECT TOP(1) id FROM rg_config_base {0} WHERE uin='{1}' ORDER BY id DESC", withNolockVar, EscapeSql(uin)) :
                        string.Format("SELECT id FROM rg_config_base WHERE uin='{0}' ORDER BY id DESC limit 1", EscapeSql(uin));
                    reader = new OdbcCommand(queryString, mOdbcConnection).ExecuteReader();
                    cfg_id = reader.Read() ? reader.GetInt32(0) : -1;
                    reader.Close();

                    if (cfg_id == -1) return null;
                }

                // SELECT * relies on rg_config_dict returning cfg_id, name and value in that
                // order, because name and value are read from positions 1 and 2.
                queryString = string.Format("SELECT * FROM rg_config_dict {0} WHERE cfg_id={1}", withNolockVar, cfg_id);
                reader = new OdbcCommand(queryString, mOdbcConnection).ExecuteReader();
                // The first three characters of the uin are parsed as a hexadecimal ushort and the
                // next two as a hexadecimal byte. For a uin starting 0A1FF, uid_1 is 0x0A1 = 161
                // and uid_2 is 0xFF = 255. A shorter uin or one with non-hex characters throws,
                // and the error is logged.
                ushort uid_1 = ushort.Parse(uin.Substring(0, 3), NumberStyles.AllowHexSpecifier);
                byte uid_2 = byte.Parse(uin.Substring(3, 2), NumberStyles.AllowHexSpecifier);
                rgCfg = new RgConfig(uid_1, uid_2, false);
                while (reader.Read())
                {
                    string name = reader.GetString(1);
                    string value = reader.GetString(2);
                    rgCfg[name] = value;
                }

                reader.Close();
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }

            return rgCfg;
        }

        /// <summary>
        /// On PostgreSQL it returns 256 without touching the database. On SQL Server it asks
        /// COL_LENGTH for the Name column of rg_passport and returns null if the query or the
        /// parsing fails; SynchRgPas then keeps its current limit.
        /// </summary>
        public int? GetPassportNameMaxLength()
        {
            // получает длину для MSSQL
            if (!MSSqlServer) return 256;

            if (!OpenConnection()) return null;

            int? length = null;
            try
            {
                // The three-part table name uses the database of the currently open connection.
                string queryString = string.Format("SELECT COL_LENGTH('[{0}].[dbo].[rg_passport]', 'Name')", mOdbcConnection.Database);
                OdbcCommand cmd = new OdbcCommand(queryString, mOdbcConnection);
                OdbcDataReader reader = cmd.ExecuteReader();
                reader.Read();
                length = int.Parse(reader.GetString(0));
                reader.Close();
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }

            return length;
        }

        /// <summary>
        /// SQL Server upsert by uin: it inserts the passport when no row exists and updates it
        /// otherwise. Text columns use N literals to keep Unicode names, and {6} and {7} receive
        /// either null or an ODBC timestamp escape.
        /// </summary>
        const string queryStringUpdatePassportFmt = @"IF NOT EXISTS (SELECT * FROM rg_passport WHERE uin='{0}')
	                    INSERT INTO rg_passport (uin, name, group_name, depiction, active, constructive,
		                    dt_last_replacement, dt_next_replacement, gps_e, gps_n) 
                            VALUES ('{0}', N'{1}', N'{2}', N'{3}', {4}, {5}, {6}, {7}, {8}, {9});
                    ELSE
	                    UPDATE rg_passport SET name=N'{1}', group_name=N'{2}',  depiction=N'{3}',  active={4}, constructive={5},
		                    dt_last_replacement={6}, dt_next_replacement={7}, gps_e={8}, gps_n={9} WHERE uin='{0}'";

        /// <summary>
        /// PostgreSQL upsert with ON CONFLICT (uin), so rg_passport needs a unique constraint or
        /// index on uin. active is cast to bit from the number passed in.
        /// </summary>
        const string queryStringUpdatePassportFmtPostgreSQL = @"
INSERT INTO rg_passport (uin, name, group_name, depiction, active, constructive,
		                    dt_last_replacement, dt_next_replacement, gps_e, gps_n) 
                            VALUES ('{0}', '{1}', '{2}', '{3}', {4}::bit, {5}, {6}, {7}, {8}, {9})
	ON CONFLICT (uin)
    DO UPDATE
        set name=EXCLUDED.name, group_name=EXCLUDED.group_name, 
depiction=EXCLUDED.depiction, active=EXCLUDED.active, constructive=EXCLUDED.constructive,
dt_last_replacement=EXCLUDED.dt_last_replacement, dt_next_replacement=EXCLUDED.dt_next_replacement, gps_e=EXCLUDED.gps_e, gps_n=EXCLUDED.gps_n
	WHERE rg_passport.uin = EXCLUDED.uin";


        /// <summary>
        /// Upserts one storage-duration value per uin and param_id. SynchRgPas uses param_id 0 for
        /// ArcServiceStorageDuration and 1 for DbCntResultStorageDuration, matching the rsb and
        /// rsb1 joins of the registrator query.
        /// </summary>
        const string queryStringUpdateServiceBaseFmtMSSQL = @"IF NOT EXISTS (SELECT * FROM rg_service_base WHERE uin='{0}' AND param_id={1})
	                    INSERT INTO rg_service_base (uin, param_id, value) 
                            VALUES ('{0}', {1}, {2});
                    ELSE
	                    UPDATE rg_service_base SET value={2} WHERE uin='{0}' AND param_id={1}";

        const string queryStringUpdateServiceBaseFmtPostgreSQL = @"
INSERT INTO rg_service_base (uin, param_id, value) 
                            VALUES ('{0}', {1}, {2})
	ON CONFLICT (uin, param_id)
    DO UPDATE
        set value=EXCLUDED.value
	WHERE rg_service_base.uin = EXCLUDED.uin AND rg_service_base.param_id = EXCLUDED.param_id";

        /// <summary>
        /// Removes a per-registrator storage value, after which GetRg reads -1 for it again.
        /// </summary>
        const string queryStringRemoveServiceBaseFmt = "DELETE FROM rg_service_base WHERE uin='{0}' AND param_id={1}";

        /// <summary>
        /// Name of the service_config row that holds the administrator mail list, read by
        /// GetAdminMails and written by SetAdminMails.
        /// </summary>
        const string adminMails = "LoggerServiceAdminMails";

        /// <summary>
        /// SQL Server upsert of one service_config entry by name; the value placed into {1} must
        /// already be escaped.
        /// </summary>
        const string queryStrServiceConfigFmt = @"IF NOT EXISTS(SELECT * FROM [dbo].[service_config] WHERE name = N'{0}')
    INSERT INTO [dbo].[service_config](name, value) VALUES(N'{0}', N'{1}');
ELSE
  UPDATE [dbo].[service_config] SET value = N'{1}' WHERE name = N'{0}';";

        const string queryStrServiceConfigFmtPostgreSQL = @"INSERT INTO service_config(name, value) VALUES('{0}', '{1}')
ON CONFLICT(name)
DO UPDATE
set value = EXCLUDED.value
WHERE service_config.name = EXCLUDED.name";

        /// <summary>
        /// Saves a passport and its two storage-duration values, returning an empty string on
        /// success or the exception message. Each storage value follows the same rule: -2 leaves
        /// rg_service_base untouched, -1 deletes the row and any other number upserts it. The
        /// statements run one after another without a transaction, so a failure leaves the earlier
        /// statements applied.
        /// </summary>
        public string SynchRgPas(Registrator.RgPassport rgPas)
        {
            // The length lookup opens and closes its own connection before this method opens one,
            // and it runs only on the first call.
            if (!passportNameMaxLengthGetted)
            {
                var len = GetPassportNameMaxLength();
                if (len.HasValue)
                {
                    PassportNameMaxLength = len.Value;
                }
                passportNameMaxLengthGetted = true;
            }

            if (!OpenConnection()) return "Can't open connection to data base";
            try
            {
                // Overlong names are truncated rather than rejected; with the default limit of 32,
                // a 40-character name keeps its first 32 characters.
                string name2 = (rgPas.name.Length > PassportNameMaxLength) ? rgPas.name.Substring(0, PassportNameMaxLength) : rgPas.name;

                string queryString = MSSqlServer ? queryStringUpdatePassportFmt : queryStringUpdatePassportFmtPostgreSQL;

                // Dates are written as midnight of their day: an ODBC timestamp escape on SQL
                // Server, a quoted literal on PostgreSQL. Missing dates and coordinates become SQL
                // null, and active and constructive are written as plain numbers.
                queryString = string.Format(queryString, EscapeSql(rgPas.uid), EscapeSql(name2), EscapeSql(rgPas.group), EscapeSql(rgPas.depiction),
                    rgPas.active, rgPas.constructive,
                    rgPas.dt_last_rep == null ? "null" : MSSqlServer ? string.Format("{{ts '{0:yyyy-MM-dd}  00:00:00'}}", rgPas.dt_last_rep) : string.Format("'{0:yyyy-MM-dd}  00:00:00'", rgPas.dt_last_rep),
                    rgPas.dt_next_rep == null ? "null" : MSSqlServer ? string.Format("{{ts '{0:yyyy-MM-dd}  00:00:00'}}", rgPas.dt_next_rep) : string.Format("'{0:yyyy-MM-dd}  00:00:00'", rgPas.dt_next_rep),
                     rgPas.gps_e == null ? "null" : rgPas.gps_e.ToString(), rgPas.gps_n == null ? "null" : rgPas.gps_n.ToString());

                OdbcCommand cmd = new OdbcCommand(queryString, mOdbcConnection);
                cmd.ExecuteNonQuery();

                // ArcServiceStorageDuration
                if (rgPas.ArcServiceStorageDuration != -2)
                {
                    if (rgPas.ArcServiceStorageDuration != -1)
                    {
                        queryString = MSSqlServer ? queryStringUpdateServiceBaseFmtMSSQL : queryStringUpdateServiceBaseFmtPostgreSQL;
                        queryString = string.Format(queryString, EscapeSql(rgPas.uid), 0, rgPas.ArcServiceStorageDuration);
                        cmd = new OdbcCommand(queryString, mOdbcConnection);
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        queryString = string.Format(queryStringRemoveServiceBaseFmt, EscapeSql(rgPas.uid), 0);
                        cmd = new OdbcCommand(queryString, mOdbcConnection);
                        cmd.ExecuteNonQuery();
                    }
                }

                // DbCntResultStorageDuration
                if (rgPas.DbCntResultStorageDuration != -2)
                {
                    if (rgPas.DbCntResultStorageDuration != -1)
                    {
                        queryString = MSSqlServer ? queryStringUpdateServiceBaseFmtMSSQL : queryStringUpdateServiceBaseFmtPostgreSQL;
                        queryString = string.Format(queryString, EscapeSql(rgPas.uid), 1, rgPas.DbCntResultStorageDuration);
                        cmd = new OdbcCommand(queryString, mOdbcConnection);
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        queryString = string.Format(queryStringRemoveServiceBaseFmt, EscapeSql(rgPas.uid), 1);
                        cmd = new OdbcCommand(queryString, mOdbcConnection);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
                return ex.Message;
            }
            finally
            {
                CloseConnection();
            }
            return "";
        }

        const string queryStringUpdateConnectorFmt = @"IF NOT EXISTS (SELECT * FROM rg_connector WHERE uin='{0}' AND connector={1})
	                    INSERT INTO rg_connector (uin, connector, channel_name, equipment_name, 
		                    manufacture_number, info, dt_installation, dt_checkup, note) 
		                    VALUES ('{0}', {1}, N'{2}', N'{3}', N'{4}', N'{5}', {6}, {7}, N'{8}');
                    ELSE
	                    UPDATE rg_connector SET channel_name=N'{2}', equipment_name=N'{3}', 
		                    manufacture_number=N'{4}', info=N'{5}', dt_installation={6}, dt_checkup={7}, note=N'{8}' 
		                    WHERE uin='{0}' AND connector={1};";

        const string queryStringUpdateConnectorFmtPostgreSQL = @"
INSERT INTO rg_connector (uin, connector, channel_name, equipment_name, 
manufacture_number, info, dt_installation, dt_checkup, note) 
VALUES ('{0}', {1}, '{2}', '{3}', '{4}', '{5}', {6}, {7}, '{8}')
ON CONFLICT(uin, connector)
DO UPDATE
set channel_name = EXCLUDED.channel_name, equipment_name = EXCLUDED.equipment_name, 
manufacture_number = EXCLUDED.manufacture_number, info = EXCLUDED.info, 
dt_installation = EXCLUDED.dt_installation, dt_checkup = EXCLUDED.dt_checkup, note = EXCLUDED.note
WHERE rg_connector.uin = EXCLUDED.uin and rg_connector.connector=EXCLUDED.connector";

        public string SynchRgCon(string uid, Registrator.RgConnector[] rgCon)
        {
            // A null array throws ArgumentNullException before any connection is opened.
            if (rgCon == null) throw new ArgumentNullException();
            if (!OpenConnection()) return "Can't open connection to data base";
            try
            {
                // Each connector is upserted by (uin, connector) with its own statement and
                // without a transaction. The first failure stops the loop, keeps the connectors
                // already written and returns the exception message. An empty string means every
                // element was saved, which includes an empty array.
                string queryStr2 = MSSqlServer? queryStringUpdateConnectorFmt: queryStringUpdateConnectorFmtPostgreSQL;

                for (int j = 0; j < rgCon.Length; j++)
                {
                    string queryString = string.Format(queryStr2, EscapeSql(uid), rgCon[j].connector,
                        EscapeSql(rgCon[j].channel_name), EscapeSql(rgCon[j].equipment_name), EscapeSql(rgCon[j].manufacture_number), EscapeSql(rgCon[j].info),
                        rgCon[j].dt_installation == null ? "null" : MSSqlServer ? string.Format("{{ts '{0:yyyy-MM-dd} 00:00:00'}}", rgCon[j].dt_installation) : string.Format("'{0:yyyy-MM-dd} 00:00:00'",rgCon[j].dt_installation), 
                        rgCon[j].dt_checkup == null ? "null" : MSSqlServer? string.Format("{{ts '{0:yyyy-MM-dd}  00:00:00'}}", rgCon[j].dt_checkup): string.Format("'{0:yyyy-MM-dd}  00:00:00'", rgCon[j].dt_checkup), EscapeSql(rgCon[j].note));

                    OdbcCommand cmd = new OdbcCommand(queryString, mOdbcConnection);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
                return ex.Message;
            }
            finally
            {
                CloseConnection();
            }
            return "";
        }

        /// <summary>
        /// Builds one SQL Server batch with an IF NOT EXISTS insert-or-update per dictionary entry,
        /// which SaveSettServiceData runs as a single command. An empty dictionary yields no
        /// statements.
        /// </summary>
        public static string update_service_config_MSSQL(Dictionary<string, string> dict)
        {
            var sb = new StringBuilder();
            foreach (var d in dict)
            {
                sb.AppendLine(string.Format(
@"IF NOT EXISTS(SELECT * FROM service_config WHERE name = '{0}')
  INSERT INTO service_config (name, value) VALUES('{0}', '{1}');
 ELSE
  UPDATE service_config SET value = '{1}' WHERE name = '{0}';", EscapeSql(d.Key), EscapeSql(d.Value)));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds one PostgreSQL statement that unnests an array of (name, value) tuples cast to
        /// key_value_str_type and upserts them all by name. For {a=1, b=2} the array text is
        /// ARRAY[('a','1'),('b','2')]::key_value_str_type[]; the composite type must exist in the
        /// database.
        /// </summary>
        public static string update_service_config_PGSQL(Dictionary<string, string> dict)
        {
            var arr = string.Format("ARRAY[{0}]::key_value_str_type[]", string.Join(",", dict.Select(x=>string.Format("('{0}','{1}')", EscapeSql(x.Key), EscapeSql(x.Value)))));

            var query = "insert into service_config as t (name, value)\r\nselect  u.name, u.value from unnest("+arr+") AS u\r\n    on conflict(name)\r\n    do update\r\n        set value = EXCLUDED.value\r\n        where t.name = EXCLUDED.name;";

            return query;
        }

        public string SynchRgCfg(string uid, byte ss_fw, int n, DateTime dt, int up, RgConfig rgCfg)
        {
            // Stores a new configuration version in one transaction: a header row in
            // rg_config_base, then every parameter row in rg_config_dict under the new id. It
            // returns an empty string after the commit, or the exception message after a rollback
            // attempt whose own failure is ignored. An empty uid or a null rgCfg throws
            // ArgumentException before the connection is opened.
            if (string.IsNullOrEmpty(uid) || rgCfg == null) throw new ArgumentException();
            if (!OpenConnection()) return "Can't open connection to data base";
            OdbcTransaction myTrans = mOdbcConnection.BeginTransaction();
            try
            {
                // Set the Transaction property of the command to the 
                // new Odbc transaction.
                OdbcCommand myCommand = mOdbcConnection.CreateCommand();
                myCommand.Transaction = myTrans;

                // Execute non-query with an Odbc connection 
                string queryString = string.Format(@"INSERT INTO rg_config_base (uin, ss, n, dt, up) VALUES 
                        ('{0}', {1}, {2}, {3}, {4});",
                        EscapeSql(uid), ss_fw, n, MSSqlServer ? string.Format("{{ts '{0:yyyy-MM-dd HH:mm:ss}'}}", dt) : string.Format("'{0:yyyy-MM-dd HH:mm:ss}'", dt), up);
                myCommand.CommandText = queryString;
                myCommand.ExecuteNonQuery();

                // id from last inserted request
                queryString = string.Format("SELECT id FROM rg_config_base WHERE uin='{0}' AND ss={1} AND n={2} AND dt={3}",
                        EscapeSql(uid), ss_fw, n, MSSqlServer ? string.Format("{{ts '{0:yyyy-MM-dd HH:mm:ss}'}}", dt) : string.Format("'{0:yyyy-MM-dd HH:mm:ss}'", dt));
                // The new id is found by matching uin, ss, n and dt to the second, so these four
                // values must identify the row just inserted. The first matching row returned is
                // used.
                myCommand.CommandText = queryString;
                int id = -1;
                int count= 0;
                // Polls up to 10 times, sleeping 500 ms before each retry, so it waits at most
                // about 4.5 seconds. If the row never appears, the method throws and the header
                // insert is rolled back.
                do
                {
                    if (count > 0)
                    {
                        Thread.Sleep(500);
                    }
                    count++;

                    var reader = myCommand.ExecuteReader();
                    id = reader.Read() ? reader.GetInt32(0) : -1;
                    reader.Close();
                } while (id == -1 && count<10);

                if (id == -1)
                {
                    throw new Exception("Ошибка сохранения конфигурации!");
                }


                // All parameter rows go out as one dialect-specific multi-statement command built
                // from the filtered parameter list.
                queryString = MSSqlServer? GetRgCfgParam(uid, rgCfg, id, ss_fw): GetRgCfgParamPostgreSQL(uid, rgCfg, id, ss_fw);
                myCommand.CommandText = queryString;
                myCommand.ExecuteNonQuery();

                // Commit the transaction.
                myCommand.Transaction.Commit();
            }
            catch (OdbcException ex)
            {
                // Roll back the transaction; the caller shows the returned message.
                try
                {
                    myTrans.Rollback();    // некоторые драйвера ODBC для PostgreSQL - не поддерживают этой функции
                }
                catch
                {
                }
                return ex.Message;
            }
            catch (Exception ex2)
            {
                // Roll back the transaction; the caller shows the returned message.
                try
                {
                    myTrans.Rollback();
                }
                catch
                {
                }
                return ex2.Message;
            }
            finally
            {
                CloseConnection();
            }

            return "";
        }

        /// <summary>
        /// Builds a T-SQL batch that stages parameter rows in table variables and copies them into
        /// rg_config_dict under cfg_id. A new table variable starts after every 901 rows, because
        /// the counter is checked before each row and fires once it exceeds 900. That keeps each
        /// VALUES list under SQL Server's limit of 1000 rows per table value constructor. Each
        /// chunk needs a new numbered name, since a variable cannot be declared twice in one batch.
        /// For 2000 parameters the chunks hold 901, 901 and 198 rows.
        /// </summary>
        private string GetRgCfgParam(string uid, RgConfig rgCfg, int cfg_id, byte ss_fw)
        {
            int curInsertIdx = 0;
            StringBuilder queryString = new StringBuilder();
            queryString.Append(string.Format(" declare @ParametersCfg_{0} table (name nvarchar(32), value nvarchar(256)) INSERT INTO @ParametersCfg_{0} values ", curInsertIdx));
            bool first9 = false;
            int cnt9 = 0;
            
            string[] paramList = GetRgCfgParamList(uid, rgCfg, ss_fw);

            foreach (string nam in paramList)
            {
                if (cnt9 > 900)
                {
                    queryString.Append(string.Format(
                    @" INSERT INTO rg_config_dict SELECT {0}, tt.name, tt.value from @ParametersCfg_{1} tt ", cfg_id, curInsertIdx));
                    curInsertIdx++;
                    queryString.Append(string.Format(" declare @ParametersCfg_{0} table (name nvarchar(32), value nvarchar(256)) INSERT INTO @ParametersCfg_{0} values ", curInsertIdx));
                    first9 = false;
                    cnt9 = 0;
                }

                String val = rgCfg[nam];
                // Single quotes in values are doubled for the SQL literal. Values use an N literal
                // to keep Unicode text, while names are inserted as they are.
                if (val != null && val.IndexOf("'") > -1)
                {
                    val = val.Replace("'", "'").Replace("'", "''");
                }
                queryString.Append(string.Format("{0}('{1}',N'{2}')", first9 ? "," : "", nam, val));
                cnt9++;
                first9 = true;
            }
            // When the first two discrete outputs are enabled, dscOut[0] is stored as
            // dsc[15].enabled and dscOut[1] as dsc[14].enabled, both with the value True, and they
            // are appended to the last chunk.
            if (rgCfg.dscOut[0].enabled)
            {
                queryString.Append(string.Format("{0}('dsc[15].enabled','True')", first9 ? "," : " "));
            }
            if (rgCfg.dscOut[1].enabled)
            {
                queryString.Append(string.Format("{0}('dsc[14].enabled','True')", first9 ? "," : " "));
            }
            // Closes the last chunk by copying its staged rows into rg_config_dict.
            queryString.Append(string.Format(" INSERT INTO rg_config_dict SELECT {0}, tt.name, tt.value from @ParametersCfg_{1} tt ", cfg_id, curInsertIdx));

            return queryString.ToString();
        }

        /// <summary>
        /// The PostgreSQL variant writes rows directly with multi-row INSERT statements. It starts
        /// a new statement after every 901 rows and separates statements with semicolons. Each row
        /// carries cfg_id as its first value, relying on rg_config_dict's column order of cfg_id,
        /// name, value.
        /// </summary>
        private string GetRgCfgParamPostgreSQL(string uid, RgConfig rgCfg, int cfg_id, byte ss_fw)
        {
            StringBuilder queryString = new StringBuilder();
            queryString.Append(string.Format(" INSERT INTO rg_config_dict values "));
            bool first9 = false;
            int cnt9 = 0;

            string[] paramList = GetRgCfgParamList(uid, rgCfg, ss_fw);

            foreach (string nam in paramList)
            {
                if (cnt9 > 900)
                {
                    queryString.Append(string.Format(";"));
                    queryString.Append(string.Format(" INSERT INTO rg_config_dict values "));
                    first9 = false;
                    cnt9 = 0;
                }

                String val = rgCfg[nam];
                if (val != null && val.IndexOf("'")>-1)
                {
                    val = val.Replace("'", "'").Replace("'", "''");
                }
                queryString.Append(string.Format("{0}({1},'{2}','{3}')", first9 ? "," : "", cfg_id, nam, val));
                cnt9++;
                first9 = true;
            }
            if (rgCfg.dscOut[0].enabled)
            {
                queryString.Append(string.Format("{0}({1},'dsc[15].enabled','True')", first9 ? "," : " ", cfg_id));
            }
            if (rgCfg.dscOut[1].enabled)
            {
                queryString.Append(string.Format("{0}({1},'dsc[14].enabled','True')", first9 ? "," : " ", cfg_id));
            }
            queryString.Append(";");

            return queryString.ToString();
        }

        private string[] GetRgCfgParamList(string uid, RgConfig rgCfg, byte ss_fw)
        {
            // Returns the names of the configuration parameters to save, dropping Modbus entries
            // that should not be stored. For a registrator that is not virtual, and whose uin and
            // firmware support neither Modbus nor sensors, every name starting with modbus is
            // dropped. Otherwise only the subtrees of disabled Modbus devices, and of disabled
            // measurements on enabled devices, are dropped.
            var fnams = rgCfg.GetParamList().ToList();
            var remove = new List<string>();

            // The firmware id is resolved from the uin and the firmware sub-version given to
            // SynchRgCfg.
            int fw = GlobalParam.GetActualFwId(uid, ss_fw);
                      
            // у невиртуального регистратора, прошивка которого не поддерживает ни Modbus, ни датчики - удаляет возможность настройки Modbus
            if (!RgConfig.IsVirtual(uid) 
                && !(RgConfig.IsModbus(uid) && GlobalParam.ModbusSupply(fw)) 
                && !(RgConfig.IsAAABB_xx6xx(uid) && GlobalParam.SensonSupply(fw)))
            {
                remove.AddRange(fnams.Where(x => x.StartsWith("modbus")).ToArray());
            }
            else
            {
                // если отключен - удалить параметрв modbus[x]
                for (int i = 0; i < rgCfg.modbus.Length; i++)
                {
                    if (!rgCfg.modbus[i].enabled)
                    {
                        // The prefix ends with the closing bracket, so disabling modbus[1] does
                        // not touch modbus[10]. A disabled device skips its measurement checks,
                        // because its whole prefix is already queued for removal.
                        remove.AddRange(fnams.Where(x => x.StartsWith($"modbus[{i}]")).ToArray());
                        continue;
                    }

                    // если отключен - удалить параметрв modbus[x].meas[y]
                    for (int j = 0; j < rgCfg.modbus[i].meas.Length; j++)
                    {
                        if (!rgCfg.modbus[i].meas[j].enabled)
                        {
                            remove.AddRange(fnams.Where(x => x.StartsWith($"modbus[{i}].meas[{j}]")).ToArray());
                        }
                    }
                }
            }

            // Removal waits until all scans are finished, so the list is never changed while LINQ
            // enumerates it. List.Remove drops one occurrence per queued name.
            foreach(var r in remove)
            {
                fnams.Remove(r);
            }

            string[] paramList = fnams.ToArray();
            return paramList;
        }

        public string AddRgToAccount(string uid, RgConfig rgCfg)
        {
            // An empty uid or a null rgCfg throws before the connection is opened.
            if (string.IsNullOrEmpty(uid) || rgCfg == null) throw new ArgumentException();
            if (!OpenConnection()) return "Can't open connection to data base";

            // The connection opened here is released by the dialect-specific method in its own
            // finally or catch blocks, so exactly one CloseConnection matches this open.
            return MSSqlServer? pp_auto_add_logger(uid, rgCfg.accounts): pp_auto_add_logger_PostgreSQL(uid, rgCfg.accounts);
        }

        public string pp_auto_add_logger(string uid, string accounts)
        {
            // Calls the pp_auto_add_logger stored procedure with the uin and the account list
            // inside a transaction. It must only run after an OpenConnection, because its finally
            // calls CloseConnection; AddRgToAccount provides that open.
            OdbcTransaction myTrans = mOdbcConnection.BeginTransaction();
            try
            {
                OdbcCommand myCommand = new OdbcCommand("{call pp_auto_add_logger(?,?)}", mOdbcConnection);
                myCommand.Transaction = myTrans;
                myCommand.CommandType = CommandType.StoredProcedure;

                // 2 парамтера,
                myCommand.Parameters.AddWithValue("@UIN", uid);
                myCommand.Parameters.AddWithValue("@USERS", accounts);
                myCommand.ExecuteNonQuery();
                myCommand.Transaction.Commit();
            }
            catch (Exception ex)
            {
                WriteToConsole(ex);
                try
                {
                    myTrans.Rollback();
                }
                catch
                {
                    // ignored
                }
                return ex.Message;
            }
            finally
            {
                CloseConnection();
            }

            return "";
        }

        public string pp_auto_add_logger_PostgreSQL(string uid, string accounts)
        {

            // установка ролей пользователей
            if (!OpenWebConnection()) return "Can't open connection to Web database";
            OdbcTransaction myTrans = mOdbcWebConnection.BeginTransaction();
            try
            {
                OdbcCommand myCommand = new OdbcCommand("select pp_auto_add_user_role(?,?);", mOdbcWebConnection);
                myCommand.Transaction = myTrans;
                myCommand.CommandType = CommandType.Text;

                // 2 парамтера,
                myCommand.Parameters.AddWithValue("tmp_uin", uid);
                myCommand.Parameters.AddWithValue("tmp_users", accounts);
                myCommand.ExecuteNonQuery();
                myCommand.Transaction.Commit();
            }
            catch (Exception ex)
            {
                try
                {
                    myTrans.Rollback();
                }
                catch
                {
                }
                CloseWebConnection();
                CloseConnection();
                return ex.Message;
            }


            var dict = new Dictionary<string, string>();

            try
            {
                // тут запрос webконнекшна дергать
                string queryString = "select * from get_all_users_roles();";

                OdbcCommand cmd = new OdbcCommand(queryString, mOdbcWebConnection);

                OdbcDataReader reader = cmd.ExecuteReader();
                while (reader.Read()) {
                    dict[reader.GetString(0)] = reader.GetString(1);
                }

                reader.Close();

            }
            catch (System.Exception ex)
            {
                CloseConnection();
                return ex.Message;
            }
            finally
            {
                CloseWebConnection();
            }

            // Accounts are split on commas, trimmed, and empty entries are dropped. Each account
            // then gets a role: the literal id (any case) maps to the uin, a known account to its
            // role from the web database, and an unknown account also to the uin. For "userA, id,
            // ,userB" with userA known as roleA, accs is [userA, id, userB] and roles is [roleA,
            // uin, uin].
            var accs = accounts.Split(',').Select(x => x.Trim()).Where(x=>x!="").ToList();
             
            var roles = new List<string>();
            foreach(var x in accs)
            {
                if (x.ToLower() == "id") roles.Add(uid);
                else roles.Add(dict.ContainsKey(x) ? dict[x] : uid);
            }

            try
            {
                // This last call runs without a transaction. Both lists are joined back with
                // commas and stay index-aligned, one role per account.
                OdbcCommand myCommand = new OdbcCommand("select pp_auto_add_logger(?,?,?);", mOdbcConnection);
                myCommand.CommandType = CommandType.Text;

                // 3 параметра
                myCommand.Parameters.AddWithValue("tmp_uin", uid);
                myCommand.Parameters.AddWithValue("tmp_users", string.Join(",", accs));
                myCommand.Parameters.AddWithValue("tmp_roles", string.Join(",", roles));
                myCommand.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                CloseConnection();
            }

            return "";
        }

        public string GetLastUploadedConfig(string uid, ref byte ss_fw, out RgConfig rgCfg)
        {
            // Finds the newest uploaded configuration (up=1) that is strictly older than the
            // newest configuration of this uin, that is, the last uploaded one apart from the
            // current version. The query returns only id and ss, so the dummy n passed below is
            // never written.
            string queryString = MSSqlServer ?
                string.Format(@"SELECT TOP(1) id, ss FROM rg_config_base  (NOLOCK)  WHERE up=1 AND uin='{0}' 
                        AND id<(SELECT MAX(id) FROM rg_config_base (NOLOCK)  WHERE uin='{0}') ORDER BY id DESC", EscapeSql(uid)) :
                string.Format(@"SELECT id, ss FROM rg_config_base  WHERE up=1 AND uin='{0}' 
                        AND id<(SELECT MAX(id) FROM rg_config_base WHERE uin='{0}') ORDER BY id DESC LIMIT 1", EscapeSql(uid));
            byte id = 0;
            return GetRgConfig(uid, queryString, ref ss_fw, ref id, out rgCfg);
        }

        public string GetLastChangedConfig(string uid, ref byte ss_fw, ref byte n, out RgConfig rgCfg)
        {
            // Finds the newest configuration whatever its upload state, and also returns its n
            // through the ref argument.
            string queryString = MSSqlServer ?
                string.Format("SELECT TOP(1) id, ss, n FROM rg_config_base (NOLOCK) WHERE uin='{0}' ORDER BY id DESC", EscapeSql(uid)) :
                string.Format("SELECT id, ss, n FROM rg_config_base WHERE uin='{0}' ORDER BY id DESC limit 1", EscapeSql(uid));
            return GetRgConfig(uid, queryString, ref ss_fw, ref n, out rgCfg);
        }

        public string GetRgConfig(string uid, string queryString, ref byte ss_fw, ref byte n, out RgConfig rgCfg)
        {
            // Runs a query that must return id and ss and may return n as a third column, then
            // loads that configuration through GetRgConfig(uid, id). The nested call opens the
            // connection again while this method holds it, which the counter turns into reuse of
            // the same link. When no row comes back, ss_fw becomes 0, rgCfg stays null and n is
            // unchanged. Apart from an empty uid or a failed open, it always returns an empty
            // string, so callers detect failure through a null rgCfg.
            rgCfg = null;
            if (string.IsNullOrEmpty(uid)) throw new ArgumentException();
            if (!OpenConnection())
            {
                return "Can't open connection to data base";
            }
            try
            {
                OdbcCommand myCommand = mOdbcConnection.CreateCommand();
                myCommand.CommandText = queryString;

                OdbcDataReader reader = myCommand.ExecuteReader();
                int id = reader.Read() ? reader.GetInt32(0) : -1;
                if (id == -1)
                {
                    ss_fw = 0;
                    reader.Close();
                    return "";
                }

                ss_fw = (byte)(MSSqlServer ? reader.GetByte(1) : reader.GetInt16(1));
                if (reader.FieldCount > 2)
                {
                    n = (byte)(MSSqlServer ? reader.GetByte(2) : reader.GetInt16(2));
                }
                reader.Close();

                rgCfg = GetRgConfig(uid, id);
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }
            return "";
        }

        public string GetLastConfig(string uid, ref byte ss, ref RgConfig rgCfg)
        {
            // Same query as GetLastUploadedConfig without table hints, returning ss and the
            // configuration directly. No row yields ss 0 and a null rgCfg, and errors are logged
            // while an empty string is returned.
            if (string.IsNullOrEmpty(uid)) throw new ArgumentException();
            if (!OpenConnection()) return "Can't open connection to data base";
            try
            {
                OdbcCommand myCommand = mOdbcConnection.CreateCommand();

                string queryString = MSSqlServer ?
                    string.Format(@"SELECT TOP(1) id, ss FROM rg_config_base WHERE up=1 AND uin='{0}' 
                        AND id<(SELECT MAX(id) FROM rg_config_base WHERE uin='{0}') ORDER BY id DESC", EscapeSql(uid)) :
                string.Format(@"SELECT id, ss FROM rg_config_base WHERE up=1 AND uin='{0}' 
                        AND id<(SELECT MAX(id) FROM rg_config_base WHERE uin='{0}') ORDER BY id DESC limit 1", EscapeSql(uid));
                myCommand.CommandText = queryString;

                OdbcDataReader reader = myCommand.ExecuteReader();
                int id = reader.Read() ? reader.GetInt32(0) : -1;
                if (id == -1)
                {
                    ss = 0;
                    rgCfg = null;
                    reader.Close();
                    return "";
                }

                ss = (byte)(MSSqlServer ? reader.GetByte(1) : reader.GetInt16(1));
                reader.Close();

                rgCfg = GetRgConfig(uid, id);
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }
            return "";
        }

        public bool UpdateRgPas(string uid, string param, string value)
        {
            // Sets one rg_passport column for a uin. param and value go into the statement as
            // given, so param must be a column name and value a complete SQL literal, quoted by
            // the caller for text; for example param active with value 1. Returns false if the
            // open or the statement fails.
            if (!OpenConnection()) return false;
            var res = true;
            try
            {
                string queryString = string.Format("UPDATE rg_passport SET {1}={2} WHERE uin='{0}'",
                    EscapeSql(uid), param, value);
                OdbcCommand cmd = new OdbcCommand(queryString, mOdbcConnection);
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
                res = false;
            }
            finally
            {
                CloseConnection();
            }
            return res;
        }

        public bool SetCfgUp(string uin, byte ss, byte n, int up)
        {
            // Sets the upload state and stamps dt_up with the current UTC time on every
            // configuration of the uin with this ss and n, which can be more than one row. Returns
            // false when the open or the update fails.
            if (!OpenConnection()) return false;
            try
            {
                string queryString = string.Format("UPDATE rg_config_base SET up={0}, dt_up= {4} WHERE uin='{1}' AND ss={2} AND n={3}",
                    up, EscapeSql(uin), ss, n, MSSqlServer ? string.Format("{{ts '{0:yyyy-MM-dd HH:mm:ss}'}}", DateTime.Now.ToUniversalTime()) : string.Format("'{0:yyyy-MM-dd HH:mm:ss}'", DateTime.Now.ToUniversalTime()));

                OdbcCommand myCommand = new OdbcCommand(queryString, mOdbcConnection);
                // Execute non-query with an Odbc connection 
                myCommand.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
                return false;
            }
            finally
            {
                CloseConnection();
            }

            return true;
        }

        /// <summary>
        /// Removes all data of a registrator, table by table in array order and passport last;
        /// DeleteRgDataInternal runs them inside one transaction.
        /// </summary>
        readonly string[] DeleteRgQueriesFmt = new string[]
        {
                "DELETE FROM rg_alarm WHERE uin = '{0}'",
                "DELETE FROM rg_sys_event WHERE uin = '{0}'",
                "DELETE FROM rg_cnt_value WHERE uin = '{0}'",
                "DELETE FROM rg_stat_value WHERE uin = '{0}'",
                "DELETE FROM rg_dsc_value WHERE uin = '{0}'",
                "DELETE FROM rg_packet_time WHERE uin = '{0}'",
                "DELETE FROM rg_passport WHERE uin = '{0}'"
        };

        /// <summary>
        /// The period variants delete alarms, events, counter values, discrete values and packet
        /// times whose timestamps fall in the inclusive range from start to end; packet times are
        /// filtered by dt_send. rg_stat_value is cleared completely whatever the period, and the
        /// passport is kept. The braces are doubled so that string.Format leaves the ODBC {ts ...}
        /// escape in place.
        /// </summary>
        readonly string[] DeleteRgDataPeriodQueriesFmt = new string[]
        {
                "DELETE FROM rg_alarm WHERE uin = '{0}' AND dt>={{ts '{1:yyyy-MM-dd HH:mm:ss}'}} AND dt<={{ts '{2:yyyy-MM-dd HH:mm:ss}'}}",
                "DELETE FROM rg_sys_event WHERE uin = '{0}' AND dt>={{ts '{1:yyyy-MM-dd HH:mm:ss}'}} AND dt<={{ts '{2:yyyy-MM-dd HH:mm:ss}'}}",
                "DELETE FROM rg_cnt_value WHERE uin = '{0}' AND dt>={{ts '{1:yyyy-MM-dd HH:mm:ss}'}} AND dt<={{ts '{2:yyyy-MM-dd HH:mm:ss}'}}",
                "DELETE FROM rg_stat_value WHERE uin = '{0}'",
                "DELETE FROM rg_dsc_value WHERE uin = '{0}' AND dt>={{ts '{1:yyyy-MM-dd HH:mm:ss}'}} AND dt<={{ts '{2:yyyy-MM-dd HH:mm:ss}'}}",
                "DELETE FROM rg_packet_time WHERE uin = '{0}'  AND dt_send>={{ts '{1:yyyy-MM-dd HH:mm:ss}'}} AND dt_send<={{ts '{2:yyyy-MM-dd HH:mm:ss}'}}"
        };

        /// <summary>
        /// The PostgreSQL text differs only in its quoted timestamp literals and trailing
        /// semicolons.
        /// </summary>
        readonly string[] DeleteRgDataPeriodQueriesFmtPostgreSQL = new string[]
        {
                "DELETE FROM rg_alarm WHERE uin = '{0}' AND dt>='{1:yyyy-MM-dd HH:mm:ss}' AND dt<= '{2:yyyy-MM-dd HH:mm:ss}';",
                "DELETE FROM rg_sys_event WHERE uin = '{0}' AND dt>='{1:yyyy-MM-dd HH:mm:ss}' AND dt<= '{2:yyyy-MM-dd HH:mm:ss}';",
                "DELETE FROM rg_cnt_value WHERE uin = '{0}' AND dt>='{1:yyyy-MM-dd HH:mm:ss}' AND dt<= '{2:yyyy-MM-dd HH:mm:ss}';",
                "DELETE FROM rg_stat_value WHERE uin = '{0}'",
                "DELETE FROM rg_dsc_value WHERE uin = '{0}' AND dt>='{1:yyyy-MM-dd HH:mm:ss}' AND dt<= '{2:yyyy-MM-dd HH:mm:ss}';",
                "DELETE FROM rg_packet_time WHERE uin = '{0}'  AND dt_send>='{1:yyyy-MM-dd HH:mm:ss}' AND dt_send<= '{2:yyyy-MM-dd HH:mm:ss}';"
        };

        public string DeleteRg(string uin)
        {
            // Returns an empty string on success or the error message from DeleteRgDataInternal.
            var queries = DeleteRgQueriesFmt.Select(x => string.Format(x, EscapeSql(uin))).ToArray();
            return DeleteRgDataInternal(queries);
        }

        public string DeleteRgDataPeriod(string uin, DateTime startDate, DateTime endDate)
        {
            // The templates format both dates to the second and include the end bound, so an end
            // of 23:59:59 covers the whole last day.
            var queries = MSSqlServer?
                DeleteRgDataPeriodQueriesFmt.Select(x => string.Format(x, EscapeSql(uin), startDate, endDate)).ToArray() :
                DeleteRgDataPeriodQueriesFmtPostgreSQL.Select(x => string.Format(x, EscapeSql(uin), startDate, endDate)).ToArray();

            return DeleteRgDataInternal(queries);
        }

        private string DeleteRgDataInternal(string[] queries)
        {
            // Runs every statement in one transaction with a five-minute timeout per statement, so
            // either all tables are cleaned or, after a rollback, none are. Returns an empty
            // string on success or the error message; a failed open returns a fixed message.
            if (!OpenConnection()) return "Can't open connection to data base";
            string reti = "";
            OdbcTransaction myTrans = mOdbcConnection.BeginTransaction();
            try
            {
                OdbcCommand myCommand = mOdbcConnection.CreateCommand();
                myCommand.Transaction = myTrans;
                myCommand.CommandTimeout = 300; // 5 минут

                foreach (string query in queries)
                {
                    myCommand.CommandText = query;
                    myCommand.ExecuteNonQuery();
                }
                // Commit the transaction.
                myCommand.Transaction.Commit();
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
                reti = ex.Message;
                try
                {
                    myTrans.Rollback();
                }
                catch
                {
                }
            }
            finally
            {
                CloseConnection();
            }

            return reti;
        }

        public Dictionary<int, string[]> GetDiscreteDescriptions(string uin)
        {
            // Returns, for each discrete channel index, a two-element array with the low-level
            // description at 0 and the high-level description at 1, taken from the configuration
            // with the latest dt. Unlike the other lookups here, it orders by dt rather than by
            // id. No configuration returns null; a query or parse error is logged and the entries
            // read so far are returned.
            if (!OpenConnection()) return null;

            var descriptions = new Dictionary<int, string[]>(4);
            try
            {
                string queryString = MSSqlServer ?
                    string.Format("SELECT TOP(1) id FROM rg_config_base WHERE uin='{0}' ORDER BY dt DESC", EscapeSql(uin)) :
                    string.Format("SELECT id FROM rg_config_base WHERE uin='{0}' ORDER BY dt DESC limit 1", EscapeSql(uin));
                OdbcDataReader reader = new OdbcCommand(queryString, mOdbcConnection).ExecuteReader();
                int cfgId = reader.Read() ? reader.GetInt32(0) : -1;
                reader.Close();

                if (cfgId == -1) return null;

                // On SQL Server, [[] inside LIKE matches a literal opening bracket, since a
                // bracket otherwise starts a character class. The doubled percent signs are simply
                // two wildcards, because string.Format leaves them alone. PostgreSQL LIKE has no
                // bracket classes, so a plain [ works there.
                queryString = MSSqlServer ?
                    string.Format("SELECT name, value FROM rg_config_dict   WHERE cfg_id={0} AND name like 'dsc[[]%%' AND (name like '%%highLvlDesc' OR name LIKE '%%lowLvlDesc')", cfgId) :
                    string.Format("SELECT name, value FROM rg_config_dict   WHERE cfg_id={0} AND name like 'dsc[%' AND (name like '%highLvlDesc' OR name LIKE '%lowLvlDesc')", cfgId);
                reader = new OdbcCommand(queryString, mOdbcConnection).ExecuteReader();
                while (reader.Read())
                {
                    string nam = reader.GetString(0);
                    // For dsc[3].lowLvlDesc, the index is the text from position 4 up to the
                    // closing bracket, here 3, and the part after the dot selects level 0. Any
                    // other suffix, which the filter limits to highLvlDesc, selects level 1.
                    // byte.Parse rejects indices above 255.
                    int idx = byte.Parse(nam.Substring(4, nam.IndexOf(']') - 4));
                    int level = "lowLvlDesc" == nam.Substring(nam.IndexOf('.') + 1) ? 0 : 1;

                    string[] descr;
                    if (!descriptions.TryGetValue(idx, out descr))
                    {
                        descr = new string[2];
                        descriptions[idx] = descr;
                    }
                    descr[level] = reader.GetString(1);
                }

                reader.Close();
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }

            return descriptions;
        }

        /// <summary>
        /// Inserts a template only when no template with that name exists; unlike the save template
        /// further down, it never overwrites.
        /// </summary>
        const string queryStringRgTemplateFmt = @"IF NOT EXISTS (SELECT * FROM [dbo].[rg_template] WHERE name = N'{0}')
INSERT INTO rg_template (name, group_name, value) VALUES (N'{0}', N'{1}', N'{2}')";

        const string queryStringRgTemplateFmtPostgreSQL = @"INSERT INTO rg_template (name, group_name, value) VALUES ('{0}', '{1}', '{2}')
ON CONFLICT(name)
DO NOTHING
";

        public void ExportTemplatesToDb()
        {
            // Seeds rg_template from the *.template files in the configuration directory, but only
            // when the table is empty. Each file name without its extension becomes the template
            // name, and the whole file text becomes the stored value in the default group. A
            // failure on any file is logged and stops the export, leaving the earlier files
            // inserted.
            if (!OpenConnection()) return;
            try
            {
                string queryString = "SELECT COUNT(*) as present FROM rg_template";
                OdbcCommand cmd = new OdbcCommand(queryString, mOdbcConnection);
                OdbcDataReader reader = cmd.ExecuteReader();
                // A missing count row, or any existing template, ends the export before the files
                // are read.
                if ((!reader.Read()) || reader.GetInt16(0) != 0)
                {
                    reader.Close();
                    return;
                }
                reader.Close();
                string[] files = Directory.GetFiles(RemoteCfgTemplateParams.ConfigDirectoryPath, "*.template");
                foreach (string s in files)
                {
                    string name = Path.GetFileNameWithoutExtension(s);
                    string jsonValue = File.ReadAllText(s);
                    string tempParams = MSSqlServer ? 
                        string.Format(queryStringRgTemplateFmt, EscapeSql(name), "Общая группа", EscapeSql(jsonValue)) :
                        string.Format(queryStringRgTemplateFmtPostgreSQL, EscapeSql(name), "Общая группа", EscapeSql(jsonValue));
                    cmd = new OdbcCommand(tempParams, mOdbcConnection);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }

        }

        /// <summary>
        /// Writes each ODBC error record with its message, native code, source and SQLSTATE to
        /// standard output; for other exceptions it writes the message and stack trace.
        /// </summary>
        private static void WriteToConsole(System.Exception ex)
        {
            if (ex is OdbcException odbcException)
            {
                for (int i = 0; i < odbcException.Errors.Count; i++)
                    Console.Write("ERROR #" + i + "\n" +
                        "Message: " + odbcException.Errors[i].Message + "\n" +
                        "Native: " + odbcException.Errors[i].NativeError.ToString() + "\n" +
                        "Source: " + odbcException.Errors[i].Source + "\n" +
                        "SQL: " + odbcException.Errors[i].SQLState + "\n");
            }
            else
            {
                Console.Write(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// PostgreSQL loads registrators through the ff_get_all_loggers function, passing the uin
        /// text, which may be *.
        /// </summary>
        const string queryStringGetRgFmtPostgreSQL = @"select * from ff_get_all_loggers('{0}')";

        /// <summary>
        /// SQL Server registrator query. j1 is the latest configuration row per uin and supplies
        /// ss, n, dt, up and dt_up. j2 is the latest uploaded one (up=1) and supplies cfg_id,
        /// ss_dev and n_dev, so the arcSchedule values come from the last uploaded configuration.
        /// First and last connection times are the receive times of the packets with the lowest and
        /// highest block_idx. The two rg_service_base joins expose the per-registrator storage
        /// values under param_id 0 and 1.
        /// </summary>
        const string queryStringGetRgFmt = @"
SELECT psp.*, cfg.* , rsb.value as typeArcService, rsb1.value as DbCntResult
,(SELECT Top 1 dt_receive  FROM rg_packet_time p1  (NOLOCK)  where p1.uin= cfg.uin1 order by p1.block_idx) as dtFirstConnected
,(SELECT Top 1 dt_receive  FROM rg_packet_time p2  (NOLOCK) where p2.uin= cfg.uin1 order by p2.block_idx desc) as dtLastConnected
,(SELECT Top 1 value  FROM rg_config_dict rgd  (NOLOCK)  where cfg.cfg_id = rgd.cfg_id and rgd.name='arcSchedule.type') as arcSchedule_type
,(SELECT Top 1 value  FROM rg_config_dict rgd1  (NOLOCK)  where cfg.cfg_id = rgd1.cfg_id and rgd1.name='arcSchedule.period') as arcSchedule_period 
,(SELECT Top 1 value  FROM rg_config_dict rgd2  (NOLOCK)  where cfg.cfg_id = rgd2.cfg_id and rgd2.name='arcSchedule.day') as arcSchedule_day 
,(SELECT Top 1 value  FROM rg_config_dict rgd3  (NOLOCK)  where cfg.cfg_id = rgd3.cfg_id and rgd3.name='arcSchedule.weekday') as arcSchedule_weekday
,(SELECT Top 1 value  FROM rg_config_dict rgd4  (NOLOCK)  where cfg.cfg_id = rgd4.cfg_id and rgd4.name='arcSchedule.time') as arcSchedule_time
FROM rg_passport psp  (NOLOCK) 
 JOIN (SELECT uin as uin1, j2.cfg_id, ss, n, dt,  ss_dev, n_dev, up, dt_up
FROM 
	(SELECT * FROM rg_config_base t1  (NOLOCK) WHERE {0}
    id=(SELECT MAX(id) FROM rg_config_base t2  (NOLOCK) WHERE t2.uin={1} GROUP BY uin)) j1
	LEFT OUTER JOIN
	(SELECT uin AS uin2, id as cfg_id,  ss AS ss_dev, n AS n_dev, dt_up as dt_up_dev FROM rg_config_base t1  (NOLOCK) 
		WHERE id=(SELECT MAX(id) FROM rg_config_base t2  (NOLOCK) WHERE up=1 AND t2.uin={1})) j2
	    ON j1.uin=j2.uin2
) cfg
ON psp.uin=cfg.uin1
LEFT JOIN rg_service_base rsb ON psp.uin=rsb.uin AND rsb.param_id = 0
LEFT JOIN rg_service_base rsb1 ON psp.uin=rsb1.uin AND rsb1.param_id = 1";


        #endregion

        #region //-- Functions for template_cfg data base

        public Registrator[] GetRemoteCfgTemplate()
        {
            // Reads every stored template and wraps each one in a Registrator so that templates
            // can be listed like devices. A failed open returns an empty array rather than null,
            // and a query error returns the templates read so far.
            List<Registrator> list = new List<Registrator>();

            if (!OpenConnection()) return list.ToArray();

            string queryString = string.Format("SELECT * FROM rg_template");

            try
            {
                OdbcCommand cmd = new OdbcCommand(queryString, mOdbcConnection);
                OdbcDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    RemoteCfgTemplateParams rg = null;
                    Registrator.RgPassport pas = default(Registrator.RgPassport);
                    pas.Default();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string nam = reader.GetName(i);
                        if (nam.Equals("id")) {
                            // The id is padded with zeros to 13 characters to look like a uin; 42
                            // becomes 0000000000042.
                            pas.uid = reader.GetString(i).PadLeft(13,'0');
                        }
                        else if (nam.Equals("name"))
                            pas.name = reader.GetString(i);
                        else if (nam.Equals("group_name")) {
                            pas.group = reader.GetString(i);
                        } else if (nam.Equals("value")) {
                            rg = Serializer.DeserializeValue<RemoteCfgTemplateParams>(reader.GetString(i));
                            // Records on the object the hash its parameters have right after
                            // loading.
                            rg.HashCodeLast = rg.GetHashCode();
                        }
                    }

                    // Rows without a value column produce no parameters and are skipped.
                    if(rg == null)
                    {
                        continue;
                    }

                    // -2 marks both storage durations as not applicable, so SynchRgPas leaves
                    // rg_service_base alone if such a passport is ever saved.
                    pas.ArcServiceStorageDuration = -2;
                    pas.DbCntResultStorageDuration = -2;

                    rg.Name = pas.name;
                    var regCfg = new Registrator(pas, rg.IsModem ? RemoteCfgTemplateTypeDevice.Modem : RemoteCfgTemplateTypeDevice.Logger, rg);
                    regCfg.AllowMap = null;
                    regCfg.LastPeriod = null;

                    string fwVersion = regCfg.cfgTemplateParams.GetStrValue("SoftVersion");
                    // The firmware name comes from the template's SoftVersion entry or, when that
                    // entry is absent, from the latest known version for a modem or a logger.
                    regCfg.IdScfg = (fwVersion != null) ? fwVersion : GlobalParam.GetLastVersion(regCfg.cfgTemplateParams.IsModem);

                    list.Add(regCfg);
                }

                reader.Close();
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }

            return list.ToArray();
        }
       
        public RemoteCfgTemplateParams GetRemoteCfgTemplateValue(string name)
        {
            // Loads and deserializes one template by name. It returns null when the name is not
            // found or when the open or the query fails.
            if (!OpenConnection()) return null;
            string queryString = string.Format("SELECT value FROM rg_template WHERE name={0}'{1}'", withUnicodeVar, EscapeSql(name));
            
            RemoteCfgTemplateParams rg = null;
            try
            {
                OdbcCommand cmd = new OdbcCommand(queryString, mOdbcConnection);
                OdbcDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    rg = Serializer.DeserializeValue<RemoteCfgTemplateParams>(reader.GetString(0));
                    rg.HashCodeLast = rg.GetHashCode();
                    rg.Name = name;
                }
                reader.Close();
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }
            return rg;
        }

        public bool ChangeGroupRemoteCfgTemplate(string name, string value)
        {
            // Moves a template to another group. It returns false only when the open or the
            // statement fails, not when no row matched.
            if (!OpenConnection()) return false;
            var res = true;
            try
            {
                string queryString = string.Format("UPDATE rg_template SET group_name={0}'{2}' WHERE name={0}'{1}'", withUnicodeVar, 
                    EscapeSql(name), EscapeSql(value));
                OdbcCommand cmd = new OdbcCommand(queryString, mOdbcConnection);
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
                res = false;
            }
            finally
            {
                CloseConnection();
            }
            return res;
        }

        public bool CheckExistRemoteCfgTemplate(string name)
        {
            // Returns true when the count is non-zero, and also when the count query yields no row
            // at all. A template is therefore treated as existing unless the database reports
            // none. A failed open or query returns false.
            if (!OpenConnection()) return false;
            try
            {
                string queryString = string.Format("SELECT COUNT(*) FROM rg_template WHERE name ={0}'{1}'",withUnicodeVar,EscapeSql(name));
                
                OdbcCommand cmd = new OdbcCommand(queryString, mOdbcConnection);
                OdbcDataReader reader = cmd.ExecuteReader();
                bool exists = !reader.Read() || reader.GetInt16(0) != 0;
                reader.Close();
                if (exists)
                {
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex); 
            }
            finally
            {
                CloseConnection();
            }
            return false;
        }

        /// <summary>
        /// SQL Server upsert by name. The INSERT lists no columns, so its three values must match
        /// rg_template's insertable columns in table order.
        /// </summary>
        const string queryStringUpdateRgTemplateFmt = @"IF(not exists(select id from rg_template where name = N'{0}'))
    INSERT INTO rg_template values(N'{0}', N'{1}', N'{2}')
ELSE
    UPDATE rg_template SET group_name = N'{1}', value = N'{2}' WHERE name = N'{0}'";

        const string queryStringUpdateRgTemplateFmtPostgreSQL = @"INSERT INTO rg_template (name, group_name, value) VALUES ('{0}', '{1}', '{2}')
ON CONFLICT(name)
DO UPDATE
set group_name=EXCLUDED.group_name, value=EXCLUDED.value
WHERE rg_template.name = EXCLUDED.name";

        public void SaveRemoteCfgTemplate(string name, string group_name, string value)
        {
            // Creates or replaces a template's group and serialized value by name. Errors are only
            // logged, so callers cannot tell whether the save succeeded.
            if (!OpenConnection()) return;
            try
            {
                string queryString = MSSqlServer ? 
                    string.Format(queryStringUpdateRgTemplateFmt, EscapeSql(name), EscapeSql(group_name), EscapeSql(value)) :
                    string.Format(queryStringUpdateRgTemplateFmtPostgreSQL, EscapeSql(name), EscapeSql(group_name), EscapeSql(value));

                OdbcCommand cmd = new OdbcCommand(queryString, mOdbcConnection);
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }
        }

        public string DeleteRemoteCfgTemplate(string name)
        {
            // Deletes a template by name and returns an empty string in every case, including
            // failure, which is only logged.
            if (!OpenConnection()) return "";

            try
            {
                string strQuery = string.Format(" DELETE FROM rg_template WHERE name={0}'{1}'", withUnicodeVar, EscapeSql(name));
                OdbcCommand myCommand = new OdbcCommand(strQuery, mOdbcConnection);
                myCommand.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }
            return "";
        }


        #endregion

        public string GetAdminMails()
        {
            // Returns the administrator mail list from service_config, or an empty string when the
            // row is missing or any step fails.
            if (!OpenConnection()) return string.Empty;
            try
            {
                string queryString = string.Format("SELECT value FROM service_config WHERE name = '{0}'", adminMails);
                OdbcDataReader reader = new OdbcCommand(queryString, mOdbcConnection).ExecuteReader();

                string data = string.Empty;

                if (reader.Read())
                {
                    data = reader.GetString(0);
                }

                reader.Close();
                return data;
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }
            return string.Empty;
        }

        public bool SetAdminMails(string value)
        {
            // Upserts the mail list and returns true only after the statement ran without error.
            if (!OpenConnection()) return false;
            try
            {
                string queryString = MSSqlServer ?
                    string.Format(queryStrServiceConfigFmt, adminMails, EscapeSql(value)):
                    string.Format(queryStrServiceConfigFmtPostgreSQL, adminMails, EscapeSql(value));

                new OdbcCommand(queryString, mOdbcConnection).ExecuteNonQuery();
                return true;
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }
            return false;
        }

        #region //-- Settings---

        public Dictionary<string, string> GetSettServiceData()
        {
            // Opens and closes the connection around GetSettServiceDataInternal. A failed open
            // gives null, while a failed query gives an empty or partial dictionary.
            if (!OpenConnection()) return null;
            try
            {
                return GetSettServiceDataInternal();
            }
            finally
            {
                CloseConnection();
            }
        }

        public Dictionary<string, string> GetSettServiceDataInternal()
        {
            // Reads every name/value pair of service_config into a new dictionary, skipping rows
            // where either part is null; a duplicate name keeps the last value. It needs a
            // connection that is already open and swallows query errors after logging them.
            Dictionary<string, string> data = new Dictionary<string, string>();

            try
            {
                string queryString = "SELECT name, value FROM service_config";
                OdbcDataReader reader = new OdbcCommand(queryString, mOdbcConnection).ExecuteReader();
                while (reader.Read())
                {
                    if ((!reader.IsDBNull(0)) && (!reader.IsDBNull(1)))
                    {
                        string key = reader.GetString(0);
                        string val = reader.GetString(1);
                        data[key] = val;
                    }
                }
                reader.Close();
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            return data;
        }

        public void SaveSettServiceData(Dictionary<string, string> dict)
        {
            // Writes all entries with one command built for the current dialect; errors are only
            // logged.
            if (!OpenConnection()) return;
            try
            {
                string queryString = MSSqlServer? update_service_config_MSSQL(dict): update_service_config_PGSQL(dict);

                new OdbcCommand(queryString, mOdbcConnection).ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }
            finally
            {
                CloseConnection();
            }
        }


        #endregion

        #region //-- архивы

        public void WriteArchive(string fileName, bool toDB, Delegate action)
        {
            StreamWriter logFile = null;
            // Parses an archive file block by block and writes a text dump next to it; with toDB
            // it also stores new blocks in the database. The file name must contain 16 hex digits,
            // an underscore, 8 digits, a T and 6 digits. Regex.IsMatch does not anchor the
            // pattern, but the substrings below assume it starts the name. action is invoked with
            // up and the block id when a configuration is marked uploaded, and with reload once at
            // the end.
            if (!Regex.IsMatch(Path.GetFileNameWithoutExtension(fileName), @"[0-9a-fA-F]{16}_\d{8}T\d{6}"))
                return;
            try
            {
                // The dump goes to the archive path plus _.txt and is overwritten on each run.
                logFile = new StreamWriter(fileName + "_.txt", false, Encoding.UTF8);
            }
            catch (System.Exception ex)
            {
                WriteToConsole(ex);
            }

            // The whole file is read once to compute its size and the CRC32.CRC_04C11DB7 checksum
            // for the dump header. The stream is then rewound so block parsing starts from the
            // first byte.
            using (BinaryReader reader = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read)))
            {
                long fileTotalSize = reader.BaseStream.Length;
                byte[] file = new byte[fileTotalSize];
                reader.Read(file, 0, file.Length);
                uint checksum = CRC32.CRC_04C11DB7(file);
                logFile.WriteLine($"totalSize={fileTotalSize} checksum={checksum}");
                reader.BaseStream.Seek(0, SeekOrigin.Begin);

                uint index = uint.MaxValue;
                // Characters from 17 on hold the timestamp after the 16 hex digits and the
                // underscore: year at 0-3, month at 4-5, day at 6-7, T at 8, then hour, minute and
                // second. They are rearranged into yyyy-MM-dd HH:mm:ss for the rg_packet_time
                // insert.
                string fileTime = Path.GetFileNameWithoutExtension(fileName).Substring(17);
                fileTime = string.Format("{0}-{1}-{2} {3}:{4}:{5}", fileTime.Substring(0, 4), fileTime.Substring(4, 2), fileTime.Substring(6, 2), fileTime.Substring(9, 2), fileTime.Substring(11, 2), fileTime.Substring(13, 2));

                // The connection is opened only in database mode and is held for the whole file,
                // so every lookup and the final batch share it.
                if (toDB)
                    if (!OpenConnection()) return;

                // Discrete descriptions and alarm values, cached per configuration id so that each
                // configuration is read from rg_config_dict only once per file.
                var dictCfg = new Dictionary<int, Protocol.CfgData>();

                var listQueries = new List<string>(100);
                var listIndexExist = new List<uint>(1000);
                bool checkIndexNotDupe = false;
                bool checkCfg = false;
                bool cfgSended = false;
                var listCfg = new List<Protocol.CfgInfo>();

                var archiveData = new Dictionary<DateTime, Protocol.ParamValueUnit[]>();
                // The uin is the first 13 characters of the file name; it decides which CSV
                // parameter set, if any, applies.
                string uin = Path.GetFileNameWithoutExtension(fileName).Substring(0, 13);
                List<string> paramArchiveCsv = GetActualParamArchiveCsv(uin);
                while (true)
                {
                    Protocol.MCKArcBlock arcBlock = Protocol.MCKArcBlock.Read(reader);
                    if (arcBlock == null) break;

                    // A block is handled only when its index differs from the last stored block's
                    // index. That index moves forward only after a matching configuration is
                    // found, so blocks without one are each evaluated again.
                    if (toDB)   // запись в архив
                    {
                        // save to archive and save CSV
                        if (index != arcBlock.Index)
                        {
                            // write to data base
                            byte ss = (byte)(((arcBlock.Id[6] & 0x0F) * 10) + (arcBlock.Id[7] >> 4));
                            // ss above combines the low nibble of Id[6] as tens with the high
                            // nibble of Id[7] as units, and n is the low nibble of Id[7]. For
                            // Id[6]=0x12 and Id[7]=0x34, ss is 2*10+3 = 23 and n is 4. The uin is
                            // the first 13 hex characters of Id.
                            byte n = (byte)(arcBlock.Id[7] & 0x0F);
                            string id = ConversionExtensions.StringExtensions.Bin2StrHEX(arcBlock.Id, 0, 0).Substring(0, 13);
                            int cfgId = -1;
                            int up = 0;
                            #region//* получить id строку из последней записи rg_config_base
                            // All configuration headers of the uin are loaded once per file,
                            // newest id first.
                            if (!cfgSended)
                            {
                                string queryString = string.Format("SELECT id, ss, n,  dt, up FROM rg_config_base WHERE uin='{0}' ORDER BY id DESC", id);
                                OdbcDataReader reader2 = new OdbcCommand(queryString, mOdbcConnection).ExecuteReader();
                                while (reader2.Read())
                                {
                                    listCfg.Add(new Protocol.CfgInfo
                                    {
                                        id = reader2.GetInt32(0),
                                        ss = (MSSqlServer ? reader2.GetByte(1) : reader2.GetInt16(1)),
                                        n = (MSSqlServer ? reader2.GetByte(2) : reader2.GetInt16(2)),
                                        dt = reader2.GetDateTime(3),
                                        up = (MSSqlServer ? reader2.GetByte(4) : reader2.GetInt16(4))
                                    });
                                }
                                reader2.Close();
                                cfgSended = true;
                            }

                            // Picks the newest configuration whose ss and n match the block and
                            // which was created no later than the block's UTC build time. A block
                            // older than every matching configuration gets no cfgId and is only
                            // logged.
                            for (int i = 0; i < listCfg.Count(); i++)
                            {
                                if (listCfg[i].ss == ss && listCfg[i].n == n && listCfg[i].dt <= arcBlock.BuildTimeUTC)
                                {
                                    cfgId = listCfg[i].id;
                                    up = listCfg[i].up;
                                    break;
                                }
                            }

                            if (cfgId < 0)  // нет конфигурации для разбора! выводим в лог  (ss, dt)
                            {
                                logFile.WriteLine(string.Format("arc search error ID={0} SS={1} N={2} dt(utc)={3}  Block#{4} Метка времени старее времени сохранения конфигурации.", id, ss, n, arcBlock.BuildTimeUTC, arcBlock.Index));
                            }
                            else
                            {

                                // получить конфигурацию
                                if (dictCfg.ContainsKey(cfgId))
                                {
                                    // Cached arrays are assigned by reference, so all blocks of
                                    // one configuration share the same set of description arrays.
                                    arcBlock.mDscAlarmValue = dictCfg[cfgId].mDscAlarmValue;
                                    arcBlock.mDscHighLvlDesc = dictCfg[cfgId].mDscHighLvlDesc;
                                    arcBlock.mDscLeadingDesc = dictCfg[cfgId].mDscLeadingDesc;
                                    arcBlock.mDscLowLvlDesc = dictCfg[cfgId].mDscLowLvlDesc;
                                    arcBlock.mDscTrailingDesc = dictCfg[cfgId].mDscTrailingDesc;
                                }
                                else
                                {
                                    // On a cache miss, the block's own description arrays are
                                    // filled from the configuration's dsc entries and then cached
                                    // as they are. For dsc[7].alarm, the index between the
                                    // brackets is 7 and the value is parsed as an integer.
                                    string queryString = string.Format(MSSqlServer ? "SELECT name, value FROM rg_config_dict WHERE cfg_id={0}  AND (name LIKE 'dsc[[]%].%Desc' OR name LIKE 'dsc[[]%].alarm')" :
                                        "SELECT name, value FROM rg_config_dict WHERE cfg_id={0}  AND (name LIKE 'dsc[%].%Desc' OR name LIKE 'dsc[%].alarm')", cfgId);
                                    OdbcDataReader reader2 = new OdbcCommand(queryString, mOdbcConnection).ExecuteReader();
                                    while (reader2.Read())
                                    {
                                        if (reader2.GetString(0).StartsWith("dsc"))
                                        {
                                            string nam = reader2.GetString(0);
                                            string val = reader2.GetString(1);
                                            int idx = nam.IndexOf('[') + 1;
                                            idx = int.Parse(nam.Substring(idx, nam.IndexOf(']') - idx));
                                            if (nam.EndsWith(".highLvlDesc")) arcBlock.mDscHighLvlDesc[idx] = val;
                                            else if (nam.EndsWith(".lowLvlDesc")) arcBlock.mDscLowLvlDesc[idx] = val;
                                            else if (nam.EndsWith(".leadingDesc")) arcBlock.mDscLeadingDesc[idx] = val;
                                            else if (nam.EndsWith(".trailingDesc")) arcBlock.mDscTrailingDesc[idx] = val;
                                            else if (nam.EndsWith(".alarm")) arcBlock.mDscAlarmValue[idx] = int.Parse(val);
                                        }
                                    }
                                    reader2.Close();

                                    dictCfg[cfgId] = new Protocol.CfgData()
                                    {
                                        mDscAlarmValue = arcBlock.mDscAlarmValue,
                                        mDscHighLvlDesc = arcBlock.mDscHighLvlDesc,
                                        mDscLeadingDesc = arcBlock.mDscLeadingDesc,
                                        mDscLowLvlDesc = arcBlock.mDscLowLvlDesc,
                                        mDscTrailingDesc = arcBlock.mDscTrailingDesc
                                    };
                                }

                                // up=1
                                if (up == 0)
                                {
                                    // Marks the configuration as uploaded in the cached list
                                    // first, so later blocks of this file skip the update. It is
                                    // then marked in the database with dt_up set to the block's
                                    // UTC build time, and the caller is notified.
                                    for (int i = 0; i < listCfg.Count(); i++)
                                    {
                                        if (listCfg[i].id == cfgId)
                                        {
                                            listCfg[i].up = 1;
                                            break;
                                        }
                                    }

                                    string queryString = string.Format("UPDATE rg_config_base SET up=1,  dt_up= {1} WHERE id={0}", cfgId, MSSqlServer ? string.Format("{{ts '{0:yyyy-MM-dd HH:mm:ss}'}}", arcBlock.BuildTimeUTC) : string.Format("'{0:yyyy-MM-dd HH:mm:ss}'", arcBlock.BuildTimeUTC));
                                    new OdbcCommand(queryString, mOdbcConnection).ExecuteNonQuery();
                                    action?.DynamicInvoke("up", arcBlock.Id);
                                }

                                // Records the block now being stored, so an immediately repeated
                                // copy of it is skipped by the index check above.
                                index = arcBlock.Index;
                                // The block indices already stored for the uin are read once per
                                // file; blocks found among them are logged and skipped instead of
                                // being inserted twice.
                                if (!checkIndexNotDupe)
                                {
                                    string queryString = string.Format("SELECT block_idx FROM rg_packet_time WHERE uin='{0}'", id);
                                    OdbcDataReader reader2 = new OdbcCommand(queryString, mOdbcConnection).ExecuteReader();
                                    while (reader2.Read())
                                    {
                                        listIndexExist.Add((uint)reader2.GetInt32(0));
                                    }
                                    reader2.Close();
                                    checkIndexNotDupe = true;
                                }
                                if (listIndexExist.Contains(arcBlock.Index))
                                {
                                    logFile.WriteLine(string.Format("arc search error ID={0} SS={1} N={2} dt={3}  Block#{4} Блок уже записан в БД.", id, ss, n, arcBlock.BuildTime, arcBlock.Index));
                                }
                                else
                                {
                                    // Queues the packet time row with the block index, the build
                                    // time and the file's timestamp. The insert uses positional
                                    // VALUES, relying on rg_packet_time's column order.
                                    listQueries.Add(string.Format("INSERT INTO rg_packet_time VALUES ('{0}', {1}, {2}, {3})",
                                        id, arcBlock.Index, MSSqlServer ? string.Format("{{ts '{0:yyyy-MM-dd HH:mm:ss}'}}", arcBlock.BuildTime) : string.Format("'{0:yyyy-MM-dd HH:mm:ss}'", arcBlock.BuildTime), MSSqlServer ? string.Format("{{ts '{0}'}}", fileTime) : string.Format("'{0}'", fileTime)));

                                    try
                                    {
                                        // Print receives the dump writer, the query list, the CSV
                                        // parameter names and the CSV rows. An exception from it
                                        // ends reading for the whole file, while the queries
                                        // queued before it are still executed below.
                                        arcBlock.Print(logFile, listQueries, paramArchiveCsv, archiveData);
                                    }

                                    catch (Exception e)
                                    {
                                        logFile.WriteLine($"Нарушена внутренняя структура. {e.Message}");
                                        break;
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        try
                        {
                            // Without database mode, blocks are printed with no query list and no
                            // configuration lookup takes place.
                            arcBlock.Print(logFile, null, paramArchiveCsv, archiveData);
                        }
                        catch (Exception e)
                        {
                            logFile.WriteLine($"Нарушена внутренняя структура. {e.Message}");
                            break;
                        }
                    }
                }

                // The queued inserts run in batched transactions only after the whole file has
                // been parsed. The caller is then told to reload, and the connection is released.
                if (toDB)
                {
                    ExecuteNonQueries(listQueries);
                    action?.DynamicInvoke("reload", null);

                    CloseConnection();
                }
                // CSV export happens in both modes, provided a parameter set matched the uin and
                // at least one value was collected.
                if (paramArchiveCsv!= null && paramArchiveCsv.Count > 0 &&  archiveData.Count > 0)
                {
                    CreateArchiveCsv(uin, paramArchiveCsv, archiveData);
                }
            }
            if (logFile != null) logFile.Close();
        }

        /// <summary>
        /// Unit id of the м3/ч entry in UnitDict, used by ModbusParamIsCounter, followed by the ids
        /// of the Q and T entries in DeviceTypeDict.
        /// </summary>
        public const int idx_unit_m3_h = 15;
        public const int idx_deviceQ = 0;
        public const int idx_deviceT = 4;


        public void AddDataFromArchive(string fileName, Dictionary<string, Dictionary<DateTime, Protocol.ParamValueUnit[]>> dict)
        {
            // Reads an archive file into dict under its uin for viewing, using every known CSV
            // parameter. A name that does not match the archive pattern shows an error and adds
            // nothing.
            string buff = Path.GetFileNameWithoutExtension(fileName);
            if (!Regex.IsMatch(buff, @"[0-9a-fA-F]{16}_\d{8}T\d{6}"))
            {
                FormMessageBox.Show($"Формат имени файла '{buff}' не соответствует шаблону имени архива.", "Ошибка");
                return;
            }
            string uin = Path.GetFileNameWithoutExtension(fileName).Substring(0, 13);

            using (BinaryReader reader = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read)))
            {
                ArchiveDataRead(reader, uin, dict);
            }
        }

        public void AddDataFromBuffer(byte[] data, Dictionary<string, Dictionary<DateTime, Protocol.ParamValueUnit[]>> dict)
        {
            // Same as AddDataFromArchive for an archive already held in memory. The uin is the
            // first 13 characters of the hex text that Bin2StrHEX returns for the buffer with the
            // arguments 11 and 8.
            string uin = data.Bin2StrHEX(11, 8).Substring(0, 13);
            using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
            {
                ArchiveDataRead(reader, uin, dict);
            }
        }

        private void ArchiveDataRead(BinaryReader reader, string uin, Dictionary<string, Dictionary<DateTime, Protocol.ParamValueUnit[]>> dict)
        {
            // Creates the uin's inner dictionary only when it is missing, so data from earlier
            // files is kept and extended. A malformed block shows a message and stops reading,
            // keeping the blocks already added.
            if (!dict.ContainsKey(uin))
            {
                dict[uin] = new Dictionary<DateTime, Protocol.ParamValueUnit[]>();
            }
                
            while (true)
            {
                Protocol.MCKArcBlock arcBlock = Protocol.MCKArcBlock.Read(reader);
                if (arcBlock == null) break;

                try
                {
                    arcBlock.Print(null, null, GlobalParam.AllParamArchiveCsv, dict[uin]);
                }
                catch (Exception e)
                {
                    FormMessageBox.Show($"Нарушена внутренняя структура. {e.Message}");
                    break;
                }
            }
        }

        public static void PrepareArchiveToCsv(List<string> paramArchiveCsv, string paramName, DateTime dt, string value, int unit_id, Dictionary<DateTime, Protocol.ParamValueUnit[]> dict)
        {
            // Places one value into the CSV row for dt, at the column of paramName. Each row is an
            // array sized to the parameter list and created on first use. With parameters [P1,
            // T1], a call for T1 fills slot 1 and leaves slot 0 null until P1 arrives. A null or
            // empty list and unknown parameters are ignored, an unknown unit id gives an empty
            // unit, and a second value for the same slot replaces the first.
            if (paramArchiveCsv == null )
            {
                return;
            }
            int count = paramArchiveCsv.Count();
            if (count == 0)
            {
                return; // нет параетров для записи в архив
            }

            int indexOfU = paramArchiveCsv.IndexOf(paramName);
            if(indexOfU == -1)
            {
                return; // параматра нет в архиве
            }
            if (!dict.ContainsKey(dt))
            {
                dict[dt] = new Protocol.ParamValueUnit[count];
            }

            string unit = "";
            if (UnitDict.ContainsKey(unit_id))
            {
                unit = UnitDict[unit_id];
            }

            dict[dt][indexOfU] = new Protocol.ParamValueUnit()
            {
                Value = value,
                Unit = unit
            };
        }

        private void ExecuteNonQueries(List<string> queries)
        {
            // Executes the queued statements in one transaction, concatenated into commands of 51
            // statements, because the counter is checked after appending and fires at 51. For 120
            // statements the commands hold 51, 51 and 18. On PostgreSQL statements are joined with
            // semicolons, on SQL Server with spaces. On error everything is rolled back and the
            // message is shown; an empty list does nothing.
            if (queries.Count > 0)
            {
                StringBuilder queryString = new StringBuilder();
                OdbcTransaction myTrans = mOdbcConnection.BeginTransaction();
                try
                {
                    OdbcCommand myCommand = mOdbcConnection.CreateCommand();
                    myCommand.Transaction = myTrans;
                    int runCount = 0;
                    for (int i = 0; i < queries.Count; i++)
                    {
                        queryString.Append(queries[i]);
                        queryString.Append(MSSqlServer ? " " : "; "); // PostgreSQL needs the separator
                        runCount++;
                        if (runCount > 50)
                        {
                            myCommand.CommandText = queryString.ToString();
                            myCommand.ExecuteNonQuery();

                            queryString.Clear();
                            runCount = 0;
                        }
                    }
                    if (runCount > 0)
                    {
                        myCommand.CommandText = queryString.ToString();
                        myCommand.ExecuteNonQuery();
                    }
                    // Commit the transaction.
                    myCommand.Transaction.Commit();
                }
                catch (System.Exception ex)
                {
                    WriteToConsole(ex);
                    try
                    {
                        myTrans.Rollback();
                    }
                    catch
                    {
                    }
                    FormMessageBox.Show(ex.Message);
                }
            }
        }


        public List<String> GetActualParamArchiveCsv(string uin)
        {
            // Chooses the CSV parameter set for a uin from Settings.ReportArchiveCsvDict. Its keys
            // are uin masks, and each value list holds a flag at 0, another item at 1 and
            // parameter names from 2 on. Entries with fewer than three items or flag 0 are
            // skipped, and the rest are tried in key order; the first mask matching the first five
            // uin characters wins. For key 12X with [1, x, P1, T1] and a uin starting 12A3F, the
            // result is [P1, T1]. null means no export.
            if (Settings.ReportArchiveCsvDict.Count == 0)
            {
                return null;
            }

            var AAABB = uin.Substring(0, 5);

            foreach (var v in Settings.ReportArchiveCsvDict.Where(x=> x.Value.Count> 2).OrderBy(x=>x.Key))
            {
                if (v.Value[0] == "0") 
                    continue;
                if (v.Value.Count() < 3)
                    continue;
                if (CheckTemplateUin(AAABB, v.Key))
                {
                    return v.Value.Skip(2).ToList();
                }
            }

            return null;
        }

        public bool CheckTemplateUin(string AAABB, string mask)
        {
            // Compares the first five characters with a mask in which X matches anything. The mask
            // is uppercased and padded with X, so 1a becomes 1AXXX and matches 1A3F0 but not
            // 1b3F0, because the uin side is compared as given. Mask characters beyond the fifth
            // are ignored, and AAABB needs at least five characters.
            mask = mask.ToUpper().PadRight(5, 'X');
            for (int i=0; i < 5; i++)
            {
                if (mask[i] == 'X') continue;
                if (mask[i] == AAABB[i]) continue;
                return false;

            }
            return true;
        }

        public void CreateArchiveCsv(string uin, List<string> paramArchiveCsv, Dictionary<DateTime, Protocol.ParamValueUnit[]> dict)
        {

            // Merges newly collected rows into a CSV file in GlobalParam.ArchivePath whose name is
            // the uin plus the parameter names joined by underscores; uin U with [P1, T1] gives
            // U_P1_T1.csv. The file is rewritten completely with the merged rows.
            string paramName = string.Join("_", paramArchiveCsv);

            string archiveFileName = $"{uin}_{paramName}.csv";

            string archiveFilePath = Path.Combine(GlobalParam.ArchivePath, archiveFileName);


            var dictExist = GetArchiveFromCsv(archiveFilePath);

            var dictUnion = GetArchiveUnion(dictExist, dict);

            SaveArchiveToCsv(archiveFilePath, paramArchiveCsv, dictUnion);

        }

        public Dictionary<DateTime, Protocol.ParamValueUnit[]> GetArchiveUnion(Dictionary<DateTime, Protocol.ParamValueUnit[]> dictExist, Dictionary<DateTime, Protocol.ParamValueUnit[]> dict)
        {
            // Adds rows whose timestamps are not yet present and keeps the existing rows for
            // timestamps that are, so re-importing an archive does not overwrite earlier CSV
            // values. dictExist is modified in place, then copied into a new dictionary built from
            // the rows ordered by timestamp.
            foreach (var item in dict)
            {
                if (!dictExist.ContainsKey(item.Key))
                {
                    dictExist[item.Key] = item.Value;
                }
            }

            var dictUnion = dictExist.OrderBy(x => x.Key).ToDictionary(x => x.Key, x => x.Value);

            return dictUnion;
        }

        public Dictionary<DateTime, Protocol.ParamValueUnit[]> GetArchiveFromCsv(string filePath)
        {
            // Reads an earlier CSV export back into rows. Lines without a semicolon, and the
            // header line, are skipped. The first field is parsed as dd.MM.yyyy HH:mm:ss and the
            // rest as value/unit pairs, so 5 fields give 2 pairs and an odd trailing field is
            // dropped. Lines that fail to parse are ignored, values keep the comma decimal
            // separator written by SaveArchiveToCsv, and a missing file gives an empty dictionary.
            var dictExist = new Dictionary<DateTime, Protocol.ParamValueUnit[]>();
            if (File.Exists(filePath))
            {
                using (StreamReader sr = new StreamReader(filePath))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (!line.Contains(";") || line.Contains("дата;"))
                        {
                            continue;
                        }

                        string[] values = line.Split(';');
                        int count = values.Count();

                        if (count > 1)
                        {
                            try
                            {
                                DateTime dt = DateTime.ParseExact(values[0], "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                                Protocol.ParamValueUnit[] paramValueUnits = new Protocol.ParamValueUnit[(count - 1) / 2];
                                for (int i = 0; i < (count - 1) / 2; i++)
                                {
                                    paramValueUnits[i] = new Protocol.ParamValueUnit
                                    {
                                        Value = values[i * 2 + 1],
                                        Unit = values[i * 2 + 2],
                                    };
                                }

                                dictExist[dt] = paramValueUnits;
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    sr.Close();
                }
            }

            return dictExist;
        }

        public void SaveArchiveToCsv(string filePath, List<string> paramArchiveCsv, Dictionary<DateTime, Protocol.ParamValueUnit[]> dict)
        {
            // Overwrites the file in UTF-8 with a header of дата followed by each parameter and a
            // unit column, then one line per row in dictionary order. Decimal points in values
            // become commas and empty slots become empty fields, so a row [1.5 °С, null] with two
            // parameters is written as time;1,5;°С;;.
            using (StreamWriter file = new StreamWriter(filePath, false, Encoding.UTF8))
            {
                string line = $"дата;{string.Join(";", paramArchiveCsv.Select(x=> $"{x};ед.изм."))}";
                file.WriteLine(line);
                foreach (var item in dict)
                {
                    line = $"{item.Key:dd.MM.yyyy HH:mm:ss};{string.Join(";",item.Value.Select(x=> $"{x?.Value.Replace(".",",") ?? ""};{x?.Unit ?? ""}"))}";
                    file.WriteLine(line);
                }

            }
        }

        #endregion

    }
}
