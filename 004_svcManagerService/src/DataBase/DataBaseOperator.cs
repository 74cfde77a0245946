/*
 * Gives the service one database layer that runs against either PostgreSQL through Npgsql or SQL
 * Server, choosing the provider on every call from svcManagerService.SvcSettings.MSSQLServer and
 * connecting with SvcSettings.connectionString. When SvcSettings.DB_Exist is set, the singleton's
 * constructor probes the database by reading the version config table and, on PostgreSQL, works
 * out where pg_dump lives. Each helper opens and closes its own connection. The read helpers and
 * CreateCommand_* print errors to the console and return null, while the GetData_* and SetData_*
 * helpers rethrow. Retention cleanup finds uins with large result tables, derives a cutoff date
 * and deletes old rows in batches of at most 5000. That batch loop stops at its checkpoints once
 * the volatile mStop flag is set.
 */
using Npgsql;
using NpgsqlTypes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Util;

namespace DataBase
{
    /// <summary>
    /// The protected constructor blocks direct construction with new from outside the class
    /// hierarchy, so instances come through Singleton&lt;DataBaseOperator&gt;.
    /// </summary>
    public class DataBaseOperator: Singleton<DataBaseOperator>
    {
        /// <summary>
        /// Full path to pg_dump.exe, filled only by GetDumpPath_PGSQL; it stays null on SQL Server,
        /// when the probe failed or when the lookup failed.
        /// </summary>
        public string pathDump_PGSQL;
        /// <summary>
        /// True only when the constructor's probe succeeded; it stays false when DB_Exist is off,
        /// because the probe never runs then.
        /// </summary>
        public bool DBConnectionMode { get; set; }
        /// <summary>
        /// Volatile so that a stop request made on another thread is seen by RemoveRowsFromTable's
        /// loop; it is only checked between statements and never cancels one already running.
        /// </summary>
        private volatile bool mStop;

        /// <summary>
        /// Takes the newest {0} dt values for the uin from each of the two result tables, merges
        /// the two lists (up to 2×{0} rows) and returns the oldest of them. For example,
        /// storageDuration 1000 gives {0} = 1200, and so the earliest of up to 2400 dates.
        /// </summary>
        private const string queryStrRgDateForRemoveFmtPostgreSQL = @"SELECT t1.dt FROM (
    (SELECT dt FROM rg_dsc_value where uin =@uin ORDER BY dt DESC LIMIT {0})
    UNION ALL
    (SELECT dt FROM rg_cnt_value  where uin =@uin ORDER BY dt DESC LIMIT {0})
) AS t1
ORDER BY dt asc
LIMIT 1;";

        /// <summary>
        /// Takes the newest {0} dates per table, keeps the newest {0} of the merged set and returns
        /// the oldest of those, which is the {0}th newest date across both tables combined for the
        /// uin.
        /// </summary>
        private const string queryStrRgDateForRemoveFmtMSSQL = @"SELECT TOP 1 t2.dt FROM 
(SELECT TOP {0} t1.dt FROM (
    SELECT d.dt FROM (SELECT TOP {0} dt FROM rg_dsc_value where uin =@uin ORDER BY dt DESC) AS d
    UNION ALL
    SELECT c.dt FROM (SELECT TOP {0} dt FROM rg_cnt_value  where uin =@uin ORDER BY dt DESC) AS c
) AS t1
ORDER BY dt desc) as t2
ORDER BY dt asc;";

        /// <summary>
        /// PostgreSQL DELETE has no LIMIT, so the CTE picks at most {4} row ctids for the uin with
        /// {1} at or before the cutoff, locks them FOR UPDATE and deletes them by ctid. The
        /// explicit BEGIN/COMMIT commits each batch by itself, so earlier batches stay deleted if
        /// the loop stops. Placeholder {2} is not referenced.
        /// </summary>
        private const string queryStrRgRemoveRowsFmtPGSQL = @"
BEGIN;
WITH batch_rows AS (
     SELECT ctid FROM {0} 
     WHERE uin =@uin and {1} <= '{3:yyyy-MM-dd HH:mm:ss}'
     LIMIT {4}
     FOR UPDATE 
 )
 DELETE FROM {0} t1
 WHERE t1.ctid in (SELECT ctid FROM batch_rows);
COMMIT;";

