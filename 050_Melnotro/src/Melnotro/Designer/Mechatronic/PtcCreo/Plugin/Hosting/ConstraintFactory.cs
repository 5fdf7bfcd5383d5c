/*
 * Builds one constraint that places a part in an assembly by aligning a coordinate system in each
 * model that shares the given name.
 */
using CreoApp.CreoHost;
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    public class ConstraintFactory
    {
        public static IEnumerable<ProComponentConstraint> ConstraintPartLocationByCoordinateSystems(ProAssembly assembly, ProSolid part, string csysItemName)
        {
            var assemblyPath = new ProAsmcomppath(assembly);
            var assemblyCsys = assembly.GetModelItemByName(ProType.PRO_CSYS, csysItemName);
            // The assembly-side selection carries a path rooted at the assembly, while the
            // part-side selection below passes null for its path.
            var assemblyReference = new ProSelection(assemblyCsys, assemblyPath);
            var solidCsys = part.GetModelItemByName(ProType.PRO_CSYS, csysItemName);
            var componentReference = new ProSelection(solidCsys, null);
            var constraint = new ProComponentConstraint()
            {
                ConstraintType = ProComponentConstraint.Constraint.CSYS
            };
            // Both references use the same datum side.
            constraint.SetAssemblyReference(assemblyReference, ProComponentConstraint.DatumSide.YELLOW);
            constraint.SetComponentReference(componentReference, ProComponentConstraint.DatumSide.YELLOW);

            // Wraps the single constraint in a one-element list.
            return new List<ProComponentConstraint>(new ProComponentConstraint[] { constraint });
        }
    }
}
