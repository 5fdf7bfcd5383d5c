/*
 * Maps the schematic library's harness cavity part type onto the drawing's enum; crimp, seal and
 * plug map by name and every other value becomes Other.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using SCH;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class THarnessCavityPartTypeHelper
    {
        public static HarnessCavityPartType ToHarnessCavityPartType(this THarnessCavityPartType source)
        {
            switch (source)
            {
                case THarnessCavityPartType.hctCrimp:
                    return HarnessCavityPartType.Crimp;
                case THarnessCavityPartType.hctSeal:
                    return HarnessCavityPartType.Seal;
                case THarnessCavityPartType.hctPlug:
                    return HarnessCavityPartType.Plug;
                default:
                    return HarnessCavityPartType.Other;
            }
        }
    }
}