        /// <summary>
        /// SQL Server batch delete of at most {4} rows; the date literal is formatted as
        /// unseparated year-month-day, which the server reads the same whatever its date settings.
        /// </summary>
        private const string queryStrRgRemoveRowsFmtMSSQL = @"DELETE TOP ({4}) FROM {0} WHERE uin =@uin and {1} <= '{3:yyyyMMdd HH:mm:ss}';";

        static DataBaseOperator()
        {
        }

        /// <summary>
        /// The probe runs only when DB_Exist is set. The pg_dump lookup runs only on PostgreSQL,
        /// and only after the probe succeeded.
        /// </summary>
        protected DataBaseOperator()
        {
            if (svcManagerService.SvcSettings.DB_Exist)
            {
                DBConnectionMode = CheckSqlService();
            }

            if (DBConnectionMode)
            {
                if(!svcManagerService.SvcSettings.MSSQLServer)
                    GetDumpPath_PGSQL();
            }
        }

        /// <summary>
        /// Stops RemoveRowsFromTable at its next check, which comes after the current count or
        /// delete statement has finished.
        /// </summary>
        public void BreakLongQuery()
        {
            mStop = true;
        }

        /// <summary>
        /// Must be called before a new cleanup run after a break; otherwise RemoveRowsFromTable
        /// returns right after its first count.
        /// </summary>
        public void StartLongQuery()
        {
            mStop = false;
        }

        /// <summary>
        /// Returns true only when a connection opens and the version query yields at least one row.
        /// A failed open, a missing table or any other error gives false, and the connection is
        /// always closed.
        /// </summary>
        public bool CheckSqlService()
        {
            DbConnection mDbConnection = OpenConnection();

            if (mDbConnection == null)
                return false;

            bool connStatus = false;

            try
            {
                connStatus = GetVersion(mDbConnection);
            }
            catch (SqlException MyOdbcException)
            {
                WriteToConsole(MyOdbcException);  // если ошибка в запросе, то ничего не делаем. Это нормальная ситуация
                                                  // до создания таблицы config в БД
            }
            catch (Exception GeneralException)
            {
                // PostgreSQL errors arrive here, since Npgsql does not throw SqlException.
                Console.Write(GeneralException.Message + " " + GeneralException.StackTrace);
            }
            finally
            {
                CloseConnection(mDbConnection);
            }

            return connStatus;
        }

        /// <summary>
        /// Only checks that the config table has at least one row; the version value itself is
        /// never read. Query errors propagate to the caller, which owns and closes the connection.
        /// </summary>
        private bool GetVersion(DbConnection mDbConnection)
        {
            bool retValue = false;
            string soft_ver_int = "SELECT Soft_version FROM webSite_global_config";
            DbCommand command;
            // The cast works because OpenConnection created the connection type from this same
            // setting.
            if(!svcManagerService.SvcSettings.MSSQLServer)
                command = new NpgsqlCommand(soft_ver_int, (NpgsqlConnection)mDbConnection);
            else
                command = new SqlCommand(soft_ver_int, (SqlConnection)mDbConnection);
            command.CommandTimeout = 30;
            using (DbDataReader reader = command.ExecuteReader())
            {
                retValue = reader.Read();
                reader.Close();
            }
            return retValue;
        }

        public NpgsqlConnectionStringBuilder GetConnBuilder_PGSQL(string connectionString)
        {
            return new NpgsqlConnectionStringBuilder(connectionString);
        }

        public SqlConnectionStringBuilder GetConnBuilder_MSSQL(string connectionString)
        {
            return new SqlConnectionStringBuilder(connectionString);
        }

