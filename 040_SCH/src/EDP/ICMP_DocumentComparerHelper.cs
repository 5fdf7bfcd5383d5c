/*
 * Typed entry points to a document comparer: both inputs go to the comparer's Internal_ methods as
 * plain object, and the result is cast back with as, so a null or differently typed result comes
 * back as null instead of throwing.
 */
namespace EDP {
public static class ICMP_DocumentComparerHelper {
	public static ICMP_DocumentChanges Compare(this ICMP_DocumentComparer cmp_documentcomparerIntf, IDocument argDocument1, IDocument argDocument2) {
		object i = (object)argDocument1;
		object j = (object)argDocument2;
		return cmp_documentcomparerIntf.Internal_Compare(i, j) as ICMP_DocumentChanges; 	
		} //Compare
	public static ICMP_ObjectDifference CompareObjects(this ICMP_DocumentComparer cmp_documentcomparerIntf, ICMP_InterfaceList argObjectList1, ICMP_InterfaceList argObjectList2) {
		object i = (object)argObjectList1;
		object j = (object)argObjectList2;
		return cmp_documentcomparerIntf.Internal_CompareObjects(i, j) as ICMP_ObjectDifference; 	
		} //CompareObjects
	}
}
