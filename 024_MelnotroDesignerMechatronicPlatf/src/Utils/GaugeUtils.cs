/*
 * Converts a wire gauge written as a number followed by AWG into an integer from a fixed table of
 * gauges 0 to 56, returning 0 for anything it cannot match.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Platform.Utils
{
    public class GaugeUtils
    {
        /// <summary>
        /// Each pair holds a gauge number and its stored value, and the lookup searches by the
        /// first item. The values shrink as the gauge number grows.
        /// </summary>
        private static List<Tuple<int, int>> gaugeToMills = new List<Tuple<int, int>>() {
            new Tuple<int, int>(0, 3248610),
            new Tuple<int, int>(1, 2892970),
            new Tuple<int, int>(2, 2576270),
            new Tuple<int, int>(3, 2294230),
            new Tuple<int, int>(4, 2043000),
            new Tuple<int, int>(5, 1819000),
            new Tuple<int, int>(6, 1620000),
            new Tuple<int, int>(7, 1443000),
            new Tuple<int, int>(8, 1285000),
            new Tuple<int, int>(9, 1144000),
            new Tuple<int, int>(10, 1019000),
            new Tuple<int, int>(11, 907000),
            new Tuple<int, int>(12, 808000),
            new Tuple<int, int>(13, 720000),
            new Tuple<int, int>(14, 641000),
            new Tuple<int, int>(15, 571000),
            new Tuple<int, int>(16, 508000),
            new Tuple<int, int>(17, 453000),
            new Tuple<int, int>(18, 403000),
            new Tuple<int, int>(19, 359000),
            new Tuple<int, int>(20, 320000),
            new Tuple<int, int>(21, 285000),
            new Tuple<int, int>(22, 253000),
            new Tuple<int, int>(23, 226000),
            new Tuple<int, int>(24, 201000),
            new Tuple<int, int>(25, 179000),
            new Tuple<int, int>(26, 159000),
            new Tuple<int, int>(27, 142000),
            new Tuple<int, int>(28, 126000),
            new Tuple<int, int>(29, 113000),
            new Tuple<int, int>(30, 100000),
            new Tuple<int, int>(31, 89000),
            new Tuple<int, int>(32, 80000),
            new Tuple<int, int>(33, 71000),
            new Tuple<int, int>(34, 63000),
            new Tuple<int, int>(35, 56000),
            new Tuple<int, int>(36, 50000),
            new Tuple<int, int>(37, 45000),
            new Tuple<int, int>(38, 40000),
            new Tuple<int, int>(39, 35000),
            new Tuple<int, int>(40, 31000),
            new Tuple<int, int>(41, 28000),
            new Tuple<int, int>(42, 25000),
            new Tuple<int, int>(43, 22000),
            new Tuple<int, int>(44, 20000),
            new Tuple<int, int>(45, 18000),
            new Tuple<int, int>(46, 16000),
            new Tuple<int, int>(47, 14000),
            new Tuple<int, int>(48, 12000),
            new Tuple<int, int>(49, 11000),
            new Tuple<int, int>(50, 10000),
            new Tuple<int, int>(51, 8800),
            new Tuple<int, int>(52, 7800),
            new Tuple<int, int>(53, 7000),
            new Tuple<int, int>(54, 6200),
            new Tuple<int, int>(55, 5500),
            new Tuple<int, int>(56, 4900)
        };

        /// <summary>
        /// The input needs exactly one space and the upper-case suffix. "8 AWG" splits into "8" and
        /// "AWG", parses to 8 and returns 1285000, while "8AWG", "8 awg", " 8 AWG" and "57 AWG" all
        /// return 0. "0 AWG" returns 3248610, so a result of 0 never stands for a table entry.
        /// </summary>
        public static int AWGToCoords(string gauge)
        {
            int ngauge;
            var gaugeParts = gauge.Split(' ');
            // int.TryParse accepts a leading sign, so "+8 AWG" still finds gauge 8, while "-1 AWG"
            // parses but has no entry.
            if (gaugeParts.Length == 2 && gaugeParts[1] == "AWG" && int.TryParse(gaugeParts[0], out ngauge))
            {
                // FirstOrDefault yields null for a number outside 0 to 56, and the
                // null-conditional turns that into 0.
                return gaugeToMills.FirstOrDefault(p => p.Item1 == ngauge)?.Item2 ?? 0;
            }
            return 0;
        }
    }
}
