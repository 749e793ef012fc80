// Stand-in for System.Web.Security.AntiXss.AntiXssEncoder (the AntiXss library), which Mono's System.Web lacks.
// Characters of the code charts marked safe pass through; every other character, and the HTML
// specials in any chart, is written as an entity.
using System;
using System.Collections.Generic;
using System.Text;

namespace System.Web.Security.AntiXss
{
    public static class AntiXssEncoder
    {
        private static readonly List<KeyValuePair<int, int>> safeRanges = new List<KeyValuePair<int, int>>
        {
            new KeyValuePair<int, int>('0', '9'), new KeyValuePair<int, int>('A', 'Z'), new KeyValuePair<int, int>('a', 'z'), new KeyValuePair<int, int>(' ', ' ')
        };

        public static void MarkAsSafe(LowerCodeCharts lower, LowerMidCodeCharts lowerMid, MidCodeCharts mid, UpperMidCodeCharts upperMid, UpperCodeCharts upper)
        {
            lock (safeRanges)
            {
                Add(lower.HasFlag(LowerCodeCharts.BasicLatin), 0x20, 0x7E);
                Add(lower.HasFlag(LowerCodeCharts.C1ControlsAndLatin1Supplement), 0xA0, 0xFF);
                Add(lower.HasFlag(LowerCodeCharts.LatinExtendedA), 0x100, 0x17F);
                Add(lower.HasFlag(LowerCodeCharts.LatinExtendedB), 0x180, 0x24F);
                Add(lower.HasFlag(LowerCodeCharts.IpaExtensions), 0x250, 0x2AF);
                Add(lower.HasFlag(LowerCodeCharts.SpacingModifierLetters), 0x2B0, 0x2FF);
                Add(lower.HasFlag(LowerCodeCharts.CombiningDiacriticalMarks), 0x300, 0x36F);
                Add(lower.HasFlag(LowerCodeCharts.Cyrillic), 0x400, 0x4FF);
                Add(upperMid.HasFlag(UpperMidCodeCharts.CyrillicExtendedA), 0x2DE0, 0x2DFF);
            }
        }

        private static void Add(bool marked, int first, int last)
        {
            if (marked) safeRanges.Add(new KeyValuePair<int, int>(first, last));
        }

        public static string HtmlEncode(string input, bool useNamedEntities)
        {
            if (input == null) return null;
            var sb = new StringBuilder(input.Length);
            foreach (char c in input)
            {
                switch (c)
                {
                    case '<': sb.Append(useNamedEntities ? "&lt;" : "&#60;"); continue;
                    case '>': sb.Append(useNamedEntities ? "&gt;" : "&#62;"); continue;
                    case '&': sb.Append(useNamedEntities ? "&amp;" : "&#38;"); continue;
                    case '"': sb.Append(useNamedEntities ? "&quot;" : "&#34;"); continue;
                    case '\'': sb.Append("&#39;"); continue;
                }
                if (IsSafe(c)) sb.Append(c); else sb.Append("&#").Append((int)c).Append(';');
            }
            return sb.ToString();
        }

        private static bool IsSafe(char c)
        {
            lock (safeRanges)
                foreach (var r in safeRanges)
                    if (c >= r.Key && c <= r.Value) return true;
            return false;
        }
    }
}
