/*
 * Passes both boards, which are already typed as object, to Internal_CompareBoards and casts the
 * result to ICMP_DocumentChanges, or to null if it is not one.
 */
namespace EDP {
public static class ICMP_PCBComparerHelper {
	public static ICMP_DocumentChanges CompareBoards(this ICMP_PCBComparer cmp_pcbcomparerIntf, object argBoard1, object argBoard2) {
		object i = (object)argBoard1;
		object j = (object)argBoard2;
		return cmp_pcbcomparerIntf.Internal_CompareBoards(i, j) as ICMP_DocumentChanges; 	
		} //CompareBoards
	}
}
