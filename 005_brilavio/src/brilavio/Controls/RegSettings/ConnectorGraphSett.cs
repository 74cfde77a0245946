/*
 * Builds the connector layout as eleven groups: A, CT, R and M1. to M8. Each group holds up to
 * eight slots, each with a display name, an absolute connector index and an active flag. The
 * caller's dictionary maps connector index to active value and is shared across all groups.
 */
using System.Collections.Generic;
using System.Linq;

namespace brilavio.Controls.RegSettings
{
    public class ConnectorGraphSett
    {
        public const int cntConn = 8;

        public int Id { get; set; }
        public int[] Connector { get; set; } = null;
        public string[] ConnName { get; set; } = null;
        public int[] Active { get; set; } = null;

        public static List<ConnectorGraphSett> ConnectorFillList(Dictionary<int, int> dict)
        {
            int id = 0;

            List<ConnectorGraphSett> list = new List<ConnectorGraphSett>();

            ConnectorGraphSett sett = GetConnData(id++, 48, "A", new List<int> { 1, 2, 6, 7 }, dict);
            list.Add(sett);
            sett = GetConnData(id++, 16, "CT", new List<int> { 1, 2, 3, 4, 5, 6 }, dict);
            list.Add(sett);
            sett = GetConnData(id++, 320, "R", new List<int> { 1, 2, 3, 4, 5 }, dict);
            list.Add(sett);

            // Group i starts at 64 + i*16, so i=2 gives names M3.1 to M3.8 on connectors 96 to
            // 103.
            for (int i = 0; i < 8; i++)
            {
                sett = GetConnData(id++, 64 + i * 16, $"M{i + 1}.", new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 }, dict);
                list.Add(sett);
            }

            return list;
        }

        // startConnIdx - from 0
        static ConnectorGraphSett GetConnData(int id, int startConnIdx, string namePrefix, List<int> connectors, Dictionary<int, int> dict)
        {
            ConnectorGraphSett cgs = new ConnectorGraphSett
            {
                Id = id,
                ConnName = new string[cntConn],
                Active = new int[cntConn],
                Connector = new int[cntConn]
            };
            var s = cgs;

            // Slots past the list length keep null names and 0 values, so group A fills only four
            // of eight.
            int idx = 0;
            foreach (int i in connectors)
            {
                s.ConnName[idx] = $"{ namePrefix }{ i }";
                s.Connector[idx] = startConnIdx + i - 1;

                // An index not yet in the dictionary is added with the default 1, so the caller's
                // dictionary gains entries.
                if (!dict.ContainsKey(s.Connector[idx]))
                    dict[s.Connector[idx]] = 1;

                s.Active[idx] = dict[s.Connector[idx]];
                ++idx;
            }

            return cgs;
        }
    }
}
