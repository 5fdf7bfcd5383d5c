/*
 * Extends IDMObject with typed accessors. Three of them fetch an object through an Internal_
 * member and narrow it with as, so a result of the wrong type arrives as null rather than as an
 * exception. The fourth passes a parameter straight on for value calculation.
 */
namespace EDP
{
    public static class IDMObjectHelper
    {
        public static IParameter DM_Parameters(this IDMObject dmobjectIntf, int argIndex)
        {
            var __wrappedRetVal = dmobjectIntf.Internal_DM_Parameters(argIndex);
            return __wrappedRetVal as IParameter;
        }

        public static IDocument DM_OwnerDocument(this IDMObject dmobjectIntf)
        {
            var __wrappedRetVal = dmobjectIntf.Internal_DM_OwnerDocument();
            return __wrappedRetVal as IDocument;
        }

        public static IVHDLEntity DM_VHDLEntity(this IDMObject dmobjectIntf)
        {
            var __wrappedRetVal = dmobjectIntf.Internal_DM_VHDLEntity();
            return __wrappedRetVal as IVHDLEntity;
        }

        public static string DM_CalculateParameterValue(this IDMObject dmobjectIntf, IParameter argParameter)
        {
            var __tmp0 = argParameter;

            // The parameter goes through unchanged and the string result is returned as is, with
            // no conversion in either direction.
            var __wrappedRetVal = dmobjectIntf.DM_CalculateParameterValue(__tmp0);
            return __wrappedRetVal;
        }
    }
}
