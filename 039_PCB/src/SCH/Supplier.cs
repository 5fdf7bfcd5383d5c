// Moved from Melnotro.SDK.cs, whose other classes repeat 040 and are left out of the build.
namespace SCH
{
  /// <summary>
  /// The host reaches a supplier through late-bound dispatch: each public method but the
  /// constructor carries a DispId, and most forward to a protected or private Impl method; every
  /// search Impl builds a SupplierSearchHandler from CreateSupplierSearchHandler and hands the call
  /// to it, so a subclass supplies the handler, the options page and the search URL, while the
  /// state getters and setters work on the fields here.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
  public abstract class Supplier : DXP.SupportService, ISupplier
  {
    /// <summary>
    /// Set once by the constructor and returned unchanged by SourceName; no check is made, so null
    /// passes through.
    /// </summary>
    protected string sourceName;
    /// <summary>
    /// Settings text that this class stores and returns without reading it; null until first set.
    /// </summary>
    private string options;
    /// <summary>
    /// A new supplier starts writable, enabled, shown and with order position -1; the setters store
    /// any value with no range or consistency check.
    /// </summary>
    private bool isReadOnly = false;
    private bool enabled = true;
    private bool hidden = false;
    private int orderPosition = -1;

    public Supplier(string sourceName)
    {
      this.sourceName = sourceName;
    }

    /// <summary>
    /// Called once for every search, pricing, parameter or suggestion request and the result is not
    /// kept here; a null return makes that request throw NullReferenceException.
    /// </summary>
    protected abstract SupplierSearchHandler CreateSupplierSearchHandler();

    [System.Runtime.InteropServices.DispId(504201)]
    public bool GetState_Enabled() { return GetState_EnabledImpl(); }

    [System.Runtime.InteropServices.DispId(504202)]
    public void SetState_Enabled(bool argValue) { SetState_EnabledImpl(argValue); }

    [System.Runtime.InteropServices.DispId(513634)]
    public bool GetState_Hidden() { return GetState_HiddenImpl(); }

    [System.Runtime.InteropServices.DispId(513635)]
    public void SetState_Hidden(bool argValue) { SetState_HiddenImpl(argValue); }

