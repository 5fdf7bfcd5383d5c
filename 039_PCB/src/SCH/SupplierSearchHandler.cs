using System.Threading.Tasks;

namespace SCH
{
  /// <summary>
  /// Per-request search worker of a Supplier plug-in: Supplier.CreateSupplierSearchHandler makes one
  /// for every search, pricing, parameter or suggestion request. A concrete supplier implements the
  /// searches; argHandle is 0 on the synchronous path and the host window that waits for results
  /// (Consts.CM_SUPPLIER_* messages) on the background path.
  /// </summary>
  public abstract class SupplierSearchHandler
  {
    public abstract ISupplierSearchResults SearchByKeyword(
      string argKeywords,
      int argRecordCount,
      int argStartRecord,
      DXP.ITransportSet argSearchFilters,
      ISupplierCategory argCategory,
      ISupplierParametricFilters argParametricFilters,
      uint argHandle);

    public abstract ISupplierSourceRelationship SearchBySupplierPartNumber(
      string argSupplierPartNumber,
      DXP.ITransportSet argSkipOptions,
      uint argHandle);

    public abstract ISupplierSearchResults SearchByManufacturerPartNumber(string argManufacturerPartNumber, uint argHandle);

    public abstract ISupplierCategoryParameters GetCategoryParameters(ISupplierCategory argCategory, uint argHandle);

    public abstract object GetParametersBySupplierPartNumber(string argSupplierPartNumber);

    public abstract object GetPricingBySupplierPartNumber(string argSupplierPartNumber);

    public abstract object GetAutoSuggestList(string argKeyword);

    // The background entry points return at once and run the search on a worker thread with the
    // caller's window handle, so the host is not blocked while the supplier is queried.
    public virtual void BackgroundSearchByKeyword(
      string argKeywords,
      int argRecordCount,
      int argStartRecord,
      DXP.ITransportSet argSearchFilters,
      ISupplierCategory argCategory,
      ISupplierParametricFilters argParametricFilters,
      uint argHandle)
    {
      Task.Run(() => SearchByKeyword(argKeywords, argRecordCount, argStartRecord, argSearchFilters, argCategory, argParametricFilters, argHandle));
    }

    public virtual void BackgroundSearchBySupplierPartNumber(string argSupplierPartNumber, DXP.ITransportSet argSkipOptions, uint argHandle)
    {
      Task.Run(() => SearchBySupplierPartNumber(argSupplierPartNumber, argSkipOptions, argHandle));
    }

    public virtual void BackgroundSearchByManufacturerPartNumber(string argManufacturerPartNumber, uint argHandle)
    {
      Task.Run(() => SearchByManufacturerPartNumber(argManufacturerPartNumber, argHandle));
    }

    public virtual void BackgroundGetCategoryParameters(ISupplierCategory argCategory, uint argHandle)
    {
      Task.Run(() => GetCategoryParameters(argCategory, argHandle));
    }
  }
}
