using System.Drawing;
using Newtonsoft.Json;

namespace brilavio
{
    /// <summary>
    /// One parameter of one device in the measuring window's graph settings, keyed "uin_param".
    /// Active and CalcIn are kept in Settings.GraphSetts between sessions; the colours are handed
    /// out again on every recolouring, so they are not stored.
    /// </summary>
    public class GraphSett
    {
        public int Active { get; set; }
        public string Uin { get; set; }
        public string ParamName { get; set; }
        /// <summary>Index of the parameter in GlobalParam.AllParamArchiveCsv.</summary>
        public int ParamIndex { get; set; }
        public string Unit { get; set; }
        /// <summary>Formula of a calculated input (RIn); null for a measured parameter.</summary>
        public CalcInSett CalcIn { get; set; }
        [JsonIgnore]
        public Color BackColor { get; set; }
        [JsonIgnore]
        public Color ForeColor { get; set; }
    }
}
