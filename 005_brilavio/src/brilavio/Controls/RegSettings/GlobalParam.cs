namespace brilavio.Controls.RegSettings
{
    public static partial class GlobalParam
    {
        /// <summary>
        /// The two id characters that carry ss_fw: its tens as one hex digit, then its units, the
        /// reverse of ss_fw = tens nibble * 10 + units nibble read from the id (12 gives "12").
        /// </summary>
        public static string ss_fw_ToStr(byte ss_fw)
        {
            return string.Format("{0:X1}{1}", ss_fw / 10, ss_fw % 10);
        }
    }
}
