/*
 * Wraps an element tree held by the native host library. Each ProElement holds a native handle,
 * and every member forwards it to a ProElementWrapper_* export through P/Invoke. Elements are
 * created from an id, loaded from an XML file, or wrapped around a handle the host returns.
 * Children are reached by an element path, by one to three ids, or by enumeration callbacks. In
 * those callbacks, private IntPtr delegates turn each raw handle into a wrapper before the public
 * handler runs. Typed value properties read and write the element's single value, and
 * ElementValueType reports which kind the host holds.
 */
namespace CreoApp.CreoHost
{
  using System;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;
  using System.Text;

  public class ProElement : CreoApiObject
  {
    /// <summary>
    /// Receives each element found during an enumeration; the element passed in wraps a handle the
    /// host supplied for that callback.
    /// </summary>
    public delegate void ProElementGetHandler(ProElement proElement);

    /// <summary>
    /// Native-facing form of the callback: the host passes a raw element handle, which ForeachChild
    /// and ForeachElementArray wrap before calling the public handler.
    /// </summary>
    private delegate void ProElementCallbackInternal(IntPtr proElement);

    /// <summary>
    /// ElementValueType casts the host's int straight to this enum, so these numbers must match
    /// what the host returns; an unlisted number still casts, giving an unnamed enum value.
    /// </summary>
    public enum ValueType
    {
      INT = 1,
      DOUBLE = 2,
      POINTER = 3,
      STRING = 4,
      WSTRING = 5,
      SELECTION = 6,
      TRANSFORM = 7,
      BOOLEAN = 8
    }

    /// <summary>
    /// Receives each reference found by ForeachElementReference or ApplyToEachCurve, already
    /// wrapped as a ProReference.
    /// </summary>
    public delegate void ProReferenceGetHandler(ProReference proReference);

    /// <summary>
    /// Native-facing form of the reference callback; the host passes a raw reference handle that is
    /// wrapped before the public handler is called.
    /// </summary>
    private delegate void ProReferenceCallbackInternal(IntPtr proReference);

    /// <summary>
    /// Allocates a new native element for the given id and registers ApiDelete as its free
    /// delegate.
    /// </summary>
    public ProElement(ProElementId proElementId)
      : base(ProElement.ApiCreate((int) proElementId), new CreoApiObject.FreeHandleDelegate(ProElement.ApiDelete))
    {
    }

    /// <summary>
    /// Builds the element tree from an XML file through the host, with ApiDelete as the free
    /// delegate; the path is marshalled as UTF-16.
    /// </summary>
    public ProElement(string xmlfile)
      : base(ProElement.ApiFromXML(xmlfile), new CreoApiObject.FreeHandleDelegate(ProElement.ApiDelete))
    {
    }

    /// <summary>
    /// Wraps an existing handle and registers ApiDelete; GetChild and GetChildById use this for the
    /// handles they receive.
    /// </summary>
    public ProElement(IntPtr handle)
      : base(handle, new CreoApiObject.FreeHandleDelegate(ProElement.ApiDelete))
    {
    }

