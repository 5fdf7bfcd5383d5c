/*
 * Typed extension methods for the comparison result model: object differences, property
 * differences and values, lists of these, conflicting changes, and document and project change
 * sets. Every method follows one pattern. Enum arguments are cast to int and interface arguments
 * to object, and the call goes to the interface's own untyped member. Results from Internal_
 * members are cast back with as, so a null or differently typed result yields null instead of an
 * exception. CMP_Point and CMP_OutputFileInfo results are instead wrapped in a newly constructed
 * object on each call. The classes have no fields, so they hold no state and need no call order of
 * their own.
 */
namespace EDP {
public static class ICMP_ObjectDifferenceHelper {
	/// <summary>
	/// The raw value from Internal_GetChangesKind is cast straight to TCMP_ChangesKind, and C# does
	/// no range check on that cast, so a number outside the named members comes back as an unnamed
	/// enum value rather than failing.
	/// </summary>
	public static TCMP_ChangesKind GetChangesKind(this ICMP_ObjectDifference cmp_objectdifferenceIntf) {
		return (TCMP_ChangesKind)cmp_objectdifferenceIntf.Internal_GetChangesKind(); 	
		} //GetChangesKind
	/// <summary>
	/// The enum is lowered to int because the interface's own SetChangesKind takes that form. A
	/// plain int has no implicit conversion to TCMP_ChangesKind, so this call cannot resolve back
	/// to this extension.
	/// </summary>
	public static void SetChangesKind(this ICMP_ObjectDifference cmp_objectdifferenceIntf, TCMP_ChangesKind argValue) {
		int i = (int)argValue;
		cmp_objectdifferenceIntf.SetChangesKind(i); 	
		} //SetChangesKind
	/// <summary>
	/// argIndex is forwarded unchanged, so any bounds check belongs to the underlying object. An
	/// item that is not an ICMP_PropertyDifference reads as null because of the as cast.
	/// </summary>
	public static ICMP_PropertyDifference GetPropertyDifference(this ICMP_ObjectDifference cmp_objectdifferenceIntf, int argIndex) {
		return cmp_objectdifferenceIntf.Internal_GetPropertyDifference(argIndex) as ICMP_PropertyDifference; 	
		} //GetPropertyDifference
	/// <summary>
	/// After the cast to object, only the interface's untyped AddPropertyDifference fits, since
	/// object does not convert implicitly to ICMP_PropertyDifference. The same holds for every Add
	/// and Set helper below that casts to object.
	/// </summary>
	public static void AddPropertyDifference(this ICMP_ObjectDifference cmp_objectdifferenceIntf, ICMP_PropertyDifference argDifference) {
		object i = (object)argDifference;
		cmp_objectdifferenceIntf.AddPropertyDifference(i); 	
		} //AddPropertyDifference
	/// <summary>
	/// Unlike AddPropertyDifference, which takes an existing difference, this takes only a kind,
	/// passed as its int value. It returns whatever Internal_AddNewPropertyDifference produces,
	/// viewed as ICMP_PropertyDifference.
	/// </summary>
	public static ICMP_PropertyDifference AddNewPropertyDifference(this ICMP_ObjectDifference cmp_objectdifferenceIntf, TCMP_PropertyDifferenceKind argKind) {
		int i = (int)argKind;
		return cmp_objectdifferenceIntf.Internal_AddNewPropertyDifference(i) as ICMP_PropertyDifference; 	
		} //AddNewPropertyDifference
	/// <summary>
	/// Same index forwarding as GetPropertyDifference, but the item is viewed as
	/// ICMP_PropertyValue.
	/// </summary>
	public static ICMP_PropertyValue GetPropertyValue(this ICMP_ObjectDifference cmp_objectdifferenceIntf, int argIndex) {
		return cmp_objectdifferenceIntf.Internal_GetPropertyValue(argIndex) as ICMP_PropertyValue; 	
		} //GetPropertyValue
	public static void AddPropertyValue(this ICMP_ObjectDifference cmp_objectdifferenceIntf, ICMP_PropertyValue argValue) {
		object i = (object)argValue;
		cmp_objectdifferenceIntf.AddPropertyValue(i); 	
		} //AddPropertyValue
	public static ICMP_PropertyValue AddNewPropertyValue(this ICMP_ObjectDifference cmp_objectdifferenceIntf) {
		return cmp_objectdifferenceIntf.Internal_AddNewPropertyValue() as ICMP_PropertyValue; 	
		} //AddNewPropertyValue
	/// <summary>
	/// argRecursive is passed straight through, and how it is used is up to
	/// Internal_ExpandObjectDifferences. The list comes back as ICMP_ObjectDifferenceList, or null
	/// if the cast fails.
	/// </summary>
	public static ICMP_ObjectDifferenceList ExpandObjectDifferences(this ICMP_ObjectDifference cmp_objectdifferenceIntf, bool argRecursive) {
		return cmp_objectdifferenceIntf.Internal_ExpandObjectDifferences(argRecursive) as ICMP_ObjectDifferenceList; 	
		} //ExpandObjectDifferences
	/// <summary>
	/// The callback goes down as object. Its type is the one wrapped by
	/// ICMP_NeedExpandObjectDiffCallbackHelper below, whose NeedExpanding takes an object
	/// difference and returns a bool.
	/// </summary>
	public static ICMP_ObjectDifferenceList ExpandObjectDifferencesWithCallback(this ICMP_ObjectDifference cmp_objectdifferenceIntf, ICMP_NeedExpandObjectDiffCallback argNeedExpandCallback) {
		object i = (object)argNeedExpandCallback;
		return cmp_objectdifferenceIntf.Internal_ExpandObjectDifferencesWithCallback(i) as ICMP_ObjectDifferenceList; 	
		} //ExpandObjectDifferencesWithCallback
	}
/// <summary>
/// The list helpers in this file share one shape: Get forwards an index and casts the item back
/// with as, and Add casts the typed item to object for the interface's own Add.
/// </summary>
public static class ICMP_ObjectDifferenceListHelper {
	public static ICMP_ObjectDifference Get(this ICMP_ObjectDifferenceList cmp_objectdifferencelistIntf, int argIndex) {
		return cmp_objectdifferencelistIntf.Internal_Get(argIndex) as ICMP_ObjectDifference; 	
		} //Get
	public static void Add(this ICMP_ObjectDifferenceList cmp_objectdifferencelistIntf, ICMP_ObjectDifference argDiff) {
		object i = (object)argDiff;
		cmp_objectdifferencelistIntf.Add(i); 	
		} //Add
	}
/// <summary>
/// Lets typed code call the callback with an ICMP_ObjectDifference. The interface's own
/// NeedExpanding takes object, and its bool result is returned as is.
/// </summary>
public static class ICMP_NeedExpandObjectDiffCallbackHelper {
	public static bool NeedExpanding(this ICMP_NeedExpandObjectDiffCallback cmp_needexpandobjectdiffcallbackIntf, ICMP_ObjectDifference argObjectDifference) {
		object i = (object)argObjectDifference;
		return cmp_needexpandobjectdiffcallbackIntf.NeedExpanding(i);  	
		} //NeedExpanding
	}
/// <summary>
/// These three mirror the property-difference trio on ICMP_ObjectDifference: read an item by index,
/// add an existing item, or take a new one from Internal_AddNewObjectDifference.
/// </summary>
public static class ICMP_CollectionPropertyDifferenceHelper {
	public static ICMP_ObjectDifference GetObjectDifference(this ICMP_CollectionPropertyDifference cmp_collectionpropertydifferenceIntf, int argIndex) {
		return cmp_collectionpropertydifferenceIntf.Internal_GetObjectDifference(argIndex) as ICMP_ObjectDifference; 	
		} //GetObjectDifference
	public static void AddObjectDifference(this ICMP_CollectionPropertyDifference cmp_collectionpropertydifferenceIntf, ICMP_ObjectDifference argValue) {
		object i = (object)argValue;
		cmp_collectionpropertydifferenceIntf.AddObjectDifference(i); 	
		} //AddObjectDifference
	public static ICMP_ObjectDifference AddNewObjectDifference(this ICMP_CollectionPropertyDifference cmp_collectionpropertydifferenceIntf) {
		return cmp_collectionpropertydifferenceIntf.Internal_AddNewObjectDifference() as ICMP_ObjectDifference; 	
		} //AddNewObjectDifference
	}
/// <summary>
/// Each getter returns the interface's object through as, so a null value, or one that is not an
/// ICMP_ObjectDifference, reads as null.
/// </summary>
public static class ICMP_ConflictingChangeHelper {
	public static ICMP_ObjectDifference GetMine(this ICMP_ConflictingChange cmp_conflictingchangeIntf) {
		return cmp_conflictingchangeIntf.Internal_GetMine() as ICMP_ObjectDifference; 	
		} //GetMine
	public static ICMP_ObjectDifference GetTheirs(this ICMP_ConflictingChange cmp_conflictingchangeIntf) {
		return cmp_conflictingchangeIntf.Internal_GetTheirs() as ICMP_ObjectDifference; 	
		} //GetTheirs
	public static ICMP_ObjectDifference GetResolved(this ICMP_ConflictingChange cmp_conflictingchangeIntf) {
		return cmp_conflictingchangeIntf.Internal_GetResolved() as ICMP_ObjectDifference; 	
		} //GetResolved
	public static void SetResolved(this ICMP_ConflictingChange cmp_conflictingchangeIntf, ICMP_ObjectDifference argChangeToAccept) {
		object i = (object)argChangeToAccept;
		cmp_conflictingchangeIntf.SetResolved(i); 	
		} //SetResolved
	}
public static class ICMP_ObjectListHelper {
	public static ICMP_Object Get(this ICMP_ObjectList cmp_objectlistIntf, int argIndex) {
		return cmp_objectlistIntf.Internal_Get(argIndex) as ICMP_Object; 	
		} //Get
	public static void Add(this ICMP_ObjectList cmp_objectlistIntf, ICMP_Object argObj) {
		object i = (object)argObj;
		cmp_objectlistIntf.Add(i); 	
		} //Add
	}
/// <summary>
/// This is the one list here that converts its items. Get wraps the item in a new CMP_Point on
/// every call, so two Gets of the same index give two distinct wrapper references. Add converts the
/// CMP_Point to ICMP_Point rather than to object.
/// </summary>
public static class ICMP_PointListHelper {
	public static CMP_Point Get(this ICMP_PointList cmp_pointlistIntf, int argIndex) {
		return new CMP_Point(cmp_pointlistIntf.Internal_Get(argIndex) as ICMP_Point); 
		} //Get
	public static void Add(this ICMP_PointList cmp_pointlistIntf, CMP_Point argPoint) {
		ICMP_Point i = (ICMP_Point)argPoint;
		cmp_pointlistIntf.Add(i); 	
		} //Add
	}
public static class ICMP_SegmentGeometryListHelper {
	public static ICMP_SegmentGeometry Get(this ICMP_SegmentGeometryList cmp_segmentgeometrylistIntf, int argIndex) {
		return cmp_segmentgeometrylistIntf.Internal_Get(argIndex) as ICMP_SegmentGeometry; 	
		} //Get
	public static void Add(this ICMP_SegmentGeometryList cmp_segmentgeometrylistIntf, ICMP_SegmentGeometry argSegment) {
		object i = (object)argSegment;
		cmp_segmentgeometrylistIntf.Add(i); 	
		} //Add
	/// <summary>
	/// AddArc and AddSegment take no argument and return what the list's Internal_ member yields,
	/// cast to ICMP_ArcGeometry or ICMP_SegmentGeometry. A result of any other type comes back as
	/// null.
	/// </summary>
	public static ICMP_ArcGeometry AddArc(this ICMP_SegmentGeometryList cmp_segmentgeometrylistIntf) {
		return cmp_segmentgeometrylistIntf.Internal_AddArc() as ICMP_ArcGeometry; 	
		} //AddArc
	public static ICMP_SegmentGeometry AddSegment(this ICMP_SegmentGeometryList cmp_segmentgeometrylistIntf) {
		return cmp_segmentgeometrylistIntf.Internal_AddSegment() as ICMP_SegmentGeometry; 	
		} //AddSegment
	}
public static class ICMP_PrimitiveListHelper {
	public static ICMP_Primitive Get(this ICMP_PrimitiveList cmp_primitivelistIntf, int argIndex) {
		return cmp_primitivelistIntf.Internal_Get(argIndex) as ICMP_Primitive; 	
		} //Get
	/// <summary>
	/// The expanded list is whatever Internal_GetExpandedList returns, viewed as
	/// ICMP_PrimitiveList; this helper neither builds nor caches it.
	/// </summary>
	public static ICMP_PrimitiveList GetExpandedList(this ICMP_PrimitiveList cmp_primitivelistIntf) {
		return cmp_primitivelistIntf.Internal_GetExpandedList() as ICMP_PrimitiveList; 	
		} //GetExpandedList
	public static void Add(this ICMP_PrimitiveList cmp_primitivelistIntf, ICMP_Primitive argPrim) {
		object i = (object)argPrim;
		cmp_primitivelistIntf.Add(i); 	
		} //Add
	}
public static class ICMP_NetListHelper {
	public static ICMP_Net Get(this ICMP_NetList cmp_netlistIntf, int argIndex) {
		return cmp_netlistIntf.Internal_Get(argIndex) as ICMP_Net; 	
		} //Get
	public static void Add(this ICMP_NetList cmp_netlistIntf, ICMP_Net argNet) {
		object i = (object)argNet;
		cmp_netlistIntf.Add(i); 	
		} //Add
	}
public static class ICMP_CollectionPropertyDifferenceListHelper {
	public static ICMP_CollectionPropertyDifference Get(this ICMP_CollectionPropertyDifferenceList cmp_collectionpropertydifferencelistIntf, int argIndex) {
		return cmp_collectionpropertydifferencelistIntf.Internal_Get(argIndex) as ICMP_CollectionPropertyDifference; 	
		} //Get
	public static void Add(this ICMP_CollectionPropertyDifferenceList cmp_collectionpropertydifferencelistIntf, ICMP_CollectionPropertyDifference argDiff) {
		object i = (object)argDiff;
		cmp_collectionpropertydifferencelistIntf.Add(i); 	
		} //Add
	}
public static class ICMP_ConflictingChangeListHelper {
	public static ICMP_ConflictingChange Get(this ICMP_ConflictingChangeList cmp_conflictingchangelistIntf, int argIndex) {
		return cmp_conflictingchangelistIntf.Internal_Get(argIndex) as ICMP_ConflictingChange; 	
		} //Get
	public static void Add(this ICMP_ConflictingChangeList cmp_conflictingchangelistIntf, ICMP_ConflictingChange argConflictingChange) {
		object i = (object)argConflictingChange;
		cmp_conflictingchangelistIntf.Add(i); 	
		} //Add
	}
public static class ICMP_ObjectPropertyDifferenceHelper {
	public static ICMP_ObjectDifference GetObjectDifference(this ICMP_ObjectPropertyDifference cmp_objectpropertydifferenceIntf) {
		return cmp_objectpropertydifferenceIntf.Internal_GetObjectDifference() as ICMP_ObjectDifference; 	
		} //GetObjectDifference
	public static void SetObjectDifference(this ICMP_ObjectPropertyDifference cmp_objectpropertydifferenceIntf, ICMP_ObjectDifference argValue) {
		object i = (object)argValue;
		cmp_objectpropertydifferenceIntf.SetObjectDifference(i); 	
		} //SetObjectDifference
	}
public static class ICMP_DocumentChangesHelper {
	public static ICMP_ObjectDifference GetDifferences(this ICMP_DocumentChanges cmp_documentchangesIntf) {
		return cmp_documentchangesIntf.Internal_GetDifferences() as ICMP_ObjectDifference; 	
		} //GetDifferences
	/// <summary>
	/// argObjectHandle is a string key passed through unchanged. The returned number is cast to
	/// TCMP_ChangesKind without a range check, as in ICMP_ObjectDifferenceHelper.GetChangesKind,
	/// and GetDrawingChangesKind below works the same way.
	/// </summary>
	public static TCMP_ChangesKind GetChangesKind(this ICMP_DocumentChanges cmp_documentchangesIntf, string argObjectHandle) {
		return (TCMP_ChangesKind)cmp_documentchangesIntf.Internal_GetChangesKind(argObjectHandle); 	
		} //GetChangesKind
	public static TCMP_ChangesKind GetDrawingChangesKind(this ICMP_DocumentChanges cmp_documentchangesIntf, string argObjectHandle) {
		return (TCMP_ChangesKind)cmp_documentchangesIntf.Internal_GetDrawingChangesKind(argObjectHandle); 	
		} //GetDrawingChangesKind
	/// <summary>
	/// A new CMP_OutputFileInfo is constructed around the result every time, even when the as cast
	/// yields null, so the returned reference itself is never null.
	/// </summary>
	public static CMP_OutputFileInfo GetOutputFile(this ICMP_DocumentChanges cmp_documentchangesIntf, int argIndex) {
		return new CMP_OutputFileInfo(cmp_documentchangesIntf.Internal_GetOutputFile(argIndex) as ICMP_OutputFileInfo); 
		} //GetOutputFile
	/// <summary>
	/// The format enum goes down as its int value, and the path string is passed alongside it
	/// unchanged.
	/// </summary>
	public static void AddOutputFile(this ICMP_DocumentChanges cmp_documentchangesIntf, TCMP_OutputFileFormat argFormat, string argPath) {
		int i = (int)argFormat;
		cmp_documentchangesIntf.AddOutputFile(i, argPath); 	
		} //AddOutputFile
	public static void SetDifferences(this ICMP_DocumentChanges cmp_documentchangesIntf, ICMP_ObjectDifference argValue) {
		object i = (object)argValue;
		cmp_documentchangesIntf.SetDifferences(i); 	
		} //SetDifferences
	}
/// <summary>
/// argIndex selects one document's changes. The result is cast with as, so a null or differently
/// typed entry gives null.
/// </summary>
public static class ICMP_ProjectChangesHelper {
	public static ICMP_DocumentChanges GetDocumentsChanges(this ICMP_ProjectChanges cmp_projectchangesIntf, int argIndex) {
		return cmp_projectchangesIntf.Internal_GetDocumentsChanges(argIndex) as ICMP_DocumentChanges; 	
		} //GetDocumentsChanges
	}
}
