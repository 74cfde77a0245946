namespace brilavio
{
    /// <summary>
    /// Formula of a calculated input: (A1 op A2) * K1 + K2, op picked by Formula
    /// (0 +, 1 -, 2 *, 3 /). A1 and A2 name a source: "-", "const" (then A1_Value / A2_Value),
    /// a parameter of the same device, or "uin_param" of another one.
    /// </summary>
    public class CalcInSett
    {
        /// <summary>Key of the result's unit in DataBaseOperator.UnitDict (26 is no unit).</summary>
        public int Unit { get; set; } = 26;
        public int Formula { get; set; }
        public double K1 { get; set; } = 1;
        public double K2 { get; set; }
        public string A1 { get; set; } = "-";
        public string A2 { get; set; } = "-";
        public double A1_Value { get; set; }
        public double A2_Value { get; set; }

        public CalcInSett()
        { }

        public CalcInSett(CalcInSett copy)
        {
            Unit = copy.Unit;
            Formula = copy.Formula;
            K1 = copy.K1;
            K2 = copy.K2;
            A1 = copy.A1;
            A2 = copy.A2;
            A1_Value = copy.A1_Value;
            A2_Value = copy.A2_Value;
        }
    }
}
