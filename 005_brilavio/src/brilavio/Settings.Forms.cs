/*
 * Keeps graph settings keyed by string and stores them in the forms section as one serialized
 * value. Loading keeps the current dictionary when the value is empty, deserializes to null or
 * throws. A failure is only written to the console.
 */
using System;
using System.Collections.Generic;
using IniParser.Model;
using Util;

namespace brilavio
{
    /// <summary>
    /// The settings of the measuring window's graphs, kept as JSON in settings.ini.
    /// </summary>
    public static partial class Settings
    {
        public static Dictionary<string, GraphSett> GraphSetts { get; set; } = new Dictionary<string, GraphSett>();

        static partial void LoadForms(IniData data)
        {
            try
            {
                if (!string.IsNullOrEmpty(data["forms"]["GraphSetts"]))
                    GraphSetts = Serializer.DeserializeValue<Dictionary<string, GraphSett>>(data["forms"]["GraphSetts"]) ?? GraphSetts;
            }
            catch (Exception e)
            {
                Console.Write(e.Message);
            }
        }

        static partial void SaveForms(IniData data)
        {
            data["forms"]["GraphSetts"] = Serializer.SerializeValue(GraphSetts);
        }
    }
}
