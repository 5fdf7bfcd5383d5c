/*
 * Typed layer access on a sub-stack: layers are read by index, created from a kind with
 * AddNewLayer or InsertNewLayer, or added as existing objects. Kind enums go down as int and
 * layers as object, and results are cast to ICMP_PhysicalLayer with as, so a mismatched result is
 * null.
 */
namespace EDP {
public static class ICMP_SubStackHelper {
	public static ICMP_PhysicalLayer GetLayer(this ICMP_SubStack cmp_substackIntf, int argIndex) {
		return cmp_substackIntf.Internal_GetLayer(argIndex) as ICMP_PhysicalLayer; 	
		} //GetLayer
	public static ICMP_PhysicalLayer AddNewLayer(this ICMP_SubStack cmp_substackIntf, TCMP_LayerKind argKind) {
		int i = (int)argKind;
		return cmp_substackIntf.Internal_AddNewLayer(i) as ICMP_PhysicalLayer; 	
		} //AddNewLayer
	/// <summary>
	/// argBeforeIndex is forwarded unchanged, so the sub-stack itself enforces its valid range.
	/// InsertLayer below uses the same index with an existing layer.
	/// </summary>
	public static ICMP_PhysicalLayer InsertNewLayer(this ICMP_SubStack cmp_substackIntf, int argBeforeIndex, TCMP_LayerKind argKind) {
		int j = (int)argKind;
		return cmp_substackIntf.Internal_InsertNewLayer(argBeforeIndex, j) as ICMP_PhysicalLayer; 	
		} //InsertNewLayer
	public static void AddLayer(this ICMP_SubStack cmp_substackIntf, ICMP_PhysicalLayer argLayer) {
		object i = (object)argLayer;
		cmp_substackIntf.AddLayer(i); 	
		} //AddLayer
	public static void InsertLayer(this ICMP_SubStack cmp_substackIntf, int argBeforeIndex, ICMP_PhysicalLayer argLayer) {
		object i = (object)argLayer;
		cmp_substackIntf.InsertLayer(argBeforeIndex, i); 	
		} //InsertLayer
	}
}
