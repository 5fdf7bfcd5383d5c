/*
 * Stores and reads an is-bottom flag on an Inventor assembly constraint through an attribute set
 * with a fixed name. The getter returns null when there is no flag to report.
 */
namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
    public static class AssemblyConstraintExtension
    {
        private const string CollaborationStorageNAME = "MelnotroInventorCollaborationConstraintAttribSet";

        public static string CollaborationStorageName()
        {
            return CollaborationStorageNAME;
        }

        public static bool? GetComponentConstraint(this Inventor.AssemblyConstraint constraint)
        {
            // When no attribute set comes back, the result is null rather than false, so callers
            // can tell an unknown flag from a bottom value of false.
            var attribs = ParamsStorage.GetOrCreateAttributeSet(constraint, CollaborationStorageNAME);
            if (attribs == null) return null;

            return attribs.GetBooleanParameter(ParamsStorage.ConstraintParameterIsBottom);
        }

        public static void SetComponentConstraintInfo(this Inventor.AssemblyConstraint constraint, bool isBottom)
        {
            ParamsStorage.SetBooleanParameter(constraint, CollaborationStorageNAME, ParamsStorage.ConstraintParameterIsBottom, isBottom);
        }
    }
}