    [System.Runtime.InteropServices.DispId(504203)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public object Internal_CreateSupplierCart() { return CreateSupplierCartImpl(); }

    [System.Runtime.InteropServices.DispId(504204)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public object Internal_GetOptionsPage() { return GetOptionsPageImpl(); }

    protected abstract DXP.IOptionsPage GetOptionsPageImpl();

    /// <summary>
    /// Builds a new TransportSet around a new GenericSet on every call; nothing is shared between
    /// calls.
    /// </summary>
    [System.Runtime.InteropServices.DispId(504205)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public DXP.ITransportSet Internal_SupportedSearchFilters() { return SupportedSearchFiltersImpl(); }

    /// <summary>
    /// Category and parametric filters arrive as object over COM and are cast with as, so an
    /// argument of another type reaches the handler as null instead of throwing here.
    /// </summary>
    [System.Runtime.InteropServices.DispId(504206)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public void BackgroundSearchByKeyword(
      string argKeywords,
      int argRecordCount,
      int argStartRecord,
      DXP.ITransportSet argSearchFilters,
      object argCategory,
      object argParametricFilters,
      uint argHandle)
    {
      BackgroundSearchByKeywordImpl(
        argKeywords,
        argRecordCount,
        argStartRecord,
        argSearchFilters,
        argCategory as ISupplierCategory,
        argParametricFilters as ISupplierParametricFilters,
        argHandle);
    }

    /// <summary>
    /// Returns at once with no result; argHandle goes to the handler unchanged, and only the
    /// handler decides what is done with it.
    /// </summary>
    [System.Runtime.InteropServices.DispId(504207)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public void BackgroundSearchBySupplierPartNumber(
      string argSupplierPartNumber,
      DXP.ITransportSet argSkipOptions,
      uint argHandle)
    {
      BackgroundSearchBySupplierPartNumberImpl(
        argSupplierPartNumber,
        argSkipOptions,
        argHandle);
    }

    [System.Runtime.InteropServices.DispId(504208)]
    public void BackgroundSearchByManufacturerPartNumber(
      string argManufacturerPartNumber,
      uint argHandle)
    {
      BackgroundSearchByManufacturerPartNumberImpl(
        argManufacturerPartNumber,
        argHandle);
    }

    [System.Runtime.InteropServices.DispId(504209)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public void BackgroundGetCategoryParameters(
      object argCategory,
      uint argHandle)
    {
      BackgroundGetCategoryParametersImpl(
        argCategory as ISupplierCategory,
        argHandle);
    }


    /// <summary>
    /// The synchronous counterpart: the Impl calls the handler's same search with a handle of 0 and
    /// the result comes back boxed as object for dispatch.
    /// </summary>
    [System.Runtime.InteropServices.DispId(504210)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public object Internal_SearchBySupplierPartNumber(
      string argSupplierPartNumber,
      DXP.ITransportSet argSkipOptions)
    {
      return SearchBySupplierPartNumberImpl(
        argSupplierPartNumber,
        argSkipOptions);
    }


    [System.Runtime.InteropServices.DispId(504211)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public object Internal_SearchByManufacturerPartNumber(string argManufacturerPartNumber)
    {
      return SearchByManufacturerPartNumberImpl(argManufacturerPartNumber);
    }

    /// <summary>
    /// Casts its category and filters with as, as the background keyword search does, so a
    /// mismatched argument becomes null.
    /// </summary>
    [System.Runtime.InteropServices.DispId(504212)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public object Internal_SearchByKeyword(
      string argKeywords,
      int argRecordCount,
      int argStartRecord,
      DXP.ITransportSet argSearchFilters,
      object argCategory,
      object argParametricFilters)
    {
      return SearchByKeywordImpl(
        argKeywords,
        argRecordCount,
        argStartRecord,
        argSearchFilters,
        argCategory as ISupplierCategory,
        argParametricFilters as ISupplierParametricFilters);
    }

    [System.Runtime.InteropServices.DispId(504213)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public object Internal_GetCategoryParameters(object argCategory)
    {
      return GetCategoryParametersImpl(argCategory as ISupplierCategory);
    }


    /// <summary>
    /// Pricing, parameters and suggestions go to handler methods that take no handle at all, unlike
    /// the searches.
    /// </summary>
    [System.Runtime.InteropServices.DispId(510432)]
    public object Internal_GetPricingBySupplierPartNumber(string argSupplierPartNumber)
    {
      return GetPricingBySupplierPartNumberImpl(argSupplierPartNumber);
    }

    [System.Runtime.InteropServices.DispId(510433)]
    public object Internal_GetParametersBySupplierPartNumber(string argSupplierPartNumber)
    {
      return GetParametersBySupplierPartNumberImpl(argSupplierPartNumber);
    }

    [System.Runtime.InteropServices.DispId(510566)]
    public object Internal_GetAutoSuggestList(string argKeyword)
    {
      return GetAutoSuggestListImpl(argKeyword);
    }


    /// <summary>
    /// Reads and writes the plain field; -1 is the starting value and nothing here orders suppliers
    /// by it.
    /// </summary>
    [System.Runtime.InteropServices.DispId(507137)]
    public int GetState_OrderPosition()
    {
      return GetState_OrderPositionImpl();
    }

    [System.Runtime.InteropServices.DispId(507138)]
    public void SetState_OrderPosition(int argValue)
    {
      SetState_OrderPositionImpl(argValue);
    }

    [System.Runtime.InteropServices.DispId(508165)]
    public bool GetState_IsReadOnly() { return GetState_IsReadOnlyImpl(); }

    [System.Runtime.InteropServices.DispId(508166)]
    public void SetState_IsReadOnly(bool argValue) { SetState_IsReadOnlyImpl(argValue); }

    /// <summary>
    /// The setter's Impl is virtual but the getter's is not: an override of SetState_OptionsImpl
    /// that skips the base call leaves this getter returning the old text.
    /// </summary>
    [System.Runtime.InteropServices.DispId(508175)]
    public string GetState_Options()
    {
      return GetState_OptionsImpl();
    }

    [System.Runtime.InteropServices.DispId(508176)]
    public void SetState_Options(string argValue)
    {
      SetState_OptionsImpl(argValue);
    }

    [System.Runtime.InteropServices.DispId(508206)]
    public string SourceName()
    {
      return sourceName;
    }

    /// <summary>
    /// Override to parse or check the text as it is set; call the base to keep GetState_Options in
    /// step.
    /// </summary>
    protected virtual void SetState_OptionsImpl(string argValue) { options = argValue; }

    protected bool GetState_EnabledImpl() { return enabled; }
    protected void SetState_EnabledImpl(bool argValue) { enabled = argValue; }
    protected bool GetState_HiddenImpl() { return hidden; }
    protected void SetState_HiddenImpl(bool argValue) { hidden = argValue; }

    protected ISupplierCart CreateSupplierCartImpl()
    {
      return null;
    }

    protected DXP.ITransportSet SupportedSearchFiltersImpl()
    {
      return new DXP.TransportSet(new DXP.GenericSet());
    }

    /// <summary>
    /// Each call makes its own handler; exceptions from CreateSupplierSearchHandler or the handler
    /// reach the dispatch caller unchanged.
    /// </summary>
    protected void BackgroundSearchByKeywordImpl(
      string argKeywords,
      int argRecordCount,
      int argStartRecord,
      DXP.ITransportSet argSearchFilters,
      ISupplierCategory argCategory,
      ISupplierParametricFilters argParametricFilters,
      uint argHandle)
    {
      SupplierSearchHandler handler = CreateSupplierSearchHandler();

      handler.BackgroundSearchByKeyword(
        argKeywords,
        argRecordCount,
        argStartRecord,
        argSearchFilters,
        argCategory,
        argParametricFilters,
        argHandle);
    }

    protected void BackgroundSearchBySupplierPartNumberImpl(
      string argSupplierPartNumber,
      DXP.ITransportSet argSkipOptions,
      uint argHandle)
    {
      SupplierSearchHandler handler = CreateSupplierSearchHandler();

      handler.BackgroundSearchBySupplierPartNumber(
        argSupplierPartNumber,
        argSkipOptions,
        argHandle);
    }

    protected void BackgroundSearchByManufacturerPartNumberImpl(
      string argManufacturerPartNumber,
      uint argHandle)
    {
      SupplierSearchHandler handler = CreateSupplierSearchHandler();

      handler.BackgroundSearchByManufacturerPartNumber(
        argManufacturerPartNumber,
        argHandle);
    }

    protected void BackgroundGetCategoryParametersImpl(
      ISupplierCategory argCategory,
      uint argHandle)
    {
      SupplierSearchHandler handler = CreateSupplierSearchHandler();

      handler.BackgroundGetCategoryParameters(
        argCategory,
        argHandle);
    }

    /// <summary>
    /// Passes 0 as the handle, where the background forms pass the caller's argHandle, and returns
    /// the handler's result directly.
    /// </summary>
    protected ISupplierSourceRelationship SearchBySupplierPartNumberImpl(
        string argSupplierPartNumber,
        DXP.ITransportSet argSkipOptions)
    {
      SupplierSearchHandler handler = CreateSupplierSearchHandler();

      return
        handler.SearchBySupplierPartNumber(
          argSupplierPartNumber,
          argSkipOptions,
          0);
    }

    protected ISupplierSearchResults SearchByManufacturerPartNumberImpl(string argManufacturerPartNumber)
    {
      SupplierSearchHandler handler = CreateSupplierSearchHandler();

      return handler.SearchByManufacturerPartNumber(argManufacturerPartNumber, 0);
    }

    protected ISupplierSearchResults SearchByKeywordImpl(
      string argKeywords,
      int argRecordCount,
      int argStartRecord,
      DXP.ITransportSet argSearchFilters,
      ISupplierCategory argCategory,
      ISupplierParametricFilters argParametricFilters)
    {
      SupplierSearchHandler handler = CreateSupplierSearchHandler();

      return
        handler.SearchByKeyword(
          argKeywords,
          argRecordCount,
          argStartRecord,
          argSearchFilters,
          argCategory,
          argParametricFilters,
          0);
    }

    /// <summary>
    /// Same pattern: a fresh handler and a handle of 0; the category is already cast by the public
    /// wrapper, so it may be null.
    /// </summary>
    protected ISupplierCategoryParameters GetCategoryParametersImpl(
      ISupplierCategory argCategory)
    {
      SupplierSearchHandler handler = CreateSupplierSearchHandler();

      return
        handler.GetCategoryParameters(
          argCategory,
          0);
    }

    private object GetParametersBySupplierPartNumberImpl(string argSupplierPartNumber)
    {
      SupplierSearchHandler handler = CreateSupplierSearchHandler();

      return handler.GetParametersBySupplierPartNumber(argSupplierPartNumber);
    }

    private object GetPricingBySupplierPartNumberImpl(string argSupplierPartNumber)
    {
      SupplierSearchHandler handler = CreateSupplierSearchHandler();

      return handler.GetPricingBySupplierPartNumber(argSupplierPartNumber);
    }
    
    /// <summary>
    /// Private, like the pricing and parameter Impls, so a subclass can change these three only
    /// through the handler it creates.
    /// </summary>
    private object GetAutoSuggestListImpl(string argKeyword)
    {
      SupplierSearchHandler handler = CreateSupplierSearchHandler();

      return handler.GetAutoSuggestList(argKeyword);
    }


    /// <summary>
    /// No range is kept: negative values other than -1 are stored as given.
    /// </summary>
    protected int GetState_OrderPositionImpl()
    {
      return orderPosition;
    }
    protected void SetState_OrderPositionImpl(int argValue)
    {
      orderPosition = argValue;
    }
    protected bool GetState_IsReadOnlyImpl() { return isReadOnly; }
    protected void SetState_IsReadOnlyImpl(bool argValue) { isReadOnly = argValue; }

    protected string GetState_OptionsImpl()
    {
      return options;
    }

    /// <summary>
    /// Forwards to the subclass's DoGetSearchUrl with the part number unchanged; this class builds
    /// no URL itself.
    /// </summary>
    [System.Runtime.InteropServices.DispId(510368)]
    public string GetSearchUrl(string argPartNumber)
    {
      return DoGetSearchUrl(argPartNumber);
    }

    [System.Runtime.InteropServices.DispId(510614)]
    public bool SetComponentLink(string argMelnotroPartNumber, string argSupplierPartNumber)
    {
      return true;
    }

    [System.Runtime.InteropServices.DispId(510615)]
    public bool ResetComponentLink(string argMelnotroPartNumber, string argSupplierPartNumber)
    {
      return true;
    }

    protected abstract string DoGetSearchUrl(string PartNumber);

    /// <summary>
    /// Answers true for the exact, case-sensitive name "Supplier" besides whatever the base
    /// accepts, so a name lookup finds this module under that service.
    /// </summary>
    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName) ||
               argServiceName == "Supplier";
    }
  }

  /// <summary>
  /// Message ids offset from WM_APP, 0x8000, the start of the Windows application-private range:
  /// CM_SUPPLIER_SEARCHRESULT is 0x8000 + 400 = 0x8190 (33168). The offsets are not in order of
  /// declaration; 400 to 403 and 408 to 414 are taken, so a new id must be checked against all of
  /// them rather than added after the last line.
  /// </summary>
  abstract class Consts
  {
    public const uint WM_APP = 0x8000;
    public const uint CM_SUPPLIER_SEARCHRESULT = WM_APP + 400;
    public const uint CM_SUPPLIER_SEARCHSTATISTICS = WM_APP + 401;
    public const uint CM_SUPPLIER_SEARCHERROR = WM_APP + 402;
    public const uint CM_SUPPLIER_ENDSEARCHBYKEYWORD = WM_APP + 411;
    public const uint CM_SUPPLIER_CATEGORYPARAMETERS = WM_APP + 403;
    public const uint CM_SUPPLIER_SEARCHCOMPLETED = WM_APP + 413;
    public const uint CM_SUPPLIER_SEARCHBYKEYWORD = WM_APP + 408;
    public const uint CM_SUPPLIER_SEARCHBYSUPPLIERPARTNUMBER = WM_APP + 409;
    public const uint CM_SUPPLIER_SEARCHBYMANUFACTURERPARTNUMBER = WM_APP + 410;
    public const uint CM_SUPPLIER_GETCATEGORYPARAMETERS = WM_APP + 412;
    public const uint CM_SUPPLIER_OPTIONS_PAGE_MAKE_READ_ONLY = WM_APP + 414;
    /// <summary>
    /// An int, unlike the uint message ids above, and a plain code rather than a WM_APP offset.
    /// </summary>
    public const int ERROR_PART_NOT_FOUND = 1;
  }
}
