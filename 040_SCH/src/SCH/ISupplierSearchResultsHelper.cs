/*
 * Reads and replaces the parts of a supplier search result: source relationships by index, the
 * search error and the search statistics. Getters cast internal results with as and return null
 * for a null or mismatched object. Setters widen the new value to object.
 */
namespace SCH;

public static class ISupplierSearchResultsHelper
{
	public static ISupplierSourceRelationship GetSourceRelationship(this ISupplierSearchResults suppliersearchresultsIntf, int argI)
	{
		return suppliersearchresultsIntf.Internal_GetSourceRelationship(argI) as ISupplierSourceRelationship;
	}

	public static ISupplierSearchError GetSearchError(this ISupplierSearchResults suppliersearchresultsIntf)
	{
		return suppliersearchresultsIntf.Internal_GetSearchError() as ISupplierSearchError;
	}

	public static ISupplierSearchStatistics GetSearchStatistics(this ISupplierSearchResults suppliersearchresultsIntf)
	{
		return suppliersearchresultsIntf.Internal_GetSearchStatistics() as ISupplierSearchStatistics;
	}

	public static void SetSearchError(this ISupplierSearchResults suppliersearchresultsIntf, ISupplierSearchError argValue)
	{
		// The error and statistics setters hand over the object as given; a null argument is
		// forwarded as null.
		object i = argValue;
		suppliersearchresultsIntf.SetSearchError(i);
	}

	public static void SetSearchStatistics(this ISupplierSearchResults suppliersearchresultsIntf, ISupplierSearchStatistics argValue)
	{
		object i = argValue;
		suppliersearchresultsIntf.SetSearchStatistics(i);
	}
}
