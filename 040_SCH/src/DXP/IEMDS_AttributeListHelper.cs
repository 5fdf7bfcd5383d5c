/*
 * Typed access to an attribute list, by index through Get_Attribute or by name through
 * FindAttribute. Each result is cast with `as`, so a miss or mismatch yields null.
 */
namespace DXP {
    public static class IEMDS_AttributeListHelper {
        public static IEMDS_Attribute Get_Attribute(this IEMDS_AttributeList emds_attributelistIntf, int argi) {
        	return emds_attributelistIntf.Internal_Get_Attribute(argi) as IEMDS_Attribute;
        }
        
        public static IEMDS_Attribute FindAttribute(this IEMDS_AttributeList emds_attributelistIntf, string argttributeName) {
        	return emds_attributelistIntf.Internal_FindAttribute(argttributeName) as IEMDS_Attribute;
        }
    }
}
