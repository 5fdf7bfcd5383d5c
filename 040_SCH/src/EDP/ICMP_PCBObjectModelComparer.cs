/*
 * Operations on the comparison model: comparing documents or object lists, importing a PCB
 * document or file, applying differences to a destination PCB document with an optional callback,
 * and converting changes and PCB objects to and from strings and files. The types chain together.
 * Importers yield ICMP_PCBDocument, comparers yield ICMP_DocumentChanges or ICMP_ObjectDifference,
 * the applier consumes an ICMP_ObjectDifference, and the changes serializer consumes
 * ICMP_DocumentChanges. Every interface argument reaches the interface as object, and typed
 * results are recovered with as, so a mistyped result becomes null.
 */
namespace EDP {
public static class ICMP_ObjectModelComparerHelper {
	/// <summary>
	/// Unlike the ICMP_DocumentComparer helper, which takes IDocument, this compares ICMP_Document
	/// model objects.
	/// </summary>
	public static ICMP_DocumentChanges Compare(this ICMP_ObjectModelComparer cmp_objectmodelcomparerIntf, ICMP_Document argDocument1, ICMP_Document argDocument2) {
		object i = (object)argDocument1;
		object j = (object)argDocument2;
		return cmp_objectmodelcomparerIntf.Internal_Compare(i, j) as ICMP_DocumentChanges; 	
		} //Compare
	public static ICMP_ObjectDifference CompareObjects(this ICMP_ObjectModelComparer cmp_objectmodelcomparerIntf, ICMP_ObjectList argObjectList1, ICMP_ObjectList argObjectList2) {
		object i = (object)argObjectList1;
		object j = (object)argObjectList2;
		return cmp_objectmodelcomparerIntf.Internal_CompareObjects(i, j) as ICMP_ObjectDifference; 	
		} //CompareObjects
	}
public static class ICMP_ChangesApplierCallbackHelper {
	/// <summary>
	/// Forwards one report, consisting of the change it concerns, whether it was applied, a result
	/// code and an error message. Only the change is altered, being passed as object.
	/// </summary>
	public static void ApplyCallback(this ICMP_ChangesApplierCallback cmp_changesappliercallbackIntf, ICMP_ObjectDifference argChange, bool argWasApplied, string argResultCode, string argErrorMessage) {
		object i = (object)argChange;
		cmp_changesappliercallbackIntf.ApplyCallback(i, argWasApplied, argResultCode, argErrorMessage); 	
		} //ApplyCallback
	}
public static class ICMP_PCBChangesApplierHelper {
	/// <summary>
	/// The destination is an IDocument rather than a model document. The changes are an
	/// ICMP_ObjectDifference, such as the value ICMP_DocumentChangesHelper.GetDifferences returns.
	/// </summary>
	public static void ApplyChanges(this ICMP_PCBChangesApplier cmp_pcbchangesapplierIntf, IDocument argDestinationPCBDocument, ICMP_ObjectDifference argChanges) {
		object i = (object)argDestinationPCBDocument;
		object j = (object)argChanges;
		cmp_pcbchangesapplierIntf.ApplyChanges(i, j); 	
		} //ApplyChanges
	/// <summary>
	/// Same as ApplyChanges, with an ICMP_ChangesApplierCallback added as the third object
	/// argument. The ApplyCallback helper above takes a change, an applied flag, a result code and
	/// an error message.
	/// </summary>
	public static void ApplyChangesWithCallback(this ICMP_PCBChangesApplier cmp_pcbchangesapplierIntf, IDocument argDestinationPCBDocument, ICMP_ObjectDifference argChanges, ICMP_ChangesApplierCallback argCallback) {
		object i = (object)argDestinationPCBDocument;
		object j = (object)argChanges;
		object k = (object)argCallback;
		cmp_pcbchangesapplierIntf.ApplyChangesWithCallback(i, j, k); 	
		} //ApplyChangesWithCallback
	}
public static class ICMP_PCBObjectModelImporterHelper {
	/// <summary>
	/// There are two import sources: an open IDocument here and a path string in ImportFromPCBFile.
	/// Both results are cast to ICMP_PCBDocument, so a result of another type gives null.
	/// </summary>
	public static ICMP_PCBDocument ImportFromPCBDocument(this ICMP_PCBObjectModelImporter cmp_pcbobjectmodelimporterIntf, IDocument argSourcePCBDocument) {
		object i = (object)argSourcePCBDocument;
		return cmp_pcbobjectmodelimporterIntf.Internal_ImportFromPCBDocument(i) as ICMP_PCBDocument; 	
		} //ImportFromPCBDocument
	public static ICMP_PCBDocument ImportFromPCBFile(this ICMP_PCBObjectModelImporter cmp_pcbobjectmodelimporterIntf, string argSourcePCBPath) {
		return cmp_pcbobjectmodelimporterIntf.Internal_ImportFromPCBFile(argSourcePCBPath) as ICMP_PCBDocument; 	
		} //ImportFromPCBFile
	}
public static class ICMP_ChangesSerializerHelper {
	/// <summary>
	/// Serialize returns the interface's string directly. Deserialize passes the string unchanged
	/// and casts the result with as, so a result that is not ICMP_DocumentChanges comes back as
	/// null.
	/// </summary>
	public static string Serialize(this ICMP_ChangesSerializer cmp_changesserializerIntf, ICMP_DocumentChanges argChanges) {
		object i = (object)argChanges;
		return cmp_changesserializerIntf.Serialize(i); 	
		} //Serialize
	public static ICMP_DocumentChanges Deserialize(this ICMP_ChangesSerializer cmp_changesserializerIntf, string argJsonStr) {
		return cmp_changesserializerIntf.Internal_Deserialize(argJsonStr) as ICMP_DocumentChanges; 	
		} //Deserialize
	/// <summary>
	/// SaveToFile and LoadFromFile are the file counterparts: the path is passed unchanged, and the
	/// loaded value is cast with as.
	/// </summary>
	public static void SaveToFile(this ICMP_ChangesSerializer cmp_changesserializerIntf, ICMP_DocumentChanges argChanges, string argFilePath) {
		object i = (object)argChanges;
		cmp_changesserializerIntf.SaveToFile(i, argFilePath); 	
		} //SaveToFile
	public static ICMP_DocumentChanges LoadFromFile(this ICMP_ChangesSerializer cmp_changesserializerIntf, string argFilePath) {
		return cmp_changesserializerIntf.Internal_LoadFromFile(argFilePath) as ICMP_DocumentChanges; 	
		} //LoadFromFile
	}
public static class ICMP_PCBObjectsSerializerHelper {
	/// <summary>
	/// Single PCB objects and point lists follow the same string round-trip shape.
	/// SerializePointList takes an ICMP_PointList, not the CMP_Point values its Get helper returns.
	/// </summary>
	public static string Serialize(this ICMP_PCBObjectsSerializer cmp_pcbobjectsserializerIntf, ICMP_PCBObject argObj) {
		object i = (object)argObj;
		return cmp_pcbobjectsserializerIntf.Serialize(i); 	
		} //Serialize
	public static ICMP_PCBObject Deserialize(this ICMP_PCBObjectsSerializer cmp_pcbobjectsserializerIntf, string argJsonStr) {
		return cmp_pcbobjectsserializerIntf.Internal_Deserialize(argJsonStr) as ICMP_PCBObject; 	
		} //Deserialize
	public static string SerializePointList(this ICMP_PCBObjectsSerializer cmp_pcbobjectsserializerIntf, ICMP_PointList argObj) {
		object i = (object)argObj;
		return cmp_pcbobjectsserializerIntf.SerializePointList(i); 	
		} //SerializePointList
	public static ICMP_PointList DeserializePointList(this ICMP_PCBObjectsSerializer cmp_pcbobjectsserializerIntf, string argJsonStr) {
		return cmp_pcbobjectsserializerIntf.Internal_DeserializePointList(argJsonStr) as ICMP_PointList; 	
		} //DeserializePointList
	}
}
