
/*
 * Exposes four feature flags as static methods, each reading a named boolean from the host
 * client's internal options through one shared helper and caching the answer in a nullable field
 * on first call. A missing options object or an absent option yields false, and that fallback is
 * cached too.
 */
namespace Melnotro.Designer.PcbDrawing
{
    public static class GlobalOptions
    {
        private static bool? harnessDesignAvailable;
        private static bool? customMasks;
        private static bool? mbaAvailable;
        private static bool? wireBondImprovements;

        private static bool ReadBooleanOption(string name, ref bool? value, bool defaultValue = false)
        {
            // Only the first call for a flag reaches the host; later calls return the cached value
            // even if the option changes afterwards.
            if (!value.HasValue)
            {
                var internalOptions = DXP.IClientHelper.GetInternalOptions(DXP.GlobalVars.Client);

                if (internalOptions != null && internalOptions.OptionExists(name))
                {
                    value = internalOptions.ReadBoolean(name);
                }
                else
                {
                    value = defaultValue;
                }
            }

            return value.Value;
        }

        public static bool HarnessDesignAvailable()
        {
            return ReadBooleanOption("System.HarnessDesignAvailable", ref harnessDesignAvailable);
        }

        public static bool CustomMasks()
        {
            return ReadBooleanOption("PCB.Pad.CustomMasks", ref customMasks);
        }
        public static bool MbaAvailable()
        {
            return ReadBooleanOption("MBA.Draftsman", ref mbaAvailable);
        }

        public static bool WireBondImprovements()
        {
            return ReadBooleanOption("PCB.Wirebonding.3DImprovements", ref wireBondImprovements);
        }
    }
}