    /// <summary>
    /// Lets the caller choose the free delegate; the enumeration methods pass null here for the
    /// handles given to their callbacks.
    /// </summary>
    public ProElement(IntPtr handle, CreoApiObject.FreeHandleDelegate disposeDelegate)
      : base(handle, disposeDelegate)
    {
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_Alloc", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr ApiCreate(int proElementId);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiDelete(IntPtr handle);

    /// <summary>
    /// The element's id, converted between the enum and the int the host uses in both directions.
    /// </summary>
    public ProElementId ElementId
    {
      get => (ProElementId) ProElement.ApiIdGet(this.Handle);
      set => ProElement.ApiIdSet(this.Handle, (int) value);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_IdGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiIdGet(IntPtr handle);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_IdSet", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiIdSet(IntPtr handle, int elementId);

    public ProElement.ValueType ElementValueType
    {
      get => (ProElement.ValueType) ProElement.ApiValueTypeGet(this.Handle);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ValuetypeGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiValueTypeGet(IntPtr handle);

    /// <summary>
    /// Calls handler once per child the host reports and returns the host's int result unchanged.
    /// The lambda turns each raw handle into a wrapper built with a null free delegate.
    /// </summary>
    public int ForeachChild(ProElement.ProElementGetHandler handler)
    {
      ProElement.ProElementCallbackInternal callbackInternal = (ProElement.ProElementCallbackInternal) (element => handler(new ProElement(element, (CreoApiObject.FreeHandleDelegate) null)));
      // Both path arguments are fixed at 0, a value that is neither PathItemType.ID nor
      // PathItemType.INDEX.
      return ProElement.ApiChildrenGet(this.Handle, 0, 0, callbackInternal);
    }

    /// <summary>
    /// Same shape as ForeachChild, but it enumerates through ProElementWrapper_ArrayGet, again with
    /// both path arguments 0, and returns the host's result.
    /// </summary>
    public int ForeachElementArray(ProElement.ProElementGetHandler handler)
    {
      ProElement.ProElementCallbackInternal callbackInternal = (ProElement.ProElementCallbackInternal) (element => handler(new ProElement(element, (CreoApiObject.FreeHandleDelegate) null)));
      return ProElement.ApiArrayGet(this.Handle, 0, 0, callbackInternal);
    }

    /// <summary>
    /// Enumerates the element's references. Each raw handle becomes a ProReference built with a
    /// null free delegate before handler sees it, and the host's int result is returned.
    /// </summary>
    public int ForeachElementReference(ProElement.ProReferenceGetHandler handler)
    {
      ProElement.ProReferenceCallbackInternal callbackInternal = (ProElement.ProReferenceCallbackInternal) (reference => handler(new ProReference(reference, (CreoApiObject.FreeHandleDelegate) null)));
      return ProElement.ApiReferencesGet(this.Handle, callbackInternal);
    }

    /// <summary>The element's children (owned by this element), in the host's order.</summary>
    public List<ProElement> EltreeElemChildrenGet()
    {
      // Each child arrives through ForeachChild's callback and is appended, so the list order is
      // the callback order; if no callback fires, the list comes back empty.
      var children = new List<ProElement>();
      ForeachChild(children.Add);
      return children;
    }

    /// <summary>The selections the element's references stand for.</summary>
    public List<ProSelection> EltreeElemSelsGet()
    {
      var selections = new List<ProSelection>();
      // Each reference is converted with ToSelection as it arrives, giving one selection per
      // reported reference, or an empty list when none are reported.
      ForeachElementReference(reference => selections.Add(reference.ToSelection()));
      return selections;
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ReferencesGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiReferencesGet(
      IntPtr handle,
      ProElement.ProReferenceCallbackInternal callbackDelegate);

    /// <summary>
    /// Calls handler for each curve the host reports and returns the host's int result. Unlike
    /// ForeachElementReference, it builds the ProReference with the one-argument constructor rather
    /// than a null free delegate.
    /// </summary>
    public int ApplyToEachCurve(ProElement.ProReferenceGetHandler handler)
    {
      ProElement.ProReferenceCallbackInternal callbackInternal = (ProElement.ProReferenceCallbackInternal) (selection => handler(new ProReference(selection)));
      return ProElement.ApiApplyToEachCurve(this.Handle, callbackInternal);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ArrayGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiArrayGet(
      IntPtr handle,
      int pathType,
      int pathValue,
      ProElement.ProElementCallbackInternal callbackDelegate);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ChildrenGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiChildrenGet(
      IntPtr handle,
      int pathType,
      int pathValue,
      ProElement.ProElementCallbackInternal callbackDelegate);

    public ProElement GetChild(ProElempath path)
    {
      // Resolves the path against this element in the host and wraps the returned handle as is,
      // with ApiDelete as its free delegate.
      return new ProElement(ProElement.ApiElementGet(this.Handle, path.Handle));
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ElementGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr ApiElementGet(IntPtr handle, IntPtr path);

    public ProElement GetChildById(ProElementId id)
    {
      // A zero handle from the host yields null instead of a wrapper; a non-zero handle is wrapped
      // with ApiDelete registered.
      IntPtr childHandle = ProElement.ApiElementGetById1(this.Handle, (int) id);
      return !(childHandle != IntPtr.Zero) ? (ProElement) null : new ProElement(childHandle);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ElementGetById1", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr ApiElementGetById1(IntPtr handle, int id1);

    public ProElement GetChildById(ProElementId id1, ProElementId id2)
    {
      // Two-id form of the lookup; the ids go to the host in the order given, with the same rule
      // that a zero handle gives null.
      IntPtr childHandle = ProElement.ApiElementGetById2(this.Handle, (int) id1, (int) id2);
      return !(childHandle != IntPtr.Zero) ? (ProElement) null : new ProElement(childHandle);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ElementGetById2", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr ApiElementGetById2(IntPtr handle, int id1, int id2);

    public ProElement GetChildById(ProElementId id1, ProElementId id2, ProElementId id3)
    {
      // Three-id form; the ids are passed in order, and a zero handle again gives null.
      IntPtr childHandle = ProElement.ApiElementGetById3(this.Handle, (int) id1, (int) id2, (int) id3);
      return !(childHandle != IntPtr.Zero) ? (ProElement) null : new ProElement(childHandle);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ElementGetById3", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr ApiElementGetById3(IntPtr handle, int id1, int id2, int id3);

    /// <summary>
    /// Passes both handles to the host; a null child throws NullReferenceException on child.Handle
    /// before any native call is made.
    /// </summary>
    public void AddChild(ProElement child) => ProElement.ApiElementAdd(this.Handle, child.Handle);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ElementAdd", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiElementAdd(IntPtr handle, IntPtr child);

    /// <summary>
    /// Each read wraps the host's current reference handle in a new ProReference; assigning null
    /// throws NullReferenceException on value.Handle.
    /// </summary>
    public ProReference ReferenceValue
    {
      get => new ProReference(ProElement.ApiReferenceGet(this.Handle));
      set => ProElement.ApiReferenceSet(this.Handle, value.Handle);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ReferenceGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr ApiReferenceGet(IntPtr handle);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ReferenceSet", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiReferenceSet(IntPtr handle, IntPtr reference);

    public int IntegerValue
    {
      get => ProElement.ApiIntegerGet(this.Handle);
      set => ProElement.ApiIntegerSet(this.Handle, value);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_IntegerGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiIntegerGet(IntPtr handle);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_IntegerSet", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiIntegerSet(IntPtr handle, int value);

    public double DoubleValue
    {
      get => ProElement.ApiDoubleGet(this.Handle);
      set => ProElement.ApiDoubleSet(this.Handle, value);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_DoubleGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern double ApiDoubleGet(IntPtr handle);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_DoubleSet", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiDoubleSet(IntPtr handle, double value);

    /// <summary>
    /// The host uses ints here: any non-zero read is true (a read of 2 gives true), and writes send
    /// exactly 1 or 0.
    /// </summary>
    public bool BooleanValue
    {
      get => ProElement.ApiBooleanGet(this.Handle) != 0;
      set => ProElement.ApiBooleanSet(this.Handle, value ? 1 : 0);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_BooleanGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiBooleanGet(IntPtr handle);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_BooleanSet", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiBooleanSet(IntPtr handle, int booleanValue);

    /// <summary>
    /// The getter gives the host a 200-character buffer with its capacity and returns whatever text
    /// was written into it; both directions marshal as UTF-16.
    /// </summary>
    public string WideStringValue
    {
      get
      {
        StringBuilder buffer = new StringBuilder(200);
        ProElement.ApiWstringGet(this.Handle, buffer, buffer.Capacity);
        return buffer.ToString();
      }
      set => ProElement.ApiWstringSet(this.Handle, value);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_WstringGet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiWstringGet(IntPtr handle, StringBuilder buffer, int capacity);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_WstringSet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiWstringSet(IntPtr handle, string value);

    /// <summary>
    /// Uses the same buffer scheme as WideStringValue; its imports also declare CharSet.Unicode, so
    /// managed text crosses as UTF-16 here too.
    /// </summary>
    public string StringValue
    {
      get
      {
        StringBuilder buffer = new StringBuilder(200);
        ProElement.ApiStringGet(this.Handle, buffer, buffer.Capacity);
        return buffer.ToString();
      }
      set => ProElement.ApiStringSet(this.Handle, value);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_StringGet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiStringGet(IntPtr handle, StringBuilder buffer, int capacity);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_StringSet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiStringSet(IntPtr handle, string value);

    /// <summary>
    /// Each read wraps the host's handle in a new ProSpecialValue; writes pass only the handle of
    /// the given value.
    /// </summary>
    public ProSpecialValue SpecialValue
    {
      get => new ProSpecialValue(ProElement.ApiSpecialvalueGet(this.Handle));
      set => ProElement.ApiSpecialvalueSet(this.Handle, value.Handle);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_SpecialvalueGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr ApiSpecialvalueGet(IntPtr handle);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_SpecialvalueSet", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiSpecialvalueSet(IntPtr handle, IntPtr specialValue);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_TransformGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr ApiTransformGet(IntPtr handle);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_TransformSet", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiTransformSet(IntPtr handle, IntPtr transform);

    /// <summary>
    /// Number of decimals stored for the element's value, read and written as a plain int.
    /// </summary>
    public int ValueDecimals
    {
      get => ProElement.ApiValueDecimalsGet(this.Handle);
      set => ProElement.ApiValueDecimalsSet(this.Handle, value);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ValueDecimalsSet", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiValueDecimalsSet(IntPtr handle, int decimals);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ValueDecimalsGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiValueDecimalsGet(IntPtr handle);

    /// <summary>
    /// Addresses the child by a single path item: pathType is sent as its int with pathValue.
    /// ChildIsMultival(PathItemType.INDEX, 3) sends 2 and 3, and any non-zero answer means true.
    /// </summary>
    public bool ChildIsMultival(ProElempathItems.PathItemType pathType, int pathValue)
    {
      return ProElement.ApiChildIsMultival(this.Handle, (int) pathType, pathValue) != 0;
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ChildIsMultival", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiChildIsMultival(IntPtr handle, int pathType, int pathValue);

    /// <summary>
    /// Uses the same single-item addressing and non-zero rule as ChildIsMultival, asking whether
    /// the child is compound.
    /// </summary>
    public bool ChildIsCompound(ProElempathItems.PathItemType pathType, int pathValue)
    {
      return ProElement.ApiChildIsCompound(this.Handle, (int) pathType, pathValue) != 0;
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ChildIsCompound", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiChildIsCompound(IntPtr handle, int pathType, int pathValue);

    /// <summary>
    /// Uses the same addressing and non-zero rule, asking whether the child is an array.
    /// </summary>
    public bool ChildIsArray(ProElempathItems.PathItemType pathType, int pathValue)
    {
      return ProElement.ApiChildIsArray(this.Handle, (int) pathType, pathValue) != 0;
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ChildIsArray", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiChildIsArray(IntPtr handle, int pathType, int pathValue);

    /// <summary>
    /// Returns the host's count for the addressed child unchanged, using the same single-item
    /// addressing.
    /// </summary>
    public int ChildArrayCount(ProElempathItems.PathItemType pathType, int pathValue)
    {
      return ProElement.ApiChildArrayCount(this.Handle, (int) pathType, pathValue);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ChildArrayCount", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiChildArrayCount(IntPtr handle, int pathType, int pathValue);

    /// <summary>
    /// Writes the tree to fileName, marshalled as UTF-16, and returns the host's int status.
    /// </summary>
    public int WriteXML(string fileName) => ProElement.ApiWriteXML(this.Handle, fileName);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_WriteXML", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiWriteXML(IntPtr handle, string fileName);

    /// <summary>
    /// Has the host dump to fileName and returns the host's int status unchanged.
    /// </summary>
    public int DumpCablingDesignationItems(string fileName)
    {
      return ProElement.ApiDumpCablingDesignationItems(this.Handle, fileName);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_DumpCablingDesignationItems", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiDumpCablingDesignationItems(IntPtr handle, string fileName);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_CreateFromXML", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr ApiFromXML(string fileName);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElementWrapper_ApplyToEachCurve", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiApplyToEachCurve(
      IntPtr handle,
      ProElement.ProReferenceCallbackInternal callbackDelegate);
  }
}
