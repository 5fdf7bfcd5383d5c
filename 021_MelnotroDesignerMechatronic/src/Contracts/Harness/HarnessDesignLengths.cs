// The harness rows with lengths the user can correct (044's BoardDefinitionViewModel lists them and writes the
// corrections back); no part held these members of the harness design. Written from that caller.
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts.Harness
{
    public static class HarnessDesignLengths
    {
        /// <summary>
        /// The design's cables, then its wires that belong to no cable (a cable's wires are listed under it).
        /// </summary>
        public static List<IWithLength> GetObjectsWithLength(this IHarnessDesign design)
        {
            var cables = design.Cables ?? new List<Cable>();
            var cableWires = new HashSet<Wire>(cables.SelectMany(c => c.Wires ?? new List<Wire>()));
            var result = new List<IWithLength>(cables);
            result.AddRange((design.Wires ?? new List<Wire>()).Where(w => !cableWires.Contains(w)));
            return result;
        }

        /// <summary>
        /// Writes the user lengths of the given cables and wires to the design's cable or wire of the same
        /// designator (a wire also inside a cable); keepExisting leaves a user length the design already has.
        /// </summary>
        public static void UpdateObjectsUserLength(this IHarnessDesign design, IEnumerable<IWithLength> objects, bool keepExisting)
        {
            var cables = design.Cables ?? new List<Cable>();
            var wires = (design.Wires ?? new List<Wire>()).Concat(cables.SelectMany(c => c.Wires ?? new List<Wire>())).ToList();
            foreach (var item in objects)
            {
                IEnumerable<HarnessLink> targets = item switch
                {
                    Cable cable => cables.Where(c => c.Designator == cable.Designator),
                    Wire wire => wires.Where(w => w.Designator == wire.Designator),
                    _ => Enumerable.Empty<HarnessLink>()
                };
                foreach (var target in targets)
                {
                    if (keepExisting && target.UserLength.HasValue)
                        continue;
                    target.UserLength = item.UserLength;
                }
            }
        }
    }
}
