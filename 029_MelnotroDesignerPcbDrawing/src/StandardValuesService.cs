/*
 * Supplies fixed lists of preset view scales, layer scales and number precisions through
 * IStandardValuesService. The scale arrays are built once per instance. The precision list is
 * created on first access and then reused, and the supported precisions are a filtered view over
 * that list.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IStandardValuesService))]
    public class StandardValuesService : IStandardValuesService
    {
        private const int MaxSupportedPrecision = 5;

        /// <summary>
        /// Fifteen presets that mix reductions and enlargements. They are not sorted, so callers
        /// receive them in this order.
        /// </summary>
        private readonly Scale[] standardViewScales = new[]
        {
            new Scale(1, 1),
            new Scale(1, 2),
            new Scale(2, 3),
            new Scale(1, 4),
            new Scale(1, 8),
            new Scale(1, 12),
            new Scale(1, 16),
            new Scale(2, 1),
            new Scale(5, 2),
            new Scale(3, 2),
            new Scale(4, 1),
            new Scale(5, 1),
            new Scale(8, 1),
            new Scale(12, 1),
            new Scale(16, 1)
        };

        public IEnumerable<Scale> StandardViewScales => standardViewScales;

        /// <summary>
        /// Thirteen presets in a 1-2-5 progression, from Scale(1, 1) up to Scale(10000, 1).
        /// </summary>
        private readonly Scale[] standardLayerScales = new[]
        {
            new Scale(1, 1),
            new Scale(2, 1),
            new Scale(5, 1),
            new Scale(10, 1),
            new Scale(20, 1),
            new Scale(50, 1),
            new Scale(100, 1),
            new Scale(200, 1),
            new Scale(500, 1),
            new Scale(1000, 1),
            new Scale(2000, 1),
            new Scale(5000, 1),
            new Scale(10000, 1)
        };

        public IEnumerable<Scale> StandardLayerScales => standardLayerScales;

        private List<NumberPrecision> standardNumberPrecisions;

        public IEnumerable<NumberPrecision> StandardNumberPrecisions
        {
            get
            {
                if (standardNumberPrecisions == null)
                {
                    standardNumberPrecisions = new List<NumberPrecision>();
                    // The inclusive bound gives eleven precisions, 0 through 10.
                    for (int i = 0; i <= 10; i++)
                    {
                        standardNumberPrecisions.Add(new NumberPrecision { Value = i });
                    }
                }
                return standardNumberPrecisions;
            }
        }

        /// <summary>
        /// The filter is evaluated again on each enumeration, and with the cap of 5 it yields
        /// values 0 through 5.
        /// </summary>
        public IEnumerable<NumberPrecision> SupportedNumberPrecisions => StandardNumberPrecisions.Where(x => x.Value <= MaxSupportedPrecision);
    }
}