        /// <summary>
        /// Queries the server's data_directory through the built-in postgres database and assumes
        /// pg_dump sits in the bin folder beside it. For example, C:\PG\data gives the parent C:\PG
        /// and the result C:\PG\bin\pg_dump.exe.
        /// </summary>
        public void GetDumpPath_PGSQL()
        {
            try
            {
                NpgsqlConnectionStringBuilder connBuilder = new NpgsqlConnectionStringBuilder(svcManagerService.SvcSettings.connectionString);
                // Only the database name is replaced; host, port and credentials still come from
                // the configured string.
                connBuilder.Database = "postgres";

                string cmdText = "SELECT setting FROM pg_settings WHERE name = 'data_directory'";                
                object res = CreateCommand_PGSQL(cmdText, connBuilder.ConnectionString, retVal: true);
                // Null here means either the query failed (CreateCommand_PGSQL swallows errors) or
                // it returned no value; either way pathDump_PGSQL keeps its old value.
                if(res == null)
                {
                    return;
                }
                pathDump_PGSQL = System.IO.Path.Combine(System.IO.Directory.GetParent(res.ToString()).ToString(), "bin\\pg_dump.exe");
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message + " " + ex.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Runs one statement on its own connection built from the given string. With retVal it
        /// returns the scalar, otherwise it executes and returns null. Errors are printed and also
        /// give null, so null cannot tell failure from an empty result.
        /// </summary>
        public object CreateCommand_PGSQL(string sqlQuery, string connectionString, NpgsqlParameter[] parameters = null, bool retVal = false, int timeout = 90)
        {
            using (var conn = new NpgsqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    using (var cmd = new NpgsqlCommand(sqlQuery, conn))
                    {
                        cmd.CommandTimeout = timeout;
                        cmd.CommandType = CommandType.Text;

                        if (parameters != null)
                        {
                            cmd.Parameters.AddRange(parameters);
                        }

                        // Parameters are added before Prepare so that the prepared statement
                        // carries their types.
                        cmd.Prepare();

                        if (retVal)
                        {
                            // Returning inside the using still runs the finally, so the connection
                            // is closed.
                            return cmd.ExecuteScalar();
                        }

                        cmd.ExecuteNonQuery();
                    }
                }
                catch (SqlException MyOdbcException)
                {
                    WriteToConsole(MyOdbcException);  // если ошибка в запросе, то ничего не делаем. Это нормальная ситуация
                                                      // до создания таблицы config в БД
                }
                catch (Exception GeneralException)
                {
                    Console.Write(GeneralException.Message + " " + GeneralException.StackTrace);
                }
                finally
                {
                    if (conn != null)
                    {
                        conn.Close();
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Executes a non-query and prints any error to the console; the caller gets no signal of
        /// success or failure.
        /// </summary>
        public void CreateCommand_MSSQL(string queryString, string connectionString, int timeOut)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    using (SqlCommand cmd = new SqlCommand(queryString, conn))
                    {
                        cmd.CommandTimeout = timeOut;
                        // The open happens inside the try, so a connection failure is reported by
                        // the catch blocks rather than thrown.
                        cmd.Connection.Open();
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (SqlException MyOdbcException)
                {
                    WriteToConsole(MyOdbcException);  // если ошибка в запросе, то ничего не делаем. Это нормальная ситуация
                }
                catch (Exception GeneralException)
                {
                    Console.Write(GeneralException.Message + " " + GeneralException.StackTrace);
                }
                finally
                {
                    if (conn != null)
                    {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns an open connection of the configured provider's type, or null after logging the
        /// error to the service log. The caller owns the connection and must close it through
        /// CloseConnection.
        /// </summary>
        public DbConnection OpenConnection()
        {
            try
            {
                DbConnection conn;
                if(!svcManagerService.SvcSettings.MSSQLServer)
                {
                    conn = new NpgsqlConnection(svcManagerService.SvcSettings.connectionString);
                }
                else
                {
                    conn = new SqlConnection(svcManagerService.SvcSettings.connectionString);
                }
                conn.Open();

                return conn;
            }
            catch (Exception ex)
            {
                svcManagerService.Log.Write(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Accepts null, so callers can call it in a finally block even when opening failed.
        /// </summary>
        public void CloseConnection(DbConnection conn)
        {
            if (conn != null)
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Prints every entry of the exception's Errors collection, numbered from 0; the line
        /// labelled SQL carries the error's State.
        /// </summary>
        private static void WriteToConsole(SqlException MyOdbcException)
        {
            for (int i = 0; i < MyOdbcException.Errors.Count; i++)
                Console.Write("ERROR #" + i + "\n" +
                    "Message: " + MyOdbcException.Errors[i].Message + "\n" +
                    "Source: " + MyOdbcException.Errors[i].Source + "\n" +
                    "SQL: " + MyOdbcException.Errors[i].State + "\n");
        }

        private static void AddUinParameter(DbCommand command, string uin)
        {
            DbParameter uinParam = command.CreateParameter();
            uinParam.ParameterName = "@uin";
            uinParam.Value = uin ?? string.Empty;
            command.Parameters.Add(uinParam);
        }

        /// <summary>
        /// Reads every name/value pair from service_config. It returns an empty dictionary for an
        /// empty table, and null when the connection fails or any read fails; for example, a NULL
        /// column makes GetString throw.
        /// </summary>
        public Dictionary<string, string> GetServiceData()
        {
            DbConnection conn = OpenConnection();

            if (conn == null)
                return null;

            try
            {
                string query = "SELECT name, value FROM service_config";
                DbCommand cmd;
                if(!svcManagerService.SvcSettings.MSSQLServer)
                    cmd = new NpgsqlCommand(query, (NpgsqlConnection)conn);
                else
                    cmd = new SqlCommand(query, (SqlConnection)conn);

                using (cmd)
                {
                    cmd.CommandTimeout = 300;
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The indexer is used instead of Add, so a duplicate name keeps its
                            // last value instead of throwing.
                            dict[reader.GetString(0)] = reader.GetString(1);
                        }
                        reader.Close();
                    }
                    return dict;
                }
            }
            catch (SqlException MyOdbcException)
            {
                WriteToConsole(MyOdbcException);  // если ошибка в запросе, то ничего не делаем. Это нормальная ситуация
                                                  // до создания таблицы config в БД
            }
            catch (Exception GeneralException)
            {
                Console.Write(GeneralException.Message + " " + GeneralException.StackTrace);
            }
            finally
            {
                CloseConnection(conn);
            }
            return null;
        }


        /// <summary>
        /// param_id is an int, so interpolating it can only put digits and a sign into the SQL. The
        /// result maps each uin to its integer value; a NULL or non-integer value throws and the
        /// whole result becomes null.
        /// </summary>
        public Dictionary<string, int> GetRgServiceData(int param_id)
        {
            DbConnection conn = OpenConnection();

            if (conn == null)
                return null;

            try
            {
                string query = $"SELECT uin, value FROM rg_service_base WHERE param_id={param_id}";
                DbCommand cmd;
                if (!svcManagerService.SvcSettings.MSSQLServer)
                    cmd = new NpgsqlCommand(query, (NpgsqlConnection)conn);
                else
                    cmd = new SqlCommand(query, (SqlConnection)conn);

                using (cmd)
                {
                    cmd.CommandTimeout = 300;
                    Dictionary<string, int> dict = new Dictionary<string, int>();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            dict[reader.GetString(0)] = reader.GetInt32(1);
                        }
                        reader.Close();
                    }
                    return dict;
                }
            }
            catch (SqlException MyOdbcException)
            {
                WriteToConsole(MyOdbcException);  // если ошибка в запросе, то ничего не делаем. Это нормальная ситуация
                                                  // до создания таблицы config в БД
            }
            catch (Exception GeneralException)
            {
                Console.Write(GeneralException.Message + " " + GeneralException.StackTrace);
            }
            finally
            {
                CloseConnection(conn);
            }
            return null;
        }

        /// <summary>
        /// Counts rows per uin in each result table and sums the counts. The cnt &gt; 10000 filter
        /// applies to the per-table counts before summing, so 6000 + 6000 rows is excluded, and for
        /// 12000 + 5 only 12000 is reported.
        /// </summary>
        public Dictionary<string, int> GetRgResultCountData()
        {
            DbConnection conn = OpenConnection();

            if (conn == null)
                return null;

            try
            {
                string query = @"SELECT t1.uin as uin, SUM(t1.cnt) as cnt FROM 
(
    (SELECT uin, count(*) AS cnt FROM rg_dsc_value GROUP BY uin)
    UNION ALL
    (SELECT uin, count(*) AS cnt FROM rg_cnt_value GROUP BY uin)
 ) t1
    WHERE cnt > 10000
    GROUP BY uin;";
                DbCommand cmd;
                if (!svcManagerService.SvcSettings.MSSQLServer)
                    cmd = new NpgsqlCommand(query, (NpgsqlConnection)conn);
                else
                    cmd = new SqlCommand(query, (SqlConnection)conn);

                using (cmd)
                {
                    // Longer timeout because the query scans both result tables in full.
                    cmd.CommandTimeout = 600;
                    Dictionary<string, int> dict = new Dictionary<string, int>();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            dict[reader.GetString(0)] = reader.GetInt32(1);
                        }
                        reader.Close();
                    }
                    return dict;
                }
            }
            catch (SqlException MyOdbcException)
            {
                WriteToConsole(MyOdbcException);  // если ошибка в запросе, то ничего не делаем. Это нормальная ситуация
                                                  // до создания таблицы config в БД
            }
            catch (Exception GeneralException)
            {
                Console.Write(GeneralException.Message + " " + GeneralException.StackTrace);
            }
            finally
            {
                CloseConnection(conn);
            }
            return null;
        }

        /// <summary>
        /// Returns the cutoff date for one uin from the provider's template, using a row window of
        /// storageDuration + 200. It returns null when there are no rows, when the value is NULL,
        /// or on error.
        /// </summary>
        public DateTime? GetRgDateForRemove(string uin, int storageDuration)
        {
            DbConnection conn = OpenConnection();

            if (conn == null)
                return null;

            try
            {
                DbCommand cmd;
                if (!svcManagerService.SvcSettings.MSSQLServer)
                    cmd = new NpgsqlCommand(string.Format(queryStrRgDateForRemoveFmtPostgreSQL, (storageDuration + 200)), (NpgsqlConnection)conn);
                else
                    cmd = new SqlCommand(string.Format(queryStrRgDateForRemoveFmtMSSQL, (storageDuration + 200)), (SqlConnection)conn);

                using (cmd)
                {
                    cmd.CommandTimeout = 600;
                    AddUinParameter(cmd, uin);
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                // The finally still runs on this return, so the connection is
                                // closed.
                                return reader.GetDateTime(0);
                            }
                        }
                        reader.Close();
                    }
                }
            }
            catch (SqlException MyOdbcException)
            {
                WriteToConsole(MyOdbcException);  // если ошибка в запросе, то ничего не делаем. Это нормальная ситуация
                                                  // до создания таблицы config в БД
            }
            catch (Exception GeneralException)
            {
                Console.Write(GeneralException.Message + " " + GeneralException.StackTrace);
            }
            finally
            {
                CloseConnection(conn);
            }
            return null;
        }

        /// <summary>
        /// Deletes rows of table_name whose col_dt is at or before offDate for one uin, in batches
        /// of min(count, 5000), re-counting after each batch. table_name and col_dt are placed into
        /// the SQL text as given, not as parameters. dictTablesDeletedRows must already hold
        /// table_name; otherwise the first update throws after one batch, and the error is printed.
        /// </summary>
        public void RemoveRowsFromTable(Dictionary<string, int> dictTablesDeletedRows, string table_name, string col_dt, string uin, DateTime offDate)
        {
            DbConnection conn = OpenConnection();
            if (conn == null)
                return;

            try
            {
                using (DbCommand command = !svcManagerService.SvcSettings.MSSQLServer ? (DbCommand)new NpgsqlCommand() : new SqlCommand())
                {
                    command.Connection = conn;
                    AddUinParameter(command, uin);
                    int count = 0;
                    // The inclusive cutoff uses an ISO T-separated literal. The same text is
                    // reused for every recount, relying on the @uin parameter bound once above.
                    string countRecord = $"Select count(*) FROM {table_name} WHERE uin = @uin and {col_dt} <= '{offDate:yyyy-MM-ddTHH:mm:ss}'";
                    command.CommandText = countRecord;
                    command.CommandTimeout = 600;
                    using (DbDataReader reader = command.ExecuteReader()) // получение количества записей для удаления
                    {
                        if (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                count = reader.GetInt32(0);
                            }
                        }
                        reader.Close();
                    }

                    // Nothing matches, so the dictionary stays untouched.
                    if (count == 0)
                    {
                        return;
                    }

                    if (mStop)
                    {
                        return;
                    }

                    while (count > 0)
                    {
                        // Both templates read the uin from the bound @uin parameter, so the uin
                        // passed as {2} does not appear in the text. For example, 12000 matching
                        // rows give batches of 5000, 5000 and then 2000.
                        command.CommandText = svcManagerService.SvcSettings.MSSQLServer 
                            ? string.Format(queryStrRgRemoveRowsFmtMSSQL, table_name, col_dt, uin, offDate, count > 5000 ? 5000 : count)
                            : string.Format(queryStrRgRemoveRowsFmtPGSQL, table_name, col_dt, uin, offDate, count > 5000 ? 5000 : count);
                        command.ExecuteNonQuery();

                        if (mStop)
                        {
                            return;
                        }

                        command.CommandText = countRecord;
                        int count1 = 0;
                        using (DbDataReader reader = command.ExecuteReader()) // получение количества записей для удаления
                        {
                            if (reader.Read())
                            {
                                if (!reader.IsDBNull(0))
                                {
                                    count1 = reader.GetInt32(0);
                                }
                            }
                            reader.Close();
                        }

                        // The deleted amount comes from the drop in the recount, so it also
                        // reflects rows that others removed or inserted in the meantime; 12000
                        // before and 7000 after adds 5000.
                        dictTablesDeletedRows[table_name] += count - count1;
                        count = count1;

                        // The logged cntRows is the number of rows still left, not the number
                        // deleted.
                        svcManagerService.Log.Write($"Remove old result from {table_name} uin= {uin} cntRows = {count}");

                        if (mStop)
                        {
                            return;
                        }
                    }
                }
            }
            catch (SqlException MyOdbcException)
            {
                WriteToConsole(MyOdbcException);
            }
            catch (Exception GeneralException)
            {
                Console.Write(GeneralException.Message + " " + GeneralException.StackTrace);
            }
            finally
            {
                CloseConnection(conn);
            }
        }

        /// <summary>
        /// Appends every passport uin to the caller's list without clearing it, so two calls add
        /// each uin twice. Errors from GetData_* propagate, and a NULL uin becomes an empty string
        /// through ToString.
        /// </summary>
        public void GetRgUinAll(List<string> lst)
        {
            string queryString = @"select psp.uin from rg_passport psp";
            DataRowCollection rows = svcManagerService.SvcSettings.MSSQLServer
                ? GetData_MSSQL(queryString)
                : GetData_PGSQL(queryString);
            if (rows.Count > 0)
            {
                foreach (DataRow row in rows)
                {
                    lst.Add(row["uin"].ToString());
                }
            }
        }
        
        /// <summary>
        /// Passes the uin list to a SQL Server stored procedure as a table-valued parameter, or to
        /// a PostgreSQL function as a text array. It then stores days_off per returned uin, with a
        /// NULL value stored as null. Existing keys are overwritten, other entries are left alone,
        /// and query errors propagate.
        /// </summary>
        public void GetRgDaysOutOfWorkPart(Dictionary<string, int?> dict, string[] lstUin)
        {
            DataRowCollection rows = null;

            if (svcManagerService.SvcSettings.MSSQLServer)
            {
                // The DataTable's columns (uin, then id set to 0) must match the table type the
                // procedure expects.
                DataTable arrUinTable = ConvertToDataTableUin(lstUin);
                Dictionary<string, object> dictParam = new Dictionary<string, object> {
                    { "tmp_arr_uin" , arrUinTable }
                };
                rows = GetData_MSSQL("pp_get_all_logger_day_out_of_work_part", dictParam, CommandType.StoredProcedure);
            }
            else
            {
                string queryString = @"select * from ff_get_all_logger_day_out_of_work_internal(:tmp_arr_uin);";
                NpgsqlParameter[] npgParam = new NpgsqlParameter[] { 
                    new NpgsqlParameter("tmp_arr_uin", NpgsqlDbType.Array | NpgsqlDbType.Text) { Value = lstUin }
                };
                rows = GetData_PGSQL(queryString, npgParam, 180);
            }
            
            if(rows == null)
            {
                return;
            }

            if (rows.Count > 0)
            {
                foreach(DataRow row in rows)
                {
                    string uin = row["uin"].ToString();
                    // days_off goes through its text form, so any numeric column holding a whole
                    // number converts; text such as 3.5 throws FormatException.
                    dict[uin] = (row["days_off"] == System.DBNull.Value) ? (int?)null : Convert.ToInt32(row["days_off"].ToString());
                }
            }
        }

        /// <summary>
        /// Fills a single table named customTable and returns its rows; an empty result gives an
        /// empty collection.
        /// </summary>
        private DataRowCollection GetData_MSSQL(string queryString, Dictionary<string, object> dictParam = null, CommandType commandType = CommandType.Text)
        {
            string tableName = "customTable";
            DataSet dataSet = GetData_MSSQL_DataSet(queryString, dictParam, commandType, tableName);
            return dataSet.Tables[tableName].Rows;
        }

        /// <summary>
        /// Fill opens and closes the connection itself when given a closed one. AddWithValue with a
        /// DataTable value produces a structured (table-valued) parameter.
        /// </summary>
        private DataSet GetData_MSSQL_DataSet(string queryString, Dictionary<string, object> dictParam, CommandType commandType, string tableName)
        {
            DataSet ds = new DataSet();
            DataTable table = new DataTable(tableName);
            ds.Tables.Add(table);
            using (SqlConnection conn = new SqlConnection(svcManagerService.SvcSettings.connectionString))
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    SqlCommand command = new SqlCommand(queryString, conn) { CommandTimeout = 300, CommandType = commandType };
                    if (dictParam != null)
                    {
                        foreach (KeyValuePair<string, object> pair in dictParam)
                        {
                            command.Parameters.AddWithValue(pair.Key, pair.Value);
                        }
                    }
                    adapter.SelectCommand = command;
                    adapter.Fill(ds, tableName);
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                return ds;
            }
        }

        /// <summary>
        /// Runs the query on a fresh connection and loads every result row into memory. Errors are
        /// rethrown after the finally closes the connection.
        /// </summary>
        public DataRowCollection GetData_PGSQL(string sqlQuery, NpgsqlParameter[] parameters = null, int timeout = 90)
        {
            using (var conn = new NpgsqlConnection(svcManagerService.SvcSettings.connectionString))
            {
                using (var command = new NpgsqlCommand(sqlQuery, conn))
                {
                    command.CommandType = CommandType.Text;
                    command.CommandTimeout = timeout;

                    if (parameters != null)
                    {
                        command.Parameters.AddRange(parameters);
                    }

                    try
                    {
                        conn.Open();
                        command.Prepare();
                        using (var reader = command.ExecuteReader())
                        {
                            var retValue = GetRows(reader);
                            reader.Close();
                            return retValue;
                        }
                    }
                    catch (Exception exp)
                    {
                        throw exp;
                    }
                    finally
                    {
                        if (conn != null)
                        {
                            conn.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load is skipped when there are no rows, so an empty result yields a table without
        /// columns; callers only index columns while iterating rows, so this never matters.
        /// </summary>
        private DataRowCollection GetRows(DbDataReader reader)
        {
            DataTable dataTable = new DataTable();
            if (reader.HasRows)
            {
                dataTable.Load(reader);
            }
            return dataTable.Rows;
        }

        /// <summary>
        /// A null array gives an empty table that still has the id column, so it can be passed as
        /// an empty table-valued parameter.
        /// </summary>
        public DataTable ConvertToDataTableId(int[] arrId)
        {
            var table = new DataTable();
            table.Columns.Add("id", typeof(int));

            if(arrId == null)
            {
                return table;
            }

            foreach (var itemId in arrId)
            {
                var row = table.NewRow();
                row["id"] = itemId;
                table.Rows.Add(row);
            }

            return table;
        }

        /// <summary>
        /// Unlike ConvertToDataTableId, a null array throws here, because the foreach dereferences
        /// it.
        /// </summary>
        public DataTable ConvertToDataTableUin(string[] arrUin)
        {
            var table = new DataTable();
            table.Columns.Add("uin", typeof(string));
            table.Columns.Add("id", typeof(int));

            foreach (var itemUin in arrUin)
            {
                var row = table.NewRow();
                row["uin"] = itemUin;
                row["id"] = 0;
                table.Rows.Add(row);
            }

            return table;
        }

        /// <summary>
        /// Builds one script from dict and runs it as a single command with the default 90-second
        /// timeout; errors propagate. On SQL Server an all-null or empty dict produces an empty
        /// script, and executing an empty command text throws.
        /// </summary>
        public void UpdateStatData(Dictionary<string, int?> dict)
        {
            string query;
            if (svcManagerService.SvcSettings.MSSQLServer)
            {
                query = update_stat_data_MSSQL(dict);
                SetData_MSSQL(query);
            }
            else
            {
                query = update_stat_data_PGSQL(dict);
                SetData_PGSQL(query);
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' literal; for example ab'c
        /// becomes ab''c. A null value is returned as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Emits one insert-or-update block per non-null entry for param_id 1, and every block uses
        /// the same local DateTime.Now. For example, {"A": 5} inserts ('A', 1, now, 5) or sets
        /// value 5 on the existing row.
        /// </summary>
        public static string update_stat_data_MSSQL(Dictionary<string, int?> dict)
        {
            StringBuilder sb = new StringBuilder();
            var dt = DateTime.Now;
            foreach (var key in dict)
            {
                if(!key.Value.HasValue)
                {
                    continue;
                }

                sb.AppendLine(string.Format(@"IF NOT EXISTS(SELECT * FROM rg_stat_value WHERE uin = '{0}' and param_id = 1)
  INSERT INTO rg_stat_value (uin, param_id, dt, value) VALUES('{0}', 1, '{2:yyyy-MM-ddTHH:mm:ss}', {1});
 ELSE
  UPDATE rg_stat_value SET value = {1}, dt = '{2:yyyy-MM-ddTHH:mm:ss}' WHERE uin = '{0}' and param_id = 1;", EscapeSqlLiteral(key.Key), key.Value, dt));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Packs the non-null entries into an array of the composite type uin_int_dicttype and
        /// upserts them through unnest with ON CONFLICT(uin, param_id). This needs a unique
        /// constraint on those two columns. For example, {"A": 5, "B": null} gives ARRAY[('A', 5)].
        /// </summary>
        public static string update_stat_data_PGSQL(Dictionary<string, int?> dict)
        {
            var dt = DateTime.Now;
            // As in the MSSQL version, null values are skipped. An empty or all-null dict yields ARRAY[].
            var arr = $"ARRAY[{string.Join(",", dict.Where(x => x.Value.HasValue).Select(x => $"('{EscapeSqlLiteral(x.Key)}', {x.Value})"))}]::uin_int_dicttype[]";

            // {0} is the array literal; {1} is the timestamp, formatted with a space separator.
            string query_tmpl = @"insert into rg_stat_value as t (uin, param_id, dt, value)
select  u.uin, 1, '{1:yyyy-MM-dd HH:mm:ss}', u.id from unnest({0}) AS u
    on conflict(uin, param_id)
    do update
        set value = EXCLUDED.value, dt = EXCLUDED.dt
        where t.uin = EXCLUDED.uin and t.param_id = EXCLUDED.param_id;";
            return string.Format(query_tmpl, arr, dt);
        }

        /// <summary>
        /// Runs one SQL Server statement or procedure on its own connection, binding parameters
        /// with AddWithValue. With retVal it returns the scalar, otherwise it returns null; errors
        /// are rethrown after the connection closes.
        /// </summary>
        public object SetData_MSSQL(string sqlQuery, CommandType cmdType = CommandType.Text, Dictionary<string, object> dictParam = null, bool retVal = false, int timeout = 90)
        {
            using (var conn = new SqlConnection(svcManagerService.SvcSettings.connectionString))
            {
                try
                {
                    conn.Open();

                    using (var command = new SqlCommand(sqlQuery, conn))
                    {
                        command.CommandTimeout = timeout;
                        command.CommandType = cmdType;

                        if (dictParam != null)
                        {
                            foreach (var item in dictParam)
                            {
                                command.Parameters.AddWithValue(item.Key, item.Value);
                            }
                        }
                        command.Prepare();
                        if (retVal)
                        {
                            return command.ExecuteScalar();
                        }
                        command.ExecuteNonQuery();
                        return null;
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    if (conn != null)
                    {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// PostgreSQL counterpart of SetData_MSSQL: it takes ready-made NpgsqlParameters and always
        /// runs text commands.
        /// </summary>
        public object SetData_PGSQL(string sqlQuery, NpgsqlParameter[] parameters = null, bool retVal = false, int timeout = 90)
        {
            using (var conn = new NpgsqlConnection(svcManagerService.SvcSettings.connectionString))
            {
                try
                {
                    conn.Open();
                    using (var command = new NpgsqlCommand(sqlQuery, conn))
                    {
                        command.CommandTimeout = timeout;
                        command.CommandType = CommandType.Text;

                        if (parameters != null)
                        {
                            command.Parameters.AddRange(parameters);
                        }

                        command.Prepare();
                        if (retVal)
                        {
                            return command.ExecuteScalar();
                        }
                        command.ExecuteNonQuery();
                        return null;
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    if (conn != null)
                    {
                        conn.Close();
                    }
                }
            }
        }


    }


}
