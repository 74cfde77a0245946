/*
 * Declares two property bags: one holding four integers and a timestamp, and one pairing a value
 * string with a unit string.
 */
using System;

namespace Protocol
{
    public class CfgInfo
    {
        public Int32 id { get; set; }
        public Int32 ss { get; set; }
        public Int32 n { get; set; }
        public DateTime dt { get; set; }
        public Int32 up { get; set; }
    }
    public class ParamValueUnit
    {
        public string Value { get; set; }
        public string Unit { get; set; }
    }
}
