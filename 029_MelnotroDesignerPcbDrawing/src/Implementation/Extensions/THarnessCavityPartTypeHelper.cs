using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using SCH;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class THarnessCavityPartTypeHelper
    {
        /// <summary>
        /// Cavity part types without a direct match fall back to Other.
        /// </summary>
        public static HarnessCavityPartType ToHarnessCavityPartType(this THarnessCavityPartType source)
        {
            switch (source)
            {
                case THarnessCavityPartType.THarnessCavityPartType_Crimp:
                    return HarnessCavityPartType.Crimp;
                case THarnessCavityPartType.THarnessCavityPartType_Seal:
                    return HarnessCavityPartType.Seal;
                case THarnessCavityPartType.THarnessCavityPartType_Plug:
                    return HarnessCavityPartType.Plug;
                default:
                    return HarnessCavityPartType.Other;
            }
        }
    }
}
