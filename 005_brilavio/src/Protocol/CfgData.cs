/*
 * Carries an array of integer alarm values and four arrays of description strings as settable
 * properties, with no logic.
 */
using System;

namespace Protocol
{
    public class CfgData
    {
        public Int32[] mDscAlarmValue { get; set; }

        public String[] mDscHighLvlDesc { get; set; }
        public String[] mDscLowLvlDesc { get; set; }
        public String[] mDscLeadingDesc { get; set; }
        public String[] mDscTrailingDesc { get; set; }
    }
}
