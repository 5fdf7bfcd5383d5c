/*
 * Builds and totals a stackup: groups are fetched or created by name, and their thicknesses are
 * summed into the overall thickness.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
    public static class StackupExtensions
    {
        /// <summary>
        /// Recomputes each group's thickness from its layers first, then sums the groups into
        /// OverallThickness. StackupGroup must be non-null here, which SafeGetStackupGroupList
        /// ensures.
        /// </summary>
        public static void DefineInternalThickenss(this StackupType stackup)
        {
            foreach (var stackupGroupType in stackup.StackupGroup)
            {
                stackupGroupType.DefineInternalThickness();
            }
            stackup.OverallThickness = stackup.StackupGroup.Sum(e => e.Thickness);
        }

        public static List<StackupGroupType> SafeGetStackupGroupList(this StackupType stackup)
        {
            var result = stackup.StackupGroup;
            if (result == null)
            {
                result = new List<StackupGroupType>();
                stackup.StackupGroup = result;
            }
            return result;
        }

        public static StackupGroupType SafeGetStackupGroup(this StackupType stackup, string name)
        {
            var gs = stackup.SafeGetStackupGroupList();
            // Names match by ordinal string equality. With duplicate names the first group wins,
            // and a missing name appends a new zero-thickness group.
            var value = gs.FirstOrDefault(i => i.Name == name);
            if (value == null)
            {
                value = new StackupGroupType
                {
                    Name = name,
                    Thickness = 0,
                    TolMinus = 0,
                    TolPlus = 0
                };
                gs.Add(value);
            }
            return value;
        }
    }
}
