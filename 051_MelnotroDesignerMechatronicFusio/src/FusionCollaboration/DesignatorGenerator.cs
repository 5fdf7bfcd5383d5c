/*
 * Makes numbered names per base name: each call raises that name's own counter, so "R" gives
 * "R_1", then "R_2", whatever other names do.
 */
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration
{
    public class DesignatorGenerator
    {
        private readonly Dictionary<string, int> designators = new Dictionary<string, int>();

        public string GetDesignator(string baseName)
        {
            designators.TryGetValue(baseName, out int currentValue);

            currentValue++;
            
            designators[baseName] = currentValue;

            return $"{baseName}_{currentValue}";
        }
    }
}
