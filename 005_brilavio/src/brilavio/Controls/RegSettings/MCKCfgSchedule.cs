/*
 * Holds one serializable schedule record as public fields: type, day, weekday, and the time and
 * period values.
 */
using System;

namespace brilavio.Controls.RegSettings
{
    //  SCHEDULE ========================
    [Serializable]
    public class MCKCfgSchedule
    {
        public byte type;
        public byte day;        
        public byte weekday;
        public UInt16 time;
        public UInt16 period;
    }
    //  END OF SCHEDULE ========================
}
