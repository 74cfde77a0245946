/*
 * Defines nine item kinds as an enum; with no explicit values they are numbered 0 to 8 in
 * declaration order, starting with DatabaseBackup at 0.
 */
using DataBase;
using Newtonsoft.Json;
using Npgsql;
using NpgsqlTypes;
using System.Collections.Concurrent;
using System.ServiceProcess;
using Util;

namespace svcManagerService
{
    public enum CustomItemType
    {
        DatabaseBackup,
        DatabaseService,
        LogService,
        DbSysEvent,
        ArcService,
        DbCntResult,
        LogModbusService,
        LogMessageService,
        DatabaseStat
    }    
}
