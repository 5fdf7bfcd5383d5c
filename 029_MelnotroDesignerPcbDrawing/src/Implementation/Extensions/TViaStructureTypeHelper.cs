using PCB;
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class TViaStructureTypeHelper
    {
        /// <summary>
        /// Returns an empty string for a type that is not listed.
        /// </summary>
        public static string GetName(this TViaStructureType viaType)
        {
            switch (viaType)
            {
                case TViaStructureType.eViaStructureType_1a:
                    return "Type 1A";
                case TViaStructureType.eViaStructureType_1b:
                    return "Type 1B";
                case TViaStructureType.eViaStructureType_2a:
                    return "Type 2A";
                case TViaStructureType.eViaStructureType_2b:
                    return "Type 2B";
                case TViaStructureType.eViaStructureType_3a:
                    return "Type 3A";
                case TViaStructureType.eViaStructureType_3b:
                    return "Type 3B";
                case TViaStructureType.eViaStructureType_4a:
                    return "Type 4A";
                case TViaStructureType.eViaStructureType_4b:
                    return "Type 4B";
                case TViaStructureType.eViaStructureType_5:
                    return "Type 5";
                case TViaStructureType.eViaStructureType_6a:
                    return "Type 6A";
                case TViaStructureType.eViaStructureType_6b:
                    return "Type 6B";
                case TViaStructureType.eViaStructureType_7:
                    return "Type 7";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// A side other than Top or Bottom is described as Both. Type 5 ignores the side.
        /// </summary>
        public static string GetDescription(this TViaStructureType viaType, TViaStructureFeatureSide side)
        {
            string sideStr;
            switch (side)
            {
                case TViaStructureFeatureSide.eViaStructureFeatureSide_Top:
                    sideStr = "Top";
                    break;
                case TViaStructureFeatureSide.eViaStructureFeatureSide_Bottom:
                    sideStr = "Bottom";
                    break;
                default:
                    sideStr = "Both";
                    break;
            }

            switch (viaType)
            {
                case TViaStructureType.eViaStructureType_1a:
                case TViaStructureType.eViaStructureType_1b:
                    return $"Tenting {sideStr}";

                case TViaStructureType.eViaStructureType_2a:
                case TViaStructureType.eViaStructureType_2b:
                    return $"Tenting {sideStr}, Covering {sideStr}";

                case TViaStructureType.eViaStructureType_3a:
                case TViaStructureType.eViaStructureType_3b:
                    return $"Plugging {sideStr}";

                case TViaStructureType.eViaStructureType_4a:
                case TViaStructureType.eViaStructureType_4b:
                    return $"Plugging {sideStr}, Covering {sideStr}";

                case TViaStructureType.eViaStructureType_5:
                    return "Filling";

                case TViaStructureType.eViaStructureType_6a:
                case TViaStructureType.eViaStructureType_6b:
                    return $"Filling, Covering {sideStr}";

                case TViaStructureType.eViaStructureType_7:
                    return $"Filling, Capping {sideStr}";

                default:
                    return String.Empty;
            }
        }
    }
}
