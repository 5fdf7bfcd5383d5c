/*
 * Turns a PCB via structure type into display text: GetName gives its short type label, and
 * GetDescription a phrase built from the type's treatment and the side it applies to. Paired A and
 * B types share one description and differ only in their name. Any type not listed gives an empty
 * string from both methods.
 */
using PCB;
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class TViaStructureTypeHelper
    {
        public static string GetName(this TViaStructureType viaType)
        {
            // Each listed type maps to its label; the 2A tenting-and-covering type, for example,
            // gives "Type 2A".
            switch (viaType)
            {
                case TViaStructureType.eViaStructureType_1A_Tenting:
                    return "Type 1A";
                case TViaStructureType.eViaStructureType_1B_Tenting:
                    return "Type 1B";
                case TViaStructureType.eViaStructureType_2A_TentingAndCovering:
                    return "Type 2A";
                case TViaStructureType.eViaStructureType_2B_TentingAndCovering:
                    return "Type 2B";
                case TViaStructureType.eViaStructureType_3A_Plugging:
                    return "Type 3A";
                case TViaStructureType.eViaStructureType_3B_Plugging:
                    return "Type 3B";
                case TViaStructureType.eViaStructureType_4A_PluggingAndCovering:
                    return "Type 4A";
                case TViaStructureType.eViaStructureType_4B_PluggingAndCovering:
                    return "Type 4B";
                case TViaStructureType.eViaStructureType_5_Filling:
                    return "Type 5";
                case TViaStructureType.eViaStructureType_6A_FillingAndCovering:
                    return "Type 6A";
                case TViaStructureType.eViaStructureType_6B_FillingAndCovering:
                    return "Type 6B";
                case TViaStructureType.eViaStructureType_7_FillingAndCapping:
                    return "Type 7";
                default:
                    return String.Empty;
            }
        }

        public static string GetDescription(this TViaStructureType viaType, TViaStructureFeatureSide side)
        {
            string sideStr;
            // Only Top and Bottom are named; every other side value is shown as Both.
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

            // The side text fills each placeholder, so 2A with side Top gives "Tenting Top,
            // Covering Top".
            switch (viaType)
            {
                case TViaStructureType.eViaStructureType_1A_Tenting:
                case TViaStructureType.eViaStructureType_1B_Tenting:
                    return $"Tenting {sideStr}";

                case TViaStructureType.eViaStructureType_2A_TentingAndCovering:
                case TViaStructureType.eViaStructureType_2B_TentingAndCovering:
                    return $"Tenting {sideStr}, Covering {sideStr}";

                case TViaStructureType.eViaStructureType_3A_Plugging:
                case TViaStructureType.eViaStructureType_3B_Plugging:
                    return $"Plugging {sideStr}";

                case TViaStructureType.eViaStructureType_4A_PluggingAndCovering:
                case TViaStructureType.eViaStructureType_4B_PluggingAndCovering:
                    return $"Plugging {sideStr}, Covering {sideStr}";

                // Plain filling ignores the side, so type 5 always gives "Filling".
                case TViaStructureType.eViaStructureType_5_Filling:
                    return "Filling";

                // Filling itself carries no side here; only the covering or capping part does.
                case TViaStructureType.eViaStructureType_6A_FillingAndCovering:
                case TViaStructureType.eViaStructureType_6B_FillingAndCovering:
                    return $"Filling, Covering {sideStr}";

                case TViaStructureType.eViaStructureType_7_FillingAndCapping:
                    return $"Filling, Capping {sideStr}";

                default:
                    return String.Empty;
            }
        }
    }
}
