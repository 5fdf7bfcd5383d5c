/*
 * Supplies standard scales for views and layers, plus standard and supported number precisions as
 * separate lists.
 */
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IStandardValuesService
    {
        IEnumerable<Scale> StandardViewScales { get; }
        IEnumerable<Scale> StandardLayerScales { get; }
        IEnumerable<NumberPrecision> StandardNumberPrecisions { get; }
        IEnumerable<NumberPrecision> SupportedNumberPrecisions { get; }
    }
}
