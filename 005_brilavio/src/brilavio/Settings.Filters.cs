/*
 * Keeps the list of filter keys and stores it in the forms section of the ini file as enum names
 * joined by semicolons. LoadFilters replaces the list only when a value was read, and SaveFilters
 * writes whatever list is current. A round trip keeps the order and any duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IniParser.Model;

namespace brilavio
{
    /// <summary>
    /// The keys the device-list filter searches by.
    /// </summary>
    public static partial class Settings
    {
        public static List<FiltersLogger.FiltersKey> filtersLogger { get; set; } = new List<FiltersLogger.FiltersKey>
        {
            FiltersLogger.FiltersKey.NameLogger,
            FiltersLogger.FiltersKey.GroupLogger,
            // The type keys let each kind of item through (CheckLoggerOnFilter): all are shown at first.
            FiltersLogger.FiltersKey.LoggerType,
            FiltersLogger.FiltersKey.ModemType,
            FiltersLogger.FiltersKey.TemplateLoggerType,
            FiltersLogger.FiltersKey.TemplateModemType,
        };

        static partial void LoadFilters(IniData data)
        {
            string keys = data["forms"]["filtersLogger"];
            if (keys == null) return;
            // Empty pieces and names that case-sensitive Enum.TryParse rejects are dropped, e.g.
            // "NameLogger;;Bogus;ModemType" gives [NameLogger, ModemType]; an empty string gives
            // an empty list, not the defaults.
            filtersLogger = keys.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => Enum.TryParse(x, out FiltersLogger.FiltersKey k) ? (FiltersLogger.FiltersKey?)k : null)
                .Where(x => x != null).Select(x => x.Value).ToList();
        }

        static partial void SaveFilters(IniData data)
        {
            // A null list is written as an empty value, which LoadFilters reads back as an empty
            // list.
            data["forms"]["filtersLogger"] = string.Join(";", filtersLogger ?? new List<FiltersLogger.FiltersKey>());
        }
    }
}
